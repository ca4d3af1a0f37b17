using System;
using sureSight.VideoView;
using System.Xml.Serialization;

using System.Drawing;

namespace VideoViewXml
{
    /// <summary>
    /// One panel of a video wall. Its position is stored as fractions of the container, from Start
    /// to End on each axis.
    /// </summary>
    public class VideoPanel : ICloneable,IEquatable<VideoPanel>
    {
        public enum VideoStatus
        {
            None,
            Connected,
            Error
        }
       
        private VideoStatus m_status;

        /// <summary>
        /// A new panel defaults to 1 at both start and end, which gives it zero width and zero
        /// height.
        /// </summary>
        private float m_startXPercent = 1f;
        private float m_startYPercent = 1f;
        private float m_endXPercent = 1f;
        private float m_endYPercent = 1f;

        private string m_siteID = "";

        private int m_camIndex;
        private int m_sdkIndex;

        private bool m_isSpot;
        [XmlAttribute(AttributeName = "IsSpot")]
        public bool IsSpot
        {
            set { m_isSpot = value; }
            get { return m_isSpot; }
        }

        [XmlAttribute(AttributeName = "Status")]
        public VideoStatus Status
        {
            set { m_status = value; }
            get { return m_status; }
        }

        [XmlAttribute(AttributeName = "StartXPercent")]
        public float StartXPercent
        {
            set { m_startXPercent = value; }
            get { return m_startXPercent; }
        }

        [XmlAttribute(AttributeName = "StartYPercent")]
        public float StartYPercent
        {
            set { m_startYPercent = value; }
            get { return m_startYPercent; }
        }

        [XmlAttribute(AttributeName = "EndXPercent")]
        public float EndXPercent
        {
            set { m_endXPercent = value; }
            get { return m_endXPercent; }
        }

        [XmlAttribute(AttributeName = "EndYPercent")]
        public float EndYPercent
        {
            set { m_endYPercent = value; }
            get { return m_endYPercent; }
        }

        /// <summary>
        /// Returns a numeric ID as an 8-character string with padding zeros to the left.  This 
        /// is adequate for SVS sensors and matches display formatting
        /// </summary>
        [XmlAttribute(AttributeName = "SiteID")]
        public string SiteID
        {
            // Numeric IDs are zero-padded to eight digits, so "42" reads as "00000042". Anything
            // that does not parse as an int is returned as stored. This padded form is also what
            // gets written to XML.
            get
            {
                try
                {
                    if (m_siteID != "")
                    {
                        int id = 0;
                        if (int.TryParse(m_siteID, out id))
                        {
                            return string.Format("{0:D8}", id); 
                        }
                        else return m_siteID;
                    }
                    else return m_siteID;
                }
                catch{ return m_siteID; }

            }
            set { m_siteID = value;}
        }

        [XmlAttribute(AttributeName="CamIndex")]
        public int CamIndex
        {
            set { m_camIndex = value; }
            get { return m_camIndex; }
        }

        /// <summary>
        /// The index that VV sll returns for m_panelIndex in AddVideoPanel.  Call must map
        /// votes to sure this index is used, and not the 'expected'/assigned index.
        /// </summary>
        [XmlAttribute(AttributeName = "SDKIndex")]
        public int SDKIndex
        {
            set { m_sdkIndex = value; }
            get { return m_sdkIndex; }
        }

        public object Clone()
        {
            VideoPanel videoWindow = new VideoPanel();

            videoWindow.CamIndex = m_camIndex;
            // This copies the stored field, not the padded getter value, so the clone keeps
            // exactly the text the original holds.
            videoWindow.SiteID = m_siteID;
            videoWindow.StartXPercent = m_startXPercent;
            videoWindow.StartYPercent = m_startYPercent;
            videoWindow.EndXPercent = m_endXPercent;
            videoWindow.EndYPercent = m_endYPercent;
            videoWindow.SDKIndex = m_sdkIndex;
            videoWindow.Status = this.Status;
            videoWindow.IsSpot = this.IsSpot;


            return videoWindow;
        }

        #region IEquatable<VideoPanel> Members

        /// <summary>
        /// Compares the stored SiteID text, so "42" and "00000042" count as different. The floats
        /// are compared exactly, with no tolerance. Every field takes part.
        /// </summary>
        public bool Equals(VideoPanel other)
        {
            if (m_status == other.m_status &&
                m_startXPercent == other.m_startXPercent &&
                m_startYPercent == other.m_startYPercent &&
                m_endXPercent == other.m_endXPercent &&
                m_endYPercent == other.m_endYPercent &&
                m_siteID == other.m_siteID &&
                m_camIndex == other.m_camIndex &&
                m_sdkIndex == other.m_sdkIndex &&
                m_isSpot == other.m_isSpot)
            {
                return true;
            }
            return false;
        }

        #endregion
    }

    
    /// <summary>
    /// A high-level interface for describing a set of video panels.
    /// </summary>
    public class VideoView : ICloneable,IEquatable<VideoView>
    {
        private string m_name = "";
        /// <summary>
        /// Created up front so that Count and the other members work before anything is assigned.
        /// </summary>
        private VideoPanelCollections m_videoPanels = new VideoPanelCollections();
        private VV.ROIManager m_roiManager = new VV.ROIManager();

        private bool m_isSpot;
        private VideoViewStyles.Style m_style;

        [XmlAttribute(AttributeName = "IsSpot")]
        public bool IsSpot
        {
            set { m_isSpot = value; }
            get { return m_isSpot; }
        }

        [XmlAttribute(AttributeName = "Style")]
        public VideoViewStyles.Style Style
        {
            set { m_style = value; }
            get { return m_style; }
        }

        /// <summary>
        /// Returns 0 until SetSize has been called or panels have been loaded.
        /// </summary>
        public int Count{ get {return m_videoPanels.Count;}}

        [XmlAttribute(AttributeName = "Name")]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// A class to store all data describing individual video panels associated with this VideoView.
        /// This value should never be NULL.
        /// This is a valueic member, replacing m_videoWindows.
        /// </summary>
        public VideoPanelCollections VideoPanels
        {
            get { return m_videoPanels; }
            set { m_videoPanels = value; }
        }

        public VV.ROIManager RoiManager
        {
            get { return m_roiManager; }
            set { m_roiManager = value; }
        }
        
        /// <summary>
        /// Resizes the underlying array.  If this method is not called first, the array will be null.. 
        /// </summary>
        /// <param name="size">Number or video panel entries expected.</param>
        public void SetSize(int size)
        {
            m_videoPanels.SetSize(size);
        }
        
        /// <summary>
        /// Adds the videoPanel at a requested index.  Internally uses C.Sharp's arrays length
        /// checking, so IndexOutOfRange exceptions should be expected if size exceeds that 
        /// set with the call to SetSize().
        /// </summary>
        /// <param name="videoPanel">Video panel to insert in array.</param>
        /// <param name="index">The requested index to insert this videoPanel.</param>
        public void Add(int index, VideoPanel videoPanel)
        {
            // This overwrites the caller's panel, so its SDKIndex always equals the slot it is
            // stored in.
            videoPanel.SDKIndex = index;
            m_videoPanels.Add(index, videoPanel);
        }

        /// <summary>
        /// Returns a copy of the internal VideoPanelCollections, but aligns its contents to be
        /// rational for a given container size. Because the main call only passes a Float size,
        /// and the container size can vary, i.e. changing shape so perhaps in the serialized data,
        /// [5,5, 500,5, 5,500, 500,500] perhaps this is only intended for a container size of [500,500]
        /// [5,5, 600,10, 10,600, 600,600] would be expected to be passed [600,600].  This method creates 
        /// a return-by-value of the internal data, so it may be assigned to a calling method, from which 
        /// it may be assigned to a VideoView.SetVideoPanelCollections, or passed to VideoRepeater for display.
        /// 
        /// MUST call SetSize or PASS container size (600,600) in previous example to make the cloned array
        /// non-null.  This does not fill the actual data in a default manner.
        /// 
        /// WARNING: Lossy-Transform!
        /// Because this selects the least common denominator in a given container, and this library's
        /// resolution is 1% (i.g. 37.5% != 38%), the aligned array will be very close, but not exactly equal
        /// to the original.  A margin of error of +/-1% should be expected if the data is
        /// not saved very effectively/directly.
        /// </summary>
        /// <param name="containerSize">The Size() of the container.</param>
        /// <returns></returns>
        public VideoPanelCollections GetContainerAlignedVideoPanels(Size containerSize)
        {
            //copy to be aligned
            VideoPanelCollections selectedVideoPanels = (VideoPanelCollections)(m_videoPanels).Clone();

            // If either side is 1 pixel or less, the copy is returned unaligned. This covers an
            // empty Size.
            if (containerSize.Width <= 1 | containerSize.Height <= 1)
            {
                return selectedVideoPanels;
            }
            // Starting at 1 means any span wider than the full container never lowers the minimum.
            float minSquareWidth = 1.0f;
            float minSquareHeight = 1.0f;

            //loop serialized data
            for (int i = 0; i < m_videoPanels.Count; i++)
            {
                VideoPanel videoWindow = m_videoPanels[i];

                // Spans come from the original panels. The clone is only written to.
                float width = videoWindow.EndXPercent - videoWindow.StartXPercent;
                float height = videoWindow.EndYPercent - videoWindow.StartYPercent;

                //this is all about finding the least square video size, i.g.
                //don't try to find square 3x4 for display in container lest the width,height of the container could allow it
                //dictate to be a 1x1, and forgo all other calculations
                //rationalize without a specific container size, count required, and any variances in serialized differences
                if (width < minSquareWidth) { minSquareWidth = width; }
                if (height < minSquareHeight) { minSquareHeight = height; }
            }

            //cast floor the span / container to arbitrate position and expected size
            minSquareWidth = (float)(Math.Max(1.0, Math.Floor(containerSize.Width * minSquareWidth)) / containerSize.Width);
            minSquareHeight = (float)(Math.Max(1.0, Math.Floor(containerSize.Height * minSquareHeight)) / containerSize.Height); 

            //loop the 'listed' data
            for (int i = 0; i < selectedVideoPanels.Count; i++)
            {
                VideoPanel localVideoWindow = selectedVideoPanels[i];
                // The same index is used in both collections because the clone has exactly as many
                // entries as the original.
                VideoPanel serialVideoWindow = m_videoPanels[i];

                //do math once to total int count cumulatively of min square widths
                int startingXi = (int)Math.Floor(serialVideoWindow.StartXPercent / minSquareWidth);
                int endingXi = (int)Math.Floor(serialVideoWindow.EndXPercent / minSquareWidth);
                int startingYi = (int)Math.Floor(serialVideoWindow.StartYPercent / minSquareHeight);
                int endingYi = (int)Math.Floor(serialVideoWindow.EndYPercent / minSquareHeight);

                // Results go into the copy, so this VideoView keeps its unaligned values and
                // repeated calls give the same output.
                localVideoWindow.StartXPercent = startingXi * minSquareWidth;
                localVideoWindow.EndXPercent = endingXi * minSquareWidth;
                localVideoWindow.StartYPercent = startingYi * minSquareHeight;
                localVideoWindow.EndYPercent = endingYi * minSquareHeight;
            }

            return selectedVideoPanels;
        }

        #region ICloneable Members

        /// <summary>
        /// Deep copy: the panels and the ROI manager are cloned, not shared with the original.
        /// </summary>
        public object Clone()
        {
            VideoView videoView = new VideoView();

            videoView.m_name = this.m_name;
            videoView.Style = this.m_style;
            videoView.IsSpot = this.IsSpot;

            // The collection sized here is replaced straight away by the cloned panels on the next
            // line.
            videoView.SetSize(m_videoPanels.Count);
            videoView.VideoPanels = (VideoPanelCollections)this.VideoPanels.Clone();
            videoView.RoiManager = (VV.ROIManager)this.RoiManager.Clone();

            return videoView;
        }

        #endregion

        #region IEquatable<VideoView> Members

        /// <summary>
        /// IsSpot does not take part, so two views that differ only in IsSpot are equal. Panels are
        /// compared slot by slot in order.
        /// </summary>
        public bool Equals(VideoView other)
        {
            if (m_name == other.m_name &&
                m_videoPanels.Equals(other.m_videoPanels) &&
                m_style == other.m_style &&
                this.RoiManager.Equals(other.RoiManager))
            {
                return true;
            }
            return false;
        }
        #endregion
    }


    /// <summary>
    /// A fixed-size array of panels. Its length is set by SetSize or by deserialization, not by
    /// Add.
    /// </summary>
    public class VideoPanelCollections : ICloneable,IEquatable<VideoPanelCollections>
    {
        /// <summary>
        /// This public field is what appears in the XML: the element is VideoPanels, and each item
        /// is also named VideoPanels.
        /// </summary>
        [XmlArray("VideoPanels")]
        [XmlArrayItem("VideoPanels", typeof(VideoPanel))]
        public VideoPanel[] m_videoPanel;

        
        /// <summary>
        /// Returns the leangth of the underlying array
        /// </summary>
        public int Count{
            get 
            {
                if (m_videoPanel != null)
                {
                    return m_videoPanel.Length;
                }
                else
                {
                    return 0;
                }
            }
        }

        public VideoPanel this[int index]
        {
            // Returns null while the array is unset. Once it is set, an index out of range throws.
            get { return (m_videoPanel != null) ? m_videoPanel[index]: null; }
        }

        #region Collections
        /// <summary>
        /// Resizes the underlying array.  If this method is not called first, the array will be null.. 
        /// </summary>
        /// <param name="size">Number or video panel entries expected.</param>
        public void SetSize(int size)
        {
            // Replaces any existing panels with fresh default ones. A size of 0 gives an empty
            // array, not null.
            m_videoPanel = new VideoPanel[size];
            for (int i = 0; i < size; i++)
            {
                m_videoPanel[i] = new VideoPanel();
            }

        }

        /// <summary>
        /// Adds the videoPanel at a requested index.  Internally uses C.Sharp's arrays length
        /// checking, so IndexOutOfRange exceptions should be expected if size exceeds that 
        /// set with the call to SetSize().
        /// </summary>
        /// <param name="videoPanel">Video window to insert in array.</param>
        /// <param name="index">The requested index to insert this videoPanel.</param>
        public void Add(int index, VideoPanel videoPanel)
        {
            // Overwrites the slot in place. It never grows the array, so the index must be below
            // the size from SetSize.
            m_videoPanel[index] = videoPanel;
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            VideoPanelCollections videoPanelCollection = new VideoPanelCollections();

            // Every slot is cloned individually, so no VideoPanel instance is shared between the
            // two collections.
            if (m_videoPanel == null)
            {
                return videoPanelCollection;
            }
            videoPanelCollection.SetSize(m_videoPanel.Length);
            for (int i = 0; i < m_videoPanel.Length; i++)
            {
                videoPanelCollection.m_videoPanel[i] = (VideoPanel)m_videoPanel[i].Clone();
            }

            return videoPanelCollection;
        }

        #endregion

        #region IEquatable<VideoPanelCollections> Members

        public bool Equals(VideoPanelCollections other)
        {
            // Collections of different lengths are never equal. After that, each slot is compared
            // in index order.
            if (Count != other.Count)
            {
                return false;
            }
            for (int i = 0; i < Count; i++)
            {
                if (!m_videoPanel[i].Equals(other.m_videoPanel[i]))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
