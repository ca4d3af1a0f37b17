/*
 * Keeps the list of zoom regions. Each region links a zoomed unit, identified by unit type and
 * zoomed SDK index, to the site, camera and source SDK index it enlarges, and to the rectangle
 * ratios of the enlarged area. The list is XML-serialised through its public field, and every
 * lookup, update and removal scans it in order under one lock. UpdateRoiInfo inserts or replaces
 * by unit type plus zoomed SDK index, the same key used by the single-result lookup,
 * GetSrcZoomSdkIndex and the matching RemoveRoiInfo overload. The list-returning lookups filter by
 * site and camera instead.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VV
{
    public class ROIManager :ICloneable,IEquatable<ROIManager>
    {
        readonly object m_lockRoiInfoList = new object();//兩個Thread可能都會讀寫m_roiInfoList
        /// <summary>
        /// Serialised as a ROIInfoList element holding ROIInfo items; the private lock field beside
        /// it is not serialised.
        /// </summary>
        [XmlArrayItem(typeof(ROIInfo), ElementName = "ROIInfo"), XmlArray("ROIInfoList")]
        public List<ROIInfo> m_roiInfoList = new List<ROIInfo>();
        /// <summary>
        /// Deep copy: each entry is cloned, so changes to the copy's entries never reach this
        /// manager.
        /// </summary>
        public object Clone()
        {
            ROIManager newObj = new ROIManager();
            for (int i = 0; i < m_roiInfoList.Count; i++)
            {
                newObj.m_roiInfoList.Add(m_roiInfoList[i].Clone());
            }
            return newObj;
        }

        #region IEquatable
        /// <summary>
        /// Entries are compared in pairs by position, so the same entries in a different order
        /// count as unequal. All ten data values of ROIInfo are checked, each with exact equality.
        /// </summary>
        public bool Equals(ROIManager other)
        {
            if (this.m_roiInfoList.Count != other.m_roiInfoList.Count)
                return false;
            for (int i = 0; i < this.m_roiInfoList.Count; i++)
            {
                if (this.m_roiInfoList[i].SrcSdkIndex != other.m_roiInfoList[i].SrcSdkIndex ||
                    this.m_roiInfoList[i].UnitType != other.m_roiInfoList[i].UnitType ||
                    this.m_roiInfoList[i].ZoomedCamIndex != other.m_roiInfoList[i].ZoomedCamIndex ||
                    this.m_roiInfoList[i].ZoomedRoiIndex != other.m_roiInfoList[i].ZoomedRoiIndex ||
                    this.m_roiInfoList[i].ZoomedSdkIndex != other.m_roiInfoList[i].ZoomedSdkIndex ||
                    this.m_roiInfoList[i].ZoomedSiteID != other.m_roiInfoList[i].ZoomedSiteID ||
                    this.m_roiInfoList[i].ZoomRatio.BottomRatio != other.m_roiInfoList[i].ZoomRatio.BottomRatio ||
                    this.m_roiInfoList[i].ZoomRatio.LeftRatio != other.m_roiInfoList[i].ZoomRatio.LeftRatio ||
                    this.m_roiInfoList[i].ZoomRatio.RightRatio != other.m_roiInfoList[i].ZoomRatio.RightRatio ||
                    this.m_roiInfoList[i].ZoomRatio.TopRatio != other.m_roiInfoList[i].ZoomRatio.TopRatio)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion


        [XmlRoot("ROIInfo")]
        public class ROIInfo
        {
            /// <summary>
            /// Unit kind of the zoomed unit; together with ZoomedSdkIndex it forms the key used by
            /// UpdateRoiInfo and the SDK-index lookups.
            /// </summary>
            [XmlElement("UnitTypes")]
            public GlobalConnectionManager.UnitTypes UnitType
            {
                get { return m_unitType; }
                set { m_unitType = value; }
            }
            private GlobalConnectionManager.UnitTypes m_unitType;

            #region XmlElement
            private string m_zoomedSiteID = "";
            /// <summary>
            /// Kept as text, but the site lookups parse it with Convert.ToInt32, so it must hold an
            /// integer there or those lookups throw FormatException.
            /// </summary>
            [XmlElement("ZoomedSiteID")]
            public string ZoomedSiteID
            {
                get { return m_zoomedSiteID; }
                set { m_zoomedSiteID = value; }
            }
            public int ZoomedCamIndex
            {
                get { return m_zoomedCamIndex; }
                set { m_zoomedCamIndex = value; }
            }
            private int m_zoomedCamIndex;
            public int ZoomedSdkIndex
            {
                get { return m_zoomedSdkIndex; }
                set { m_zoomedSdkIndex = value; }
            }
            private int m_zoomedSdkIndex;
            public int ZoomedRoiIndex
            {
                get { return m_zoomedRoiIndex; }
                set { m_zoomedRoiIndex = value; }
            }
            private int m_zoomedRoiIndex;//被放大的group的Index(在DB裡的Index)
            public FramePanelCtrl.RectangleZoomRatioF ZoomRatio
            { 
                get { return m_zoomRatio; }
                set { m_zoomRatio = value;}
            }
            public FramePanelCtrl.RectangleZoomRatioF m_zoomRatio;
            public int SrcSdkIndex
            {
                get { return m_srcSdkIndex; }
                set { m_srcSdkIndex = value; }
            }
            private int m_srcSdkIndex;
            #endregion

            /// <summary>
            /// Copies every data value. The four zoom ratios are written one by one into the new
            /// object's own m_zoomRatio.
            /// </summary>
            public ROIInfo Clone()
            {
                ROIInfo newObj = new ROIInfo();
                newObj.UnitType = this.UnitType;
                newObj.ZoomedSiteID = this.ZoomedSiteID;
                newObj.ZoomedCamIndex = this.ZoomedCamIndex;
                newObj.ZoomedSdkIndex = this.ZoomedSdkIndex;
                newObj.ZoomedRoiIndex = this.ZoomedRoiIndex;
                newObj.m_zoomRatio.LeftRatio = this.ZoomRatio.LeftRatio;
                newObj.m_zoomRatio.RightRatio = this.ZoomRatio.RightRatio;
                newObj.m_zoomRatio.TopRatio = this.ZoomRatio.TopRatio;
                newObj.m_zoomRatio.BottomRatio = this.ZoomRatio.BottomRatio;
                newObj.SrcSdkIndex = this.SrcSdkIndex;
                return newObj;
            }
        }

        /// <summary>
        /// Entries for one zoomed camera from one source unit of the given type. Site IDs are
        /// compared as integers, so "01" matches "1". The returned list is new, but it holds the
        /// stored entries themselves, so edits to them change this manager outside the lock.
        /// </summary>
        public List<ROIInfo> GetRoiInfo(GlobalConnectionManager.UnitTypes unitType,string siteID, int camIndex, int srcSdkIndex)
        {
            lock (m_lockRoiInfoList)
            {
                List<ROIInfo> tempRoiInfos = new List<ROIInfo>();
                for (int i = 0; i < m_roiInfoList.Count; i++)
                {
                    if (m_roiInfoList[i].UnitType == unitType &&
                        Convert.ToInt32(m_roiInfoList[i].ZoomedSiteID) == Convert.ToInt32(siteID) &&
                        m_roiInfoList[i].ZoomedCamIndex == camIndex &&
                        m_roiInfoList[i].SrcSdkIndex == srcSdkIndex)
                    {
                        tempRoiInfos.Add(m_roiInfoList[i]);
                    }
                }
                return tempRoiInfos;
            }
        }
        /// <summary>
        /// get被放大的cam的資訊
        /// </summary>
        public List<ROIInfo> GetRoiInfo(string siteID, int camIndex, int srcSdkIndex)
        {
            lock (m_lockRoiInfoList)
            {
                List<ROIInfo> tempRoiInfos = new List<ROIInfo>();
                for (int i = 0; i < m_roiInfoList.Count; i++)
                {
                    // Same filter as the overload above without the unit type, so matching entries
                    // of every unit type are returned.
                    if (Convert.ToInt32(m_roiInfoList[i].ZoomedSiteID) == Convert.ToInt32(siteID) &&
                        m_roiInfoList[i].ZoomedCamIndex == camIndex &&
                        m_roiInfoList[i].SrcSdkIndex == srcSdkIndex)
                    {
                        tempRoiInfos.Add(m_roiInfoList[i]);
                    }
                }
                return tempRoiInfos;
            }
        }

        /// <summary>
        /// get抗放大的cam的資訊
        /// </summary>
        public List<ROIInfo> GetSrcRoiInfo(string siteID, int camIndex)
        {
            lock (m_lockRoiInfoList)
            {
                List<ROIInfo> tempRoiInfos = new List<ROIInfo>();
                for (int i = 0; i < m_roiInfoList.Count; i++)
                {
                    // Matches on site and camera only, so every zoom region of that camera is
                    // returned, whatever its unit type or source unit.
                    if (Convert.ToInt32(m_roiInfoList[i].ZoomedSiteID) == Convert.ToInt32(siteID) &&
                        m_roiInfoList[i].ZoomedCamIndex == camIndex )
                    {
                        tempRoiInfos.Add(m_roiInfoList[i]);
                    }
                }
                return tempRoiInfos;
            }
        }
        
        /// <param name="sdkIndex">Zoomed VV SdkIndex</param>
        public ROIInfo GetRoiInfo(GlobalConnectionManager.UnitTypes unitType,int sdkIndex)
        {
            lock (m_lockRoiInfoList)
            {
                // Returns the first entry with this unit type and zoomed SDK index, or null if
                // there is none. For entries added through UpdateRoiInfo that pair is unique.
                for (int i = 0; i < m_roiInfoList.Count; i++)
                {
                    if (m_roiInfoList[i].UnitType == unitType &&
                        m_roiInfoList[i].ZoomedSdkIndex == sdkIndex)
                    {
                        return m_roiInfoList[i];
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Insert-or-replace keyed on unit type plus zoomed SDK index. A match is replaced in
        /// place, keeping its position, which Equals depends on; otherwise info is appended. The
        /// given object is stored, not copied. For example, a new entry for zoomed index 5 of the
        /// same unit type replaces the old index-5 entry.
        /// </summary>
        public void UpdateRoiInfo(ROIInfo info)
        {
            bool isFound =false;
            lock (m_lockRoiInfoList)
            {
                for (int i = 0; i < m_roiInfoList.Count; i++)
                {
                    if (m_roiInfoList[i].UnitType == info.UnitType &&
                        m_roiInfoList[i].ZoomedSdkIndex == info.ZoomedSdkIndex)
                    {
                        isFound = true;
                        m_roiInfoList[i] = info;
                        break;
                    }
                }

                if (!isFound)
                {
                    m_roiInfoList.Add(info);
                }
            }
        }

        /// <param name="sdkIndex">Zoomed VV SdkIndex</param>
        public int GetSrcZoomSdkIndex(GlobalConnectionManager.UnitTypes unitType,int sdkIndex)
        {
            lock (m_lockRoiInfoList)
            {
                for (int i = 0; i < m_roiInfoList.Count; i++)
                {
                    if (m_roiInfoList[i].UnitType == unitType &&
                        m_roiInfoList[i].ZoomedSdkIndex == sdkIndex)
                    {
                        return m_roiInfoList[i].SrcSdkIndex;
                    }
                }
                // -1 means no entry exists for this unit type and zoomed SDK index.
                return -1;
            }
        }
        
        /// <summary>
        /// 刪除被放大的Cam的設定(在Cam內指的是放大的Index，不是SdkIndex哦)
        /// </summary>
        public bool RemoveRoiInfo(string siteID,int camIndex)
        {
            lock (m_lockRoiInfoList)
            {
                // Removes only the first entry for this site and camera and reports whether one
                // was found. Unlike the lookups, this compares site IDs as text, so "01" and "1"
                // do not match here.
                for (int i = 0; i < m_roiInfoList.Count; i++)
                {
                    if (m_roiInfoList[i].ZoomedSiteID == siteID && 
                        m_roiInfoList[i].ZoomedCamIndex == camIndex )
                    {
                        m_roiInfoList.RemoveAt(i);
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Remove the Roi info. 
        /// srcSdkIndex receives the source unit`s sdk index of <paramref name="zoomedSdkIndex"/>
        /// </summary>
        public bool RemoveRoiInfo(GlobalConnectionManager.UnitTypes unitType,int zoomedSdkIndex ,ref int srcSdkIndex)
        {
            lock (m_lockRoiInfoList)
            {
                for (int i = 0; i < m_roiInfoList.Count; i++)
                {
                    if (m_roiInfoList[i].UnitType == unitType &&
                        m_roiInfoList[i].ZoomedSdkIndex == zoomedSdkIndex)
                    {
                        // srcSdkIndex is written only when an entry is removed; when false is
                        // returned it keeps the caller's value.
                        srcSdkIndex = m_roiInfoList[i].SrcSdkIndex;
                        m_roiInfoList.RemoveAt(i);
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
