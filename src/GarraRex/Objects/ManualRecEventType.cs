/*
 * Holds which manual recording event types are selected, as a bit mask plus three decoded flags:
 * bit 0 is Normal, bit 1 Event and bit 2 Motion. Every constructor and setter ends in the integer
 * setter, which stores the raw mask and refreshes the flags, so the two stay in step. IsEqual
 * compares the decoded flags rather than the stored mask.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace GarraRex.Objects
{
    [Serializable]
    public class ManualRecEventType
    {
        private bool m_normal;
        private bool m_event;
        private bool m_motion;
        private int m_manualEventTypeMask; // bit 0=Normal, 1=Event, 2=Motion //

        /// <summary>
        /// Mask 1 sets only bit 0, so a default instance reports Normal and neither Event nor
        /// Motion.
        /// </summary>
        public static readonly int DefaultMask = 1;

        public ManualRecEventType()
        {
            SetManualEventTypeMask(DefaultMask);
        }

        public ManualRecEventType(int manualEventTypeMask)
        {
            SetManualEventTypeMask(manualEventTypeMask);
        }

        public ManualRecEventType(string manualEventTypeMaskStr)
        {
            SetManualEventTypeMask(manualEventTypeMaskStr);
        }

        public int ManualEventTypeMask
        {
            get { return m_manualEventTypeMask; }
        }

        /// <summary>
        /// Keeps the whole value, higher bits included, but decodes only the lowest three by taking
        /// the remainder and halving; for example 6 gives Normal false (6%2=0), Event true (3%2=1)
        /// and Motion true (1%2=1).
        /// </summary>
        public void SetManualEventTypeMask(int manualEventTypeMask)
        {
            m_manualEventTypeMask = manualEventTypeMask;
            
            if ((manualEventTypeMask % 2) == 0)
                m_normal = false;
            else
                m_normal = true;
            manualEventTypeMask /= 2;

            if ((manualEventTypeMask % 2) == 0)
                m_event = false;
            else
                m_event = true;
            manualEventTypeMask /= 2;

            if ((manualEventTypeMask % 2) == 0)
                m_motion = false;
            else
                m_motion = true;
        }

        /// <summary>
        /// Convert.ToInt16 reads the text as a decimal short, so non-numeric text or a value
        /// outside -32768 to 32767 throws, and a null string gives 0, which clears all three flags.
        /// </summary>
        public void SetManualEventTypeMask(string manualEventTypeMaskStr)
        {
            int iMask = Convert.ToInt16(manualEventTypeMaskStr);
            SetManualEventTypeMask(iMask);
        }

        /// <summary>
        /// Builds the mask from the flags, for example Normal with Motion gives 1|4=5, then reuses
        /// the integer setter so the cached flags are rebuilt from it.
        /// </summary>
        public void SetManualEventTypeMask(bool isNormal, bool isEvent, bool isMotion)
        {
            m_manualEventTypeMask = 0;

            if (isNormal)
            {
                m_manualEventTypeMask |= 1;
            }
            if (isEvent)
            {
                m_manualEventTypeMask |= 2;
            }
            if (isMotion)
            {
                m_manualEventTypeMask |= 4;
            }

            SetManualEventTypeMask(m_manualEventTypeMask);
        }

        /// <summary>
        /// Masks that differ only above bit 2 compare equal; with isIgnoreNormal set, bit 0 is not
        /// compared either.
        /// </summary>
        public bool IsEqual(ManualRecEventType manRecEvtType, bool isIgnoreNormal)
        {
            if (!isIgnoreNormal)
            {
                if (this.Normal != manRecEvtType.Normal)
                    return false;
            }

            if (this.Event != manRecEvtType.Event)
                return false;

            if (this.Motion != manRecEvtType.Motion)
                return false;

            return true;
        }

        public bool Normal
        {
            get { return m_normal; }
        }

        public bool Event
        {
            get { return m_event; }
        }

        public bool Motion
        {
            get { return m_motion; }
        }
    }
}
