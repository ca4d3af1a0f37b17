/*
 * Debug window that lists messages newest first, keeping at most 1000 of them.
 */
using System.Windows.Forms;

using CalroZa;

namespace VV.VideoAnalytics
{
    public partial class FormVideoAnalyticsDebug : Form
    {
        const int MAX_NUM_OF_ITEM_IN_THE_LIST = 1000;

        public FormVideoAnalyticsDebug()
        {
            InitializeComponent();
        }

        public void AddMsg(string msg)
        {
            // At the cap, the oldest entry at the bottom (index 999) is dropped before the new
            // message goes on top, so the count stays at 1000.
            if (listBoxDebugMsg.Items.Count >= MAX_NUM_OF_ITEM_IN_THE_LIST)
            {
                listBoxDebugMsg.Items.RemoveAt(MAX_NUM_OF_ITEM_IN_THE_LIST-1);
            }

            listBoxDebugMsg.Items.Insert(0,msg);
        }
    }
}
