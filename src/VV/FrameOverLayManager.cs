/*
 * Keeps one overlay bitmap per overlay kind in a hashtable keyed by the enum, and merges them into
 * one image to draw over the camera picture. The table is created on the first add, so clear,
 * remove, count and combine treat a null table as empty. Combining walks the enum in declared
 * order. The first stored bitmap is cloned as the base, and each later one is blended onto that
 * copy.
 */
using System;
using System.Drawing;
using System.Collections;
using VV.ImageProcessing;

namespace VV
{			
    /// <summary>
    /// FrameOverLayManager provides funcotions to add/remove bitmaps to be overlayed on the camera picture
    /// </summary>
    public class FrameOverLayManager
    {
        public enum OverLayBitMapTypes
        {
            PeopleCountingLine,
            PTZInfo,
            PeopleCountingHistory,
            ROI,
            IntrusionArea,
            MissingObjectArea,
            LineCrossingLine
        }
        public Hashtable m_overLayBitMapTable;
        
        public void ClearOverLayBitMapTable()
        {
            if (m_overLayBitMapTable != null)
            {
                m_overLayBitMapTable.Clear();
            }
        }

        public void AddBitmapToOverLayBitMapTable(OverLayBitMapTypes type, Bitmap bitmap)
        {
            if (m_overLayBitMapTable == null)
            {
                m_overLayBitMapTable = new Hashtable();
            }

            // Adding a type that is already stored replaces its bitmap, so each type has at most
            // one entry.
            if (m_overLayBitMapTable.ContainsKey(type))
            {
                m_overLayBitMapTable[type] = bitmap;
            }
            else
            {
                m_overLayBitMapTable.Add(type, bitmap);
            }  
        }

        public bool RemoveBitmapFromOverLayBitMapTable(OverLayBitMapTypes type)
        {
            if (m_overLayBitMapTable != null && m_overLayBitMapTable.ContainsKey(type))
            {
                m_overLayBitMapTable.Remove(type);
                return true;
            }
            return false;
        }

        public int GetBitmapCount()
        {
            if (m_overLayBitMapTable != null)
            {
                return m_overLayBitMapTable.Count;
            }
            return 0;
        }

        public Bitmap CombinAllBitmaps()
        {
            Bitmap retBitmap = null;
            // The casts below rely on the members having the default values 0 to 6 in order, so i
            // from 0 to 6 reaches each type.
            int count = Enum.GetValues(typeof(OverLayBitMapTypes)).Length;
            if (m_overLayBitMapTable != null)
            {
                for (int i = 0 ; i < count ; i ++)
                {
                    if (m_overLayBitMapTable.ContainsKey((OverLayBitMapTypes)i))
                    {
                        if (retBitmap == null)
                        {
                            retBitmap = (Bitmap)((Bitmap)m_overLayBitMapTable[((OverLayBitMapTypes)i)]).Clone();                            
                        }
                        else
                        {
                            Bitmap tmpBitmap = (Bitmap)m_overLayBitMapTable[((OverLayBitMapTypes)i)];
                            ImageProcessing.ImageProcessing.MatrixBlend(retBitmap, tmpBitmap, 255);
                        }
                    }
                }
            }
            // This is null when the table was never created or holds no bitmaps.
            return retBitmap;
        }

    }
}
