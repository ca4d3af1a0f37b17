using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TrackBarControlWithStepCtrl
{
    /// <summary>
    /// A track bar whose value moves in whole steps: a value set by the user or by code is
    /// rounded to the nearest multiple of Step from Minimum. The PTZ form uses it for the
    /// dwell level (0 to 4, step 1).
    /// </summary>
    public class TrackBarControlWithStep : TrackBar
    {
        private int m_step = 1;
        private bool m_snapping = false;

        public TrackBarControlWithStep()
        {
            SmallChange = m_step;
            LargeChange = m_step;
        }

        public TrackBarControlWithStep(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        [DefaultValue(1)]
        public int Step
        {
            get { return m_step; }
            set
            {
                m_step = Math.Max(1, value);
                SmallChange = m_step;
                LargeChange = m_step;
                TickFrequency = m_step;
                Value = Snap(Value);
            }
        }

        private int Snap(int value)
        {
            int steps = (int)Math.Round((double)(value - Minimum) / m_step, MidpointRounding.AwayFromZero);
            int snapped = Minimum + steps * m_step;
            if (snapped > Maximum)
            {
                snapped -= m_step;
            }
            return Math.Max(Minimum, Math.Min(Maximum, snapped));
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!m_snapping)
            {
                int snapped = Snap(Value);
                if (snapped != Value)
                {
                    // Setting the snapped value raises ValueChanged once, for that value.
                    m_snapping = true;
                    try
                    {
                        Value = snapped;
                    }
                    finally
                    {
                        m_snapping = false;
                    }
                    return;
                }
            }
            base.OnValueChanged(e);
        }
    }
}
