/*
 * Holds the state behind a site matrix view. This covers the matrix table rows, the spot
 * association status and group ids for each cell, the spot pc and mon values and a spot-running
 * flag. It also keeps pools of camera objects, images and image retrieval status, keyed first by
 * site id and then by camera index. The properties hand out the stored arrays and dictionaries
 * without copying or checking them, so every caller works on the same instances.
 * TryInsertCamInPool makes sure a site and camera slot exists in all three pools at once. Callers
 * then index them as [siteId][camIndex] without a missing-key exception.
 */
using System;
using System.Collections.Generic;
using IC.ModelSync;

namespace GarraRex.Objects
{
    public class SiteMatrixModel
    {
        /// <summary>
        /// Stays null until assigned through TableSiteMatrix; nothing in this class builds it.
        /// </summary>
        private TableSiteMatrix[] m_tableSiteMatrix;
        /// <summary>
        /// table Site Matrix . SpotAssociation column value
        /// </summary>
        private SpotAssociationStatus[][] m_siteMatrixSpotAssociationStatus;
        /// <summary>
        /// Site Matrix . SpotAssociation column  integer value groups
        /// </summary>
        private List<int>[][] m_siteMatrixSpotAssociationGroupId;
        /// <summary>
        /// matrix table's spot pc value
        /// </summary>
        private int m_siteMatrixSpotPc;
        /// <summary>
        /// matrix table's spot mon value
        /// </summary>
        private int m_siteMatrixSpotMon;
        /// <summary>
        /// spot setting information retrieve status
        /// </summary>
        private RetrieveStatus m_siteMatrixSpotSettingInfoRetrieveStatus = new RetrieveStatus(typeof(SiteMatrixModel), "SpotSettingInfo");

        /// <summary>
        /// camera object pool of each site
        /// camera object pool [SiteId][CameraIndexId]
        /// </summary>
        private Dictionary<string, Dictionary<int, CameraObj>> m_camObjPool = new Dictionary<string, Dictionary<int, CameraObj>>();

        /// <summary>
        /// camera object pool of each site retrieve status
        /// </summary>
        private RetrieveStatus m_camObjPoolRetrieveStatus = new RetrieveStatus(typeof(SiteMatrixModel), "CamObjPool");


        /// <summary>
        /// camera image pool of each site
        /// </summary>
        private Dictionary<string, Dictionary<int, System.Drawing.Image>> m_camImagePool = new Dictionary<string, Dictionary<int, System.Drawing.Image>>();

        /// <summary>
        /// camera image pool of each site retrieve status
        /// </summary>
        private Dictionary<string,Dictionary<int,RetrieveStatus>> m_camImagePoolRetrieveStatus  = new Dictionary<string,Dictionary<int,RetrieveStatus>>();
        /// <summary>
        /// The getter returns the stored array itself, so a caller that edits its elements changes
        /// the model directly.
        /// </summary>
        public TableSiteMatrix[] TableSiteMatrix
        {
            get
            {
                return m_tableSiteMatrix;
            }
            set
            {
                m_tableSiteMatrix = value;
            }
        }
        /// <summary>
        /// This is a jagged array and stays null until a caller assigns it. Its row and column
        /// counts come from whoever builds it, not from TableSiteMatrix.
        /// </summary>
        public SpotAssociationStatus[][] SiteMatrixSpotAssociationStatus
        {
            get
            {
                return m_siteMatrixSpotAssociationStatus;
            }
            set
            {
                m_siteMatrixSpotAssociationStatus = value;
            }
        }
        /// <summary>
        /// Sits beside the status array and holds a list of int group ids for each cell. It too
        /// starts out null.
        /// </summary>
        public List<int>[][] SiteMatrixSpotAssociationGroupId
        {
            get
            {
                return m_siteMatrixSpotAssociationGroupId;
            }
            set
            {
                m_siteMatrixSpotAssociationGroupId = value;
            }
        }

        public int SiteMatrixSpotPc
        {
            get
            {
                return m_siteMatrixSpotPc;
            }
            set
            {
                m_siteMatrixSpotPc = value;
            }			
        }

        public int SiteMatrixSpotMon 
        {
            get
            {
                return m_siteMatrixSpotMon;
            }
            set
            {
                m_siteMatrixSpotMon = value;
            }	
        }

        /// <summary>
        /// Starts out as a RetrieveStatus tagged "SpotSettingInfo", created with the model. A
        /// caller can swap it for a different instance through the setter.
        /// </summary>
        public RetrieveStatus SiteMatrixSpotSettingInfoRetrieveStatus
        {
            get
            {
                return m_siteMatrixSpotSettingInfoRetrieveStatus;
            }
            set
            {
                m_siteMatrixSpotSettingInfoRetrieveStatus = value;
            }
        }

        /// <summary>
        /// Replacing this dictionary without also replacing CamImagePool and
        /// CamImagePoolRetrieveStatus leaves the three pools with different site and camera keys.
        /// TryInsertCamInPool is what normally keeps those keys in step.
        /// </summary>
        public Dictionary<string, Dictionary<int, CameraObj>> CamObjPool
        {
            get
            {
                return m_camObjPool;
            }
            set
            {
                m_camObjPool = value;
            }
        }


        /// <summary>
        /// One status object covers the whole camera object pool, unlike the image pool, which has
        /// a status for each camera.
        /// </summary>
        public RetrieveStatus CamObjPoolRetrieveStatus
        {
            get
            {
                return m_camObjPoolRetrieveStatus;
            }
            set
            {
                m_camObjPoolRetrieveStatus = value;
            }
        }


        public Dictionary<string, Dictionary<int, System.Drawing.Image>> CamImagePool
        {
            get
            {
                return m_camImagePool;
            }
            set
            {
                m_camImagePool = value;
            }
        }
        /// <summary>
        /// Inner dictionaries are filled by TryInsertCamInPool, which gives each camera its own
        /// RetrieveStatus.
        /// </summary>
        public Dictionary<string, Dictionary<int, RetrieveStatus>> CamImagePoolRetrieveStatus
        {
            get
            {
                return m_camImagePoolRetrieveStatus;
            }
            set
            {
                m_camImagePoolRetrieveStatus = value;
            }
        }
        
        /// <summary>
        /// Adds missing entries and never overwrites existing ones, so repeat calls are harmless.
        /// For example, on empty pools, siteId "A" with camIndex 3 gives the object and image pools
        /// "A" → {3: null} and the status pool "A" → {3: new status}. A second identical call
        /// changes nothing. A null siteId throws from Dictionary.ContainsKey.
        /// </summary>
        public void TryInsertCamInPool(string siteId, int camIndex)
        {
            //Camera Object Pool
            if (!CamObjPool.ContainsKey(siteId))
            {
                CamObjPool.Add(siteId, new Dictionary<int, CameraObj>());
            }
            if (!CamObjPool[siteId].ContainsKey(camIndex))
            {
                // The null placeholder only reserves the slot, so readers must check for null
                // before using the camera object.
                CamObjPool[siteId].Add(camIndex,null);
            }
            //Camera Image Pool
            if (!CamImagePool.ContainsKey(siteId))
            {
                CamImagePool.Add(siteId, new Dictionary<int, System.Drawing.Image>());
            }
            if (!CamImagePool[siteId].ContainsKey(camIndex))
            {
                // The image slot also starts out null until an image is stored for that camera.
                CamImagePool[siteId].Add(camIndex, null);
            }
            //Camera Image Retrieval Status Pool
            if (!CamImagePoolRetrieveStatus.ContainsKey(siteId))
            {
                CamImagePoolRetrieveStatus.Add(siteId, new Dictionary<int, RetrieveStatus>());
            }
            if (!CamImagePoolRetrieveStatus[siteId].ContainsKey(camIndex))
            {
                // A fresh instance per camera lets each camera's image retrieval be tracked on its
                // own, unlike the single status shared by the object pool.
                CamImagePoolRetrieveStatus[siteId].Add(camIndex, new RetrieveStatus(typeof(SiteMatrixModel), "CamImagePool"));
            }
        }

        /// <summary>
        /// The three values are written as hex but carry no Flags attribute here.
        /// </summary>
        public enum SpotAssociationStatus
        {
            None = 0x0,
            ThisGroup = 0x1,
            OtherGroup = 0x2,
        }

        /// <summary>
        /// indicate whether the spot is running now
        /// </summary>
        private bool m_isSpotRunning;

        /// <summary>
        /// A plain flag that defaults to false; nothing in this class sets it.
        /// </summary>
        public bool IsSpotRunning
        {
            get
            {
                return m_isSpotRunning;
            }
            set
            {
                m_isSpotRunning = value;
            }
        }
    }
}
