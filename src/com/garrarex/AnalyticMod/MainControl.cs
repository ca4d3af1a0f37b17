/*
 * Coordinates camera video analytics: it loads licenses, assigns them to camera sites, creates and
 * connects one SDK wrapper per engine id, and runs a background loop that feeds frames into the
 * analytic engine and passes the results on. Public calls such as siteRegister, siteUnregister and
 * siteSetEnable do not connect or disconnect SDKs themselves. They enqueue Action objects on the
 * shared queue in the system info, and the loop thread drains that queue while holding a lock on
 * the site collection. init must run first: it resolves the shared objects from the Context,
 * starts the loop, and schedules license loading on the thread manager while the system is idle.
 * Engine ids index per-camera arrays, and the image loop, the health check and eventClear each
 * walk ids 0 to 15.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod
{
    internal class MainControl
    {
        /// <summary>
        /// Signature used to run initSdk through Control.Invoke on the parent control's thread from
        /// connectSdkByItem.
        /// </summary>
        private delegate void InitSdkDel(int engId);

        /// <summary>
        /// Frame rate written to each SDK; the health check also treats readings at or above it as
        /// too high, and treats readings above kFrameRate - 4 (8 fps) as a restored rate.
        /// </summary>
        private const int kFrameRate = 12;
        /// <summary>
        /// Pause after each loop pass. The same value also serves as the frame-rate warning
        /// threshold in loopCheckHealthness and as an argument to openVca.
        /// </summary>
        private const int kLoopSleepMs = 10;

        /*--------------------------------------------------------------------
        * Member objects
        -------------------------------------------------------------------- */
        private Context mContext;
        /// <summary>
        /// This field and the ones down to mDataStoreManager are copied from the Context in
        /// initResource and stay null until init runs.
        /// </summary>
        private InfoUser mInfoUser;
        private InfoSystem mInfoSystem;
        private AnalyticEngineWrapper mAnalyticEngine;
        private SdkWrapper[] mSdkList;
        private SiteInfoCollection mSiteInfoCollection;
        private GarraRex_SDK.TSUT mTsut;
        private ThreadManager mThreadManager;
        private DataStoreManager mDataStoreManager;
        private EventHandler mEventHandler = new EventHandler();
        /// <summary>
        /// One instance is reused for every frame: it is reset before each parse, and the real-time
        /// callbacks receive this same object.
        /// </summary>
        private ResultCollection mResultCollection = new ResultCollection();
        private Thread mLoopThread;
        /// <summary>
        /// Read by the loop thread on each pass and cleared by stopLoop; setAnalyticConfig pushes
        /// settings to the engine only while it is true.
        /// </summary>
        private bool mIsLoop;
        /// <summary>
        /// Grown on demand to width * height * 3 bytes and never shrunk, for example 640 x 480
        /// needs 921600 bytes.
        /// </summary>
        private byte[] mSettingImgBuf = null;
        private SnapshotControl mSnapshotControl;
        /// <summary>
        /// Set by destroy and the finalizer so the license retry loop in loadAllAnalyticLicense can
        /// return early.
        /// </summary>
        private bool mIsTerminating;
        /// <summary>
        /// Counts loop passes between health checks; a check runs on the 101st call.
        /// </summary>
        private int mHealthnessCounter;


        /*--------------------------------------------------------------------
        * Public function
        -------------------------------------------------------------------- */
        public MainControl()
        {
            mContext = new Context();
        }


        /// <summary>
        /// Runs destroy only when the system info exists and is not already marked destroyed, so an
        /// explicit destroy is not repeated.
        /// </summary>
        ~MainControl()
        {
            mIsTerminating = true;

            if (mInfoSystem != null && !mInfoSystem.mIsDestroy)
            {
                destroy();
            }
        }


        /*--------------------------------------------------------------------
        * Public function
        -------------------------------------------------------------------- */
        public void init(ContainerControl parent, String parentName)
        {
            // Runs before initResource, so the entry assembly's folder is added through
            // Context.AddEnvironmentPath before the Context creates any other resource.
            setDllPath();

            initResource(parent, parentName);

            // The loop starts before licenses are loaded, but loopProcessImage skips every site
            // whose mLicenseId is negative, so no frame is analysed until performInit assigns
            // licenses.
            startLoop();

            if (mInfoSystem.mSystemState == SystemState.kIdle)
            {
                // License loading runs on the thread manager. The state moves to kInitialing right
                // after queuing, so a repeated init call does not queue it again.
                mThreadManager.add(performInit, "Init", null);
                mInfoSystem.setSystemState(SystemState.kInitialing);
            }

            mEventHandler.init(mContext);
        }


        private void setDllPath()
        {
            String callPath = Assembly.GetEntryAssembly().Location;
            String callFolder =System.IO.Path.GetDirectoryName(callPath);
            Context.AddEnvironmentPath(callFolder);
        }


        /*--------------------------------------------------------------------
        * Public function
        -------------------------------------------------------------------- */
        public void destroy()
        {
            // The flag is set first so a pending license retry returns after its sleep.
            // stopLoop(true) joins the loop thread, which lets its final disconnect pass finish
            // before performDestroy runs.
            mIsTerminating = true;
            stopLoop(true);
            mInfoSystem.performDestroy();
        }


        /// <summary>
        /// Runs on the thread manager: it loads every stored license, then gives each existing site
        /// the license found for its enabled features and counts one camera on that license.
        /// </summary>
        private void performInit(String tag, Object arg)
        {
            loadAllAnalyticLicense();

            /* Init license map for cameras */
            int siteNum = mInfoUser.mSiteCollection.getSiteInfoCount();
            // Engine ids 0 to count - 1 are tried. Empty slots are skipped, and a site with no
            // available license keeps whatever mLicenseId it already had.
            for (int i = 0; i < siteNum; i++)
            {
                SiteInfoItem item = mInfoUser.mSiteCollection.getSiteInfoByEngId(i);
                if (item != null)
                {
                    int avaId = mInfoSystem.findAvailableLicenseId(item.mEnabledFeature);
                    if (avaId >= 0)
                    {
                        AnalyticLicenseInfo info = mInfoSystem.mLicenseInfos[avaId];
                        info.registerOneCam();
                        item.mLicenseId = avaId;
                    }
                }
            }

            // The final state depends only on mHasLicense, not on the value returned by
            // loadAllAnalyticLicense.
            if (mInfoSystem.mHasLicense == false)
            {
                mInfoSystem.setSystemState(SystemState.kNoValidLicense);
            }
            else
            {
                mInfoSystem.setSystemState(SystemState.kReady);
            }
        }

        public Context getContext()
        {
            return mContext;
        }

        /// <summary>
        /// Must follow mContext.init, because every reference below is read from objects that call
        /// sets up.
        /// </summary>
        private void initResource(ContainerControl parent, String parentName)
        {
            mContext.init(parent, parentName);
            /* Reference to globol objects */
            mInfoUser = mContext.mInfoUser;
            mInfoSystem = mContext.mInfoSystem;
            mAnalyticEngine = mContext.mInfoSystem.mAnalyticEngine;
            mSdkList = mContext.mInfoSystem.mSdkList;
            mTsut = mContext.mInfoSystem.mTsut;
            mSiteInfoCollection = mInfoUser.mSiteCollection;
            mThreadManager = mContext.mThreadManager;
            mDataStoreManager = mContext.mInfoUser.mDataStoreManager;

            mSnapshotControl = new SnapshotControl(mContext);
        }


        /// <summary>
        /// Runs on the UI thread through Invoke and does nothing if the slot already has an SDK.
        /// The engine id is passed as the SDK tag string, and onSdkError and onSdkSysState parse it
        /// back with Convert.ToInt32.
        /// </summary>
        private void initSdk(int engId)
        {
            /* If SDK already init, return */
            if (mSdkList[engId] != null)
            {
                mContext.mEngLog.log("SDK ({0}) already initialized", engId);
                return;
            }

            mContext.mEngLog.log("SDK ({0}) initializing...", engId);

            /* Init the SDK */
            mSdkList[engId] = new SdkWrapper(mContext, engId.ToString());

            /* Set up the callbacks */
            mSdkList[engId].setOnError(onSdkError);
            mSdkList[engId].setOnSysState(onSdkSysState);

            /* Set up the raw image buffer */
            long rawPtr = mSdkList[engId].TS_get_raw_img_ptr();
            // The engine reads frames straight from the SDK's raw image buffer, so the pointer
            // must be handed over before imgReadyAndLock is used for this id.
            mAnalyticEngine.setImgPtr(engId, rawPtr);
        }


        /// <summary>
        /// A second call while the loop runs is ignored, so only one loop thread exists.
        /// </summary>
        private void startLoop()
        {
            if (mIsLoop == true)
            {
                return;
            }
            mIsLoop = true;
            mLoopThread = new System.Threading.Thread(loop);
            mLoopThread.Start();
        }


        /// <summary>
        /// With isWait false the thread is not joined; it leaves after finishing its current pass,
        /// and only the reference is dropped here.
        /// </summary>
        private void stopLoop(bool isWait)
        {
            mIsLoop = false;
            if (isWait == true && mLoopThread != null)
            {
                mLoopThread.Join();
            }
            mLoopThread = null;
        }

        /*--------------------------------------------------------------------
        * Public function
        -------------------------------------------------------------------- */
        public List<AnalyticLicenseInfo> licenseGetLicensInfoList()
        {
            // Returns the system's own list object, so callers see later registrations and can
            // change it.
            return mContext.mInfoSystem.mLicenseInfos;
        }

        /// <summary>
        /// Keeps only the licenses registered for the given feature index, in list order; the
        /// result is empty when none match.
        /// </summary>
        public List<AnalyticLicenseInfo> licenseGetLicensInfoList(int regForFeatureId)
        {
            List<AnalyticLicenseInfo> list = new List<AnalyticLicenseInfo>();
            List<AnalyticLicenseInfo> infos = mContext.mInfoSystem.mLicenseInfos;

            for (int i = 0; i < infos.Count; i++)
            {
                AnalyticLicenseInfo info = infos[i];
                if (info.mRegForFeatureId == regForFeatureId)
                {
                    list.Add(info);
                }
            }
            return list;
        }

        /*--------------------------------------------------------------------
        * Public function
        -------------------------------------------------------------------- */
        public AnalyticLicenseInfo licenseRegister(String regCode, int regForFeatureId)
        {
            /* Trim */
            regCode = regCode.Trim();
            // ASCIIEncoding turns every non-ASCII character into '?', so the engine only ever
            // receives 7-bit bytes.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] strBytes = encoding.GetBytes(regCode);

            /* Import license to Analytic engine */
            string infoStr = mAnalyticEngine.importLicense(strBytes, strBytes.Length);
            mContext.mEngLog.debug("\r\n" + infoStr + "\r\n\r\n");
            infoStr = infoStr.Trim();
            // An empty engine reply ends here: nothing is added to the license list, the user
            // codes or the data store.
            if (infoStr == "")
            {
                /* Invalid license code */
                return new AnalyticLicenseInfo();
            }

            /* Save license info*/
            AnalyticLicenseInfo info = addAnalyticLicenseInfo(infoStr, regCode, regForFeatureId);

            // Recomputed after the add, so a newly accepted license counts toward the engine
            // total.
            mInfoSystem.updateTotalEngineNum();

            // No duplicate check is made, so registering the same code twice adds it twice.
            mInfoUser.mAnayticLicenseRegCodes.Add(regCode);

            /* Store license to DB */
            bool isDemo = Context.isDemoLicense(info);
            // Stored with its feature index so loadAllAnalyticLicense can reload it under the same
            // regForFeatureId.
            mDataStoreManager.appendLicense(regCode, isDemo, regForFeatureId);

            // Only kNoValidLicense is promoted to kReady; any other state is left as it is.
            if (mInfoSystem.mSystemState == SystemState.kNoValidLicense && mInfoSystem.mHasLicense == true)
            {
                mInfoSystem.setSystemState(SystemState.kReady);
            }

            return info;
        }


        /// <summary>
        /// For each feature index the stored codes are imported again. Each code gets up to five
        /// attempts, one second apart, until the engine reply contains "LicenseId".
        /// </summary>
        private bool loadAllAnalyticLicense()
        {
            /* Load from data store */
            List<String> listLics = new List<string>();

            for (int i = 0; i < SiteSettingItem.kFeatureTotal; i++)
            {
                listLics.Clear();
                mDataStoreManager.loadLicenseList(ref listLics, i);
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

                for (int j = 0; j < listLics.Count; j++)
                {
                    int nTryTimes = 0;
                    String infoStr = "";
                    // The post-increment allows attempts numbered 1 to 5. After the fifth failure
                    // the last reply is still passed on, and addAnalyticLicenseInfo then returns a
                    // blank info without adding it.
                    while (nTryTimes++ < 5)
                    {
                        byte[] licBytes = encoding.GetBytes(listLics[j]);
                        infoStr = mAnalyticEngine.importLicense(licBytes, licBytes.Length);
                        mContext.mEngLog.debug("\r\n(" + nTryTimes + ") " + infoStr + "\r\n\r\n");
                        if (-1 != infoStr.IndexOf("LicenseId"))
                        {
                            break;
                        }
                        else
                        {
                            Thread.Sleep(1000);
                            // Checked after every sleep so destroy does not wait through the
                            // remaining retries.
                            if (mIsTerminating)
                            {
                                return false;
                            }
                        }
                    }
                    // The code is added to the user list whether or not the parse below accepted
                    // it.
                    addAnalyticLicenseInfo(infoStr, listLics[j], i);
                    mInfoUser.mAnayticLicenseRegCodes.Add(listLics[j]);
                }
            }

            // Returns false and records kEngineLicenseFailed when no engines remain in total.
            if (mInfoSystem.updateTotalEngineNum() <= 0)
            {
                mInfoSystem.setErrorCode(ErrorCode.kEngineLicenseFailed, false);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Parses the engine's key/value reply. Both LicenseId and ChannelNum are required; if
        /// either is missing, an unlisted blank info is returned and mLicenseInfos is unchanged.
        /// </summary>
        private AnalyticLicenseInfo addAnalyticLicenseInfo(string infoStr, string regCode, int regForFeatureId)
        {
            PrefParser parser = new PrefParser();
            parser.loadFromString(infoStr);
            int lid = parser.getValue("LicenseId", -1);
            if (lid == -1)
            {
                return new AnalyticLicenseInfo();
            }
            int enginNum = parser.getValue("ChannelNum", -1);
            if (enginNum == -1)
            {
                return new AnalyticLicenseInfo();
            }
            String desc = parser.getValue("Desc", "");
            String features = parser.getValue("Features", "");

            AnalyticLicenseInfo info = new AnalyticLicenseInfo();
            info.mSupFeatures = new bool[5];
            info.mIntLicenseId = lid;
            info.mEngineNum = enginNum;
            info.mDesc = desc;
            info.mRegCode = regCode;
            // Features are matched as substrings of the Features value, so each flag is true when
            // its keyword appears anywhere in the text.
            info.mSupFeatures[SiteSettingItem.kCountingId] = features.IndexOf("LINECOUNTER") >= 0 ? true : false;
            info.mSupFeatures[SiteSettingItem.kIntrusionId] = features.IndexOf("PRESENCE") >= 0 ? true : false;
            info.mSupFeatures[SiteSettingItem.kLoiteringId] = features.IndexOf("DWELL") >= 0 ? true : false;
            info.mSupFeatures[SiteSettingItem.kUnattendedObjId] = features.IndexOf("ABOBJ") >= 0 ? true : false;
            info.mSupFeatures[SiteSettingItem.kTamperId] = features.IndexOf("PRESENCE") >= 0 ? true : false;
            info.mRegForFeatureId = regForFeatureId;

            List<AnalyticLicenseInfo> infos = mInfoSystem.mLicenseInfos;
            // The position in mLicenseInfos is the id that findAvailableLicenseId returns and that
            // sites store in mLicenseId.
            infos.Add(info);
            return info;
        }

        /// <summary>
        /// Needs both the site and its settings for this engine id. The settings are sent as XML
        /// built from the enabled features; when the loop is stopped, nothing is sent and true is
        /// returned.
        /// </summary>
        private bool setAnalyticConfig(int engId)
        {
            SiteInfoItem item = checkAndGetSiteInfo(engId, false);
            SiteSettingItem setting = mInfoUser.mSiteCollection.getSiteSettingItemByEngId(engId);
            if (item == null || setting == null)
            {
                return false;
            }

            if (mIsLoop == true)
            {
                string xmlSetting = SiteSettingItemConverter.settingToXml(setting, item.mEnabledFeature);
                return mAnalyticEngine.setSetting(engId, xmlSetting, xmlSetting.Length);
            }
            return true;
        }


        /// <summary>
        /// Checks run in order and the first failure sets its error code. The engine id must lie
        /// inside the collection, the camera id must be 0 to 15, and serial, URL and password must
        /// not be empty strings.
        /// </summary>
        private bool siteInfoItemCheckValid(SiteInfoItem item)
        {
            if ((item.mEngId < 0) || (item.mEngId >= mSiteInfoCollection.getSiteInfoCount()))
            {
                mInfoSystem.setErrorCode(ErrorCode.kIndexOutOfBound, false);
                return false;
            }

            if ((item.mCamId < 0) || (item.mCamId >= 16))
            {
                mInfoSystem.setErrorCode(ErrorCode.kIndexOutOfBound, false);
                return false;
            }

            if (item.mSerial == "")
            {
                mInfoSystem.setErrorCode(ErrorCode.kSiteInvalidSerial, false);
                return false;
            }

            if (item.mUrl == "")
            {
                mInfoSystem.setErrorCode(ErrorCode.kSiteInvalidUrl, false);
                return false;
            }

            if (item.mPwd == "")
            {
                mInfoSystem.setErrorCode(ErrorCode.kSiteInvalidPwd, false);
                return false;
            }

            return true;
        }


        /*--------------------------------------------------------------------
        * Public function
        -------------------------------------------------------------------- */
        public void eventClear()
        {
            // Clears event slots 0 to 15, matching the 16 ids walked by the loop.
            for (int i = 0; i < 16; i++)
            {
                mEventHandler.clearEvent(i);
            }
        }


        /*--------------------------------------------------------------------
        * Public function
        -------------------------------------------------------------------- */
        public bool siteRegister(SiteInfoItem newSiteInfo)
        {
            // Validates the item, rejects a key already used by another engine id, then returns
            // early if nothing changed. Otherwise it swaps the license and queues a disconnect, a
            // site update and a connect in that order.
            if (siteInfoItemCheckValid(newSiteInfo) == false)
            {
                return false;
            }

            /* Verify engine ID not conflict */
            string newKey = newSiteInfo.getKey();
            SiteInfoItem tmpItem = mSiteInfoCollection.getSiteInfoByKey(newKey);
            // Registering the same key again under the same engine id is allowed and counts as an
            // update.
            if (tmpItem != null && tmpItem.mEngId != newSiteInfo.mEngId)
            {
                mContext.mEngLog.log("Same site/camera is exist!");
                mInfoSystem.setErrorCode(ErrorCode.kKeyInUsed, false);
                return false;
            }

            /* Get original information */
            int engId = newSiteInfo.mEngId;
            SiteInfoItem curSiteInfo = checkAndGetSiteInfo(engId, true);
            // With allowNull true, a null result with kNoError means an empty slot, because
            // checkAndGetSiteInfo resets the error at its end. An out-of-range id returns before
            // that reset and still carries kIndexOutOfBound.
            if (curSiteInfo == null && mInfoSystem.mLastError != ErrorCode.kNoError)
            {
                return false;
            }

            /* Setting is the same (Do not need to update) */
            if (curSiteInfo != null &&
                curSiteInfo.isEqual(newSiteInfo) == true &&
                mSdkList[engId] != null && 
                mSdkList[engId].nxc_connect == true)
            {
                // The site is unchanged and its SDK is already connected, so no action is queued
                // and no reconfiguration is forced.
                return true;
            }

            // The old license is released before a new one is chosen, so the same license can be
            // picked again when it was full.
            if (curSiteInfo == null || curSiteInfo.isEqual(newSiteInfo) == false)
            {
                /* Update site info is needed (Unequal) */

                /* Release the occupied license */
                if (curSiteInfo != null && curSiteInfo.mLicenseId >= 0)
                {
                    AnalyticLicenseInfo orgLicInfo = mInfoSystem.mLicenseInfos[curSiteInfo.mLicenseId];
                    orgLicInfo.releaseOneCam();
                }

                /* Choose a license which no limitation */
                int licId = mInfoSystem.findAvailableLicenseId(newSiteInfo.mEnabledFeature);

                if (licId < 0)
                {
                    mContext.mEngLog.log("No license to add this camera!");
                    mInfoSystem.setErrorCode(ErrorCode.kEngineLicenseFailed, false);
                    return false;
                }
                AnalyticLicenseInfo newLicInfo = mInfoSystem.mLicenseInfos[licId];
                newLicInfo.registerOneCam();
                newSiteInfo.mLicenseId = licId;

                if ((mSdkList[engId] != null && mSdkList[engId].nxc_connect == true) ||
                    (curSiteInfo != null && curSiteInfo.mEnabled == true))
                {
                    /* SDK already connected, disconnect first */
                    mContext.mEngLog.log("Queue to disconnect.");
                    // Not waited on, but queued ahead of the site update, so the loop thread
                    // disconnects before it applies the new info.
                    addAction(new Action(mContext, 1, engId, false));
                }

                /* Set site info to collection */
                Action setSiteAction = new Action(mContext, 4, newSiteInfo, true);
                addAction(setSiteAction);
                mContext.mEngLog.log("Queue to set site.");
                // Blocks the caller until the loop thread has processed the queue up to this
                // action and signalled it.
                setSiteAction.waitForActionDone();
                if (setSiteAction.mResult == false)
                {
                    return false;
                }
            }

            if (newSiteInfo.mEnabled == true)
            {
                /* Action to connect the SDK */
                mContext.mEngLog.log("Queue to connect.");
                // Queued after the update has been applied, so connectSdkByItem reads the new URL
                // and credentials.
                addAction(new Action(mContext, 2, engId, true));
            }

            mAnalyticEngine.forceReconfig(engId);

            return true;
        }


        /*--------------------------------------------------------------------
        * Public function
        -------------------------------------------------------------------- */
        public bool siteUnregister(int engId)
        {
            // Queues a disconnect when needed, then queues the removal and waits for it. Only
            // after the removal completes is one camera released from the site's license.
            SiteInfoItem item = checkAndGetSiteInfo(engId, false);
            if (item == null)
            {
                mInfoSystem.setErrorCode(ErrorCode.kSiteNotInit, false);
                return false;
            }

            int originLicId = item.mLicenseId;

            if (item.mEnabled == true || (mSdkList[engId] != null && mSdkList[engId].nxc_connect == true))
            {
                Action disconnectAction = new Action(mContext, 1, engId, true);
                addAction(disconnectAction);
                // Clearing the flag at once makes loopProcessImage and loopCheckHealthness skip
                // this engine before the queued actions run, so the health check does not queue a
                // reconnect.
                mSiteInfoCollection.getSiteInfoByEngId(engId).mEnabled = false;
            }

            Action removeAction = new Action(mContext, 5, engId, true);
            addAction(removeAction);
            mContext.mEngLog.log("Remove site info wait.");
            removeAction.waitForActionDone();

            AnalyticLicenseInfo info = mInfoSystem.mLicenseInfos[originLicId];
            info.releaseOneCam();

            mContext.mEngLog.log("Remove site info Done!");

            return true;
        }


        /*--------------------------------------------------------------------
        * Public function
        -------------------------------------------------------------------- */
        public bool siteSetEnable(int engId, bool isEnable)
        {
            // Returns before anything is applied: the update and the connect or disconnect are
            // queued without waiting.
            SiteInfoItem item = mSiteInfoCollection.getSiteInfoByEngId(engId);

            if (item == null)
            {
                mInfoSystem.setErrorCode(ErrorCode.kSiteNotInit, false);
                return false;
            }

            // No actions are queued when the requested state is already set.
            if (isEnable == item.mEnabled)
            {
                return true;
            }

            /* Use clone, or UI thread will not make any update */
            SiteInfoItem newItem = item.clone();
            newItem.mEnabled = isEnable;
            Action updateSiteAction = new Action(mContext, 4, newItem, false);
            // Type 2 connects and type 1 disconnects, per the switch in loopProcessAction.
            Action connectAction = new Action(mContext, (isEnable == true) ? 2 : 1, engId, false);
            addAction(updateSiteAction);
            addAction(connectAction);

            /* Update "real enabled info" after */
            mSiteInfoCollection.getSiteInfoByEngId(engId).mEnabled = isEnable;

            // Returns true as soon as both actions are queued, even though the loop thread has not
            // run them yet.
            return true;
        }


        /// <summary>
        /// The tag is the engine id string from initSdk. The SDK code is shifted down by 10000 into
        /// ErrorCode, so for example 10003 becomes ErrorCode value 3.
        /// </summary>
        private void onSdkError(String tag, int errorCode)
        {
            int engId = Convert.ToInt32(tag);
            mInfoSystem.setErrorCode(engId, (ErrorCode)(errorCode - 10000), true);
            mContext.mEngLog.log("SDK report error : {0}, error code : {1})", tag, errorCode);
        }


        private void addAction(Action action)
        {
            mInfoSystem.mActionQueue.Enqueue(action);
        }

        /// <summary>
        /// State 0 also resets the analytic state to kIdle. State 5 is the only state in which
        /// loopProcessImage reads frames, and on reaching it the frame rate is set to 13 and then
        /// 12, the stream resolution request is cleared and the external alarm is set up.
        /// </summary>
        private void onSdkSysState(String tag, int sysState)
        {
            int engId = Convert.ToInt32(tag);

            if (sysState == 0)
            {
                mInfoSystem.setCamState(engId, (short)sysState, AnalyticState.kIdle);
            }
            else
            {
                mInfoSystem.setCamState(engId, (short)sysState);
            }

            if (sysState == 5)
            {
                SdkWrapper sdkItem = mSdkList[engId];
                sdkItem.TS_set_var("FrameRate", (kFrameRate + 1).ToString());
                sdkItem.TS_set_var("FrameRate", kFrameRate.ToString());
                sdkItem.nxadv_set_request_stream_res = 0;

                /* Select external alarm input ON */
                mEventHandler.initExtAlarm(engId);
            }
        }

        /// <summary>
        /// Called on the loop thread from actionConnect. The camera number given to the SDK is
        /// 1-based: mCamId 0 becomes camera 1, and loopProcessImage subtracts 1 again to get the
        /// engine channel.
        /// </summary>
        private void connectSdkByItem(SiteInfoItem item)
        {
            /* Init SDK if need */
            if (mSdkList[item.mEngId] == null)
            {
                // Control.Invoke blocks until initSdk finishes on the UI thread, so the slot is
                // filled before the next line reads it.
                mInfoUser.mParent.Invoke(new InitSdkDel(initSdk), item.mEngId);
            }

            /* Set connecting information */
            SdkWrapper sdk = mSdkList[item.mEngId];

            sdk.nxl_show_video = false;
            sdk.TS_set_var("RawImgType", "2");
            sdk.TS_set_var("GetBitmapMiniSecEnable", "true");
            sdk.nxadv_set_request_stream_res = 0;
            sdk.nxc_url = "pc " + item.mUrl;
            sdk.nxc_serial = item.mSerial;
            sdk.nxc_regCode = item.mRegCode;
            sdk.nxc_username = item.mUserName;
            sdk.nxc_pwd = item.mPwd;
            sdk.nxc_camera = (short)(item.mCamId + 1);
            sdk.nxc_connect_type = (short)Context.ConnectType.kAgent;
            // Set last, after every connection field has been assigned.
            sdk.nxc_connect = true;
        }

        /*--------------------------------------------------------------------
        * Thread function
        * Processing the main logic
        -------------------------------------------------------------------- */
        private void loop()
        {
            // Image and action processing take the collection lock separately, so other threads
            // can take it between the two. The health check runs without the lock.
            while (mIsLoop == true)
            {
                lock (mSiteInfoCollection)
                {
                    loopProcessImage();
                }
                lock (mSiteInfoCollection)
                {
                    loopProcessAction();
                }
                loopCheckHealthness();
                System.Threading.Thread.Sleep(kLoopSleepMs);
            }


            /* Disconnect all SDK */
            for (int i = 0; i < mSdkList.Length; i++)
            {
                // Runs once after mIsLoop is cleared and disconnects every SDK slot that was
                // created.
                disconnectPerform(i);
            }
        }


        /// <summary>
        /// Every 101st call it checks each of engines 0 to 15. An unused site with a connected SDK
        /// gets a disconnect queued, a lost connection counts down toward a reconnect, and the
        /// frame rate of each SDK in state 5 is scored.
        /// </summary>
        private void loopCheckHealthness()
        {
            if (mHealthnessCounter < 100)
            {
                mHealthnessCounter++;
                return;
            }
            mHealthnessCounter = 0;

            /* Loop each camera */
            for (int engId = 0; engId < 16; engId++)
            {
                SdkWrapper sdkItem = mSdkList[engId];
                SiteInfoItem siteItem = mSiteInfoCollection.getSiteInfoByEngId(engId);

                if (siteItem == null || siteItem.mEnabled == false || siteItem.mLicenseId < 0)
                {
                    /* Unused camera, disconnect if needed */
                    if (sdkItem != null && sdkItem.nxc_connect == true)
                    {
                        addAction(new Action(mContext, 1, engId, false));
                    }
                    continue;
                }

                /* Re-connect if needed */
                if (sdkItem == null || sdkItem.nxc_connect == false)
                {
                    // A healthy check resets the counter to 15. After a loss it counts 14, 13 and
                    // so on, and a connect is queued when it reaches 0; a missing SDK gets a
                    // connect on every check.
                    mInfoSystem.mSdksLostConnectionCounter[engId]--;
                    if (mInfoSystem.mSdksLostConnectionCounter[engId] == 0 || sdkItem == null)
                    {
                        /* Lost connection too long, try to re-connect */
                        addAction(new Action(mContext, 2, engId, false));
                        mInfoSystem.mSdksLostConnectionCounter[engId] = 15;
                    }
                }
                else
                {
                    mInfoSystem.mSdksLostConnectionCounter[engId] = 15;
                }


                /* Check frame rate */
                if (mSdkList[engId] != null && mSdkList[engId].nx_sys_state == 5)
                {
                    float nInFrameRate = mInfoSystem.mFrameRateMeasure.getFrameRate(engId);
                    int[] counter = mInfoSystem.mFrameRateWarningCounters; 

                    // Example: a rate at or below 5 fps adds 1 per check, so the 11th such check
                    // passes 10 and resets. A rate at or above 12 fps adds 2, so the 6th check
                    // passes 10. Any rate in between clears the count.
                    if (nInFrameRate <= 5.0f)
                    {
                        counter[engId]++;
                    }
                    else if (nInFrameRate >= kFrameRate)
                    {
                        counter[engId] += 2;
                    }
                    else
                    {
                        counter[engId] = 0;
                    }

                    // The low-rate flag clears once the measured rate goes above 8 fps, and
                    // kFrameRateRestored is reported once.
                    if (mInfoSystem.mLowFrameRateFlags[engId] && nInFrameRate > (kFrameRate - 4.0f))
                    {
                        mContext.mInfoSystem.setErrorCode(engId, ErrorCode.kFrameRateRestored, true);
                        mInfoSystem.mLowFrameRateFlags[engId] = false;
                    }

                    // On crossing the threshold the counter restarts. kLowFrameRate is raised only
                    // for a low reading that is not already flagged, and the frame rate is then
                    // written again as 13 and 12.
                    if (counter[engId] > kLoopSleepMs)
                    {
                        counter[engId] = 0;
                        if (nInFrameRate <= 5.0f && !mInfoSystem.mLowFrameRateFlags[engId])
                        {
                            mContext.mInfoSystem.setErrorCode(engId, ErrorCode.kLowFrameRate, true);
                            mInfoSystem.mLowFrameRateFlags[engId] = true;
                        }

                        mContext.mEngLog.log("Cam{0} Incorrect frame rate ({1}fps detected). Try to reset frame rate.", engId, nInFrameRate);
                        mSdkList[engId].TS_set_var("FrameRate", (kFrameRate + 1).ToString());
                        mSdkList[engId].TS_set_var("FrameRate", kFrameRate.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// For each engine that is enabled, licensed, connected, in SDK state 5 and not paused, it
        /// locks the newest frame and, if that frame is at least 320 pixels wide, analyses it. When
        /// the size or config changes the engine is reopened first, then the result is parsed and
        /// sent to counters, snapshots, events, the settings view and callbacks.
        /// </summary>
        private void loopProcessImage()
        {
            /* Loop each camera */
            for (int engId = 0; engId < 16; engId++)
            {
                SdkWrapper sdkItem = mSdkList[engId];
                SiteInfoItem siteItem = mSiteInfoCollection.getSiteInfoByEngId(engId);

                if (siteItem == null || siteItem.mEnabled == false || siteItem.mLicenseId < 0 || sdkItem == null ||
                    sdkItem.nxc_connect == false || sdkItem.nx_sys_state != 5 ||
                    mInfoUser.mIsSitePause[engId] == true)
                {
                    continue;
                }

                /* Check new image available */
                int width = 0;
                int height = 0;
                int channel = sdkItem.nxc_camera - 1;
                string timeCodeStr = "";
                // The channel is the SDK camera number minus one. Width, height and the time code
                // are filled only through these refs.
                bool isReady = mAnalyticEngine.imgReadyAndLock(engId, channel, ref width, ref height, ref timeCodeStr);

                if (isReady == true && width >= 320)
                {
                    /* Get image updated time */
                    DateTime updateTime;
                    // The VMS SDK type uses the frame's own time code; any other type stamps the
                    // frame with local time.
                    if (mInfoUser.mSdkType == SdkType.kSdkTypeVMS)
                    {
                        updateTime = Context.parseSdkDateTime(timeCodeStr);
                    }
                    else
                    {
                        updateTime = DateTime.Now;
                    }

                    /* Do not need to check (Send to Engine) */
                    bool isOnlyConfigCheck = true;

                    /* Save some info */
                    mInfoSystem.mVideoW[engId] = width;
                    mInfoSystem.mVideoH[engId] = height;

                    /* Change Analytic engine channel number if needed */
                    if (mAnalyticEngine.isConfigChanged(engId, width, height, 0) == true)
                    {
                        mContext.mEngLog.log("Initialize / Reinitialize engine ({0:D}) {1} x {2}... ", engId, width, height);

                        /* Close the channel, prepare for (re)open */
                        mAnalyticEngine.closeVca(engId);

                        /* Open the specified license channel */
                        int nTryTime = 0;
                        // Open attempts run with nTryTime 0 to 4: the failure at nTryTime 4 passes
                        // the > 3 check, so there are five attempts with 100 ms pauses between
                        // them.
                        while (true)
                        {
                            int sid = siteItem.mLicenseId;
                            AnalyticLicenseInfo licInfo = mInfoSystem.mLicenseInfos[sid];
                            bool isSuccess = mAnalyticEngine.openVca(engId, licInfo.mIntLicenseId, width, height, kLoopSleepMs, 0);
                            if (isSuccess == true)
                            {
                                break;
                            }

                            // Only this one error code leaves the loop early without retrying, and
                            // it also skips processing of this frame.
                            int lastErrCode = mAnalyticEngine.getLastErrorCode();
                            if (lastErrCode == 1207963392)
                            {
                                /* License expired */
                                String errDesc = mAnalyticEngine.getErrorDesc();
                                mContext.mEngLog.log("Error Msg: " + errDesc);
                                isOnlyConfigCheck = false;
                                break;
                            }

                            if (nTryTime > 3)
                            {
                                mContext.mEngLog.log("Initialize / Reinitialize engine failed! ({0:D}) ", engId);
                                mInfoSystem.setErrorCode(ErrorCode.kEngineOpenError, true);
                                // This only queues actions and clears mEnabled. The queue is
                                // drained in this same pass, in loopProcessAction after the image
                                // lock is released.
                                siteSetEnable(engId, false);
                                break;
                            }

                            nTryTime++;
                            Thread.Sleep(100);
                        }

                        // Runs after every reopen attempt, so the engine receives the site
                        // settings again for the new size.
                        bool isSetOk = setAnalyticConfig(engId);
                        if (isSetOk == false)
                        {
                            mContext.mEngLog.log("Failed to set setting into analytic engine!");
                        }
                    }

                    if (isOnlyConfigCheck == true)
                    {
                        /* Pass image to engine */
                        mInfoSystem.setCamState(engId, AnalyticState.kProcessing);
                        mInfoSystem.mSiteDateTimes[engId] = updateTime;

                        mInfoSystem.mFrameRateMeasure.updateFrame(engId, width, height);
                        int eventCode = 0;
                        string apiResult = "";
                        // The timestamp is passed as a Windows FILETIME. The reply is XML, which
                        // is parsed into the shared result collection below.
                        apiResult = mAnalyticEngine.processImgPtr(engId, channel, updateTime.ToFileTime(), ref eventCode);

                        mResultCollection.reset();
                        mResultCollection.mTime = updateTime;
                        bool isParsedOk = XmlFunctions.parseXmlResult(apiResult, mResultCollection);
                        if (isParsedOk == true)
                        {
                            /* Check statistic time */
                            mEventHandler.preProcessEvent(engId, mResultCollection);

                            DataStoreCountStat stat = mDataStoreManager.mStoreCountStats[engId];
                            // When the stored statistics report a count change, the stored in and
                            // out totals are written back to the engine, one counter per index c.
                            bool isCountChanged = stat.feedCountStat(siteItem.getKey(), updateTime, mResultCollection.mCounterResults);

                            if (isCountChanged == true)
                            {
                                List<uint> curIns = new List<uint>();
                                List<uint> curOuts = new List<uint>();
                                stat.getAndUpdateLastId(curIns, curOuts);
                                for (int c = 0; c < curIns.Count; c++)
                                {
                                    // curIns and curOuts are paired by index, and the uint values
                                    // are cast to int for the engine.
                                    mAnalyticEngine.setCounterCount(engId, c, (int)curIns[c], (int)curOuts[c]);
                                    mContext.mEngLog.log("Restore last in out count ({0}) - In: {1}, Out: {2}", engId, curIns[c], curOuts[c]);
                                }
                            }

                            mSnapshotControl.process(apiResult, mAnalyticEngine, engId, channel, width, height, updateTime);

                            mEventHandler.updateNewEvents(engId, mResultCollection.mEvents, mResultCollection.mTime);

                            /* Feed image data to SettingControl */
                            SettingControl settingInst = mContext.mSettingControl;
                            if (settingInst.isOnSetting(engId) == true)
                            {
                                // Three bytes per pixel; the buffer is reallocated only when the
                                // frame needs more space than it has.
                                if (mSettingImgBuf == null || mSettingImgBuf.Length < width * height * 3)
                                {
                                    mSettingImgBuf = new byte[width * height * 3];
                                }
                                /* Retrieve image buffer from AnalyticEngine */
                                mAnalyticEngine.imgGetBuffer(engId, channel, mSettingImgBuf);
                                
                                Image image = null;
                                image = Context.byteArrayToImage(mSettingImgBuf, mSettingImgBuf.Length, width, height);
                                mContext.mSettingControl.feedImageDate(engId, image, mResultCollection);
                            }

                            // The callback runs on the loop thread while the collection lock is
                            // held, and receives the shared result object, which is reset on the
                            // next frame.
                            if (mInfoUser.mOnRealTimeXmlResults[engId] != null)
                            {
                                /* Return Whole result */
                                mInfoUser.mOnRealTimeXmlResults[engId](engId, mResultCollection);
                            }
                        }
                    }
                }

                // Unlocks whenever imgReadyAndLock succeeded, including narrow frames and failed
                // parses, so the engine buffer is never left locked.
                if (isReady == true)
                {
                    mAnalyticEngine.imgUnlock(engId, channel);
                }
            }
        }


        private void manualCountApply(int engId, ref string xmlResult, ref List<int> newIns, ref List<int> newOuts)
        {
            /* Check manual counting */
            string strXmlResult = xmlResult;
            string[] splitTags = strXmlResult.Split('\n');

            bool isInTag = true;
            bool isChanged = false;
            for (int j = 0; j < splitTags.Length; j++)
            {
                string tag = splitTags[j];

                if (tag.StartsWith("<val>"))
                {
                    int val = int.Parse(tag.Substring(5, tag.Length - 11));
                    if (isInTag)
                    {
                        val += mInfoUser.mDebugManualCountIn[engId];
                        newIns.Add(val);
                    }
                    else
                    {
                        val += mInfoUser.mDebugManualCountOut[engId];
                        newOuts.Add(val);
                    }
                    splitTags[j] = "<val>" + val + "</val>";
                    isChanged = true;
                    isInTag = !isInTag;
                }
            }
            if (isChanged == true)
            {
                mInfoUser.mDebugManualCountIn[engId] = mInfoUser.mDebugManualCountOut[engId] = 0;
            }
        }


        /// <summary>
        /// Drains the whole queue on each pass in FIFO order. Unknown types are ignored, but
        /// signalDone runs for every action so that callers waiting on it are released.
        /// </summary>
        private void loopProcessAction()
        {
            while (mInfoSystem.mActionQueue.Count > 0)
            {
                Action action = mInfoSystem.mActionQueue.Dequeue();
                switch (action.mType)
                {
                    case 2:
                        actionConnect(action);
                        break;
                    case 1:
                        actionDisconnect(action);
                        break;
                    case 4:
                        actionUpdateSiteInfo(action);
                        break;
                    case 5:
                        actionRemoveSiteInfo(action);
                        break;
                }
                action.signalDone();
            }
        }


        private void actionConnect(Action action)
        {
            // For connect, disconnect and remove actions, mObj holds the boxed engine id.
            int engId = (int)action.mObj;

            /* Check if already in the list */
            SiteInfoItem item = checkAndGetSiteInfo(engId, false);
            if (item == null)
            {
                action.mResult = false;   
                return;
            }

            /* Connect SDK */
            connectSdkByItem(item);
            action.mResult = true;
        }


        /// <summary>
        /// Fails with mResult false when the site slot is empty, in which case the SDK is left as
        /// it is.
        /// </summary>
        private void actionDisconnect(Action action)
        {
            int engId = (int)action.mObj;

            /* Check if in the list */
            SiteInfoItem item = checkAndGetSiteInfo(engId, false);
            if (item == null)
            {
                action.mResult = false;
                return;
            }

            /* Disconnect SDK */
            disconnectPerform(engId);
            action.mResult = true;
        }


        /// <summary>
        /// Sets up the external alarm and clears nxc_connect, but keeps the SDK object, so a later
        /// connect reuses it through initSdk's early return. Empty slots are skipped.
        /// </summary>
        private void disconnectPerform(int engId)
        {
            if (mSdkList[engId] != null)
            {
                mEventHandler.initExtAlarm(engId);

                /* Close Nx connection if SDK exist */
                mSdkList[engId].nxc_connect = false;
            }
        }


        /// <summary>
        /// mResult mirrors the value returned by setSiteInfo; siteRegister waits for it and returns
        /// false when it is false.
        /// </summary>
        private void actionUpdateSiteInfo(Action action)
        {
            SiteInfoItem newInfo = (SiteInfoItem)action.mObj;

            mContext.mEngLog.log("Update a site info");

            /* Update settings */
            bool isSetOk = mSiteInfoCollection.setSiteInfo(newInfo);
            if (isSetOk == false)
            {
                action.mResult = false;
                return;
            }

            action.mResult = true;
        }


        /// <summary>
        /// The engine id is used directly as the collection index for the removal.
        /// </summary>
        private void actionRemoveSiteInfo(Action action)
        {
            int engId = (int)action.mObj;

            /* Check if in the list */
            SiteInfoItem item = mSiteInfoCollection.getSiteInfoByEngId(engId);
            if (item == null)
            {
                mInfoSystem.setErrorCode(ErrorCode.kSiteNotFound, false);
                action.mResult = false; 
                return;
            }

            /* Remove a site information from collection */
            mSiteInfoCollection.removeItemByIdx(engId);
            action.mResult = true;
        }



        /// <summary>
        /// An id outside the collection logs, sets kIndexOutOfBound and returns null. In every
        /// other case the method ends by setting kNoError, which siteRegister relies on to tell an
        /// empty slot from a bad id.
        /// </summary>
        private SiteInfoItem checkAndGetSiteInfo(int engId, bool allowNull)
        {
            if ((engId < 0) || (engId >= mSiteInfoCollection.getSiteInfoCount()))
            {
                mContext.mEngLog.log("Engine ID out bounded ({0})", engId);
                mInfoSystem.setErrorCode(ErrorCode.kIndexOutOfBound, false);
                return null;
            }

            SiteInfoItem info = mSiteInfoCollection.getSiteInfoByEngId(engId);

            if (allowNull == false && info == null)
            {
                mContext.mEngLog.log("Site info NULL ({0})", engId);
                mInfoSystem.setErrorCode(ErrorCode.kSiteNotInit, false);
            }

            mInfoSystem.setErrorCode(ErrorCode.kNoError, false);
            return info;
        }
    }
}
