/*
 * Caches one downloaded camera image per SSUIN key and keeps each one fresh on its own background
 * thread. GetImage returns the cached image. For a key it has not seen, it returns a 2×2
 * placeholder bitmap and starts an AsyncPullAgent, which waits on a one-shot timer, calls
 * RefreshImage and re-arms the timer after each successful pull. RefreshImage first tries the
 * image server through the URL template from the registration settings and falls back to
 * RefreshImageFromSite. Both store a Bitmap copy under the dictionary lock and then raise
 * OnGetAllSiteImageEvent. GetImage is the only place that takes both locks, and it takes the
 * dictionary lock first.
 */
namespace CommonClass {
    using System;
    using System.Threading;
    using System.Collections.Generic;

    using System.Windows;
    using System.Windows.Media;

    using System.Security;
    using System.Text;
    using IC;
    using MelveTix;
    using ImageServer;
    using System.Xml;
    using CalroZa;
    using System.Drawing;
    /// <summary>
    /// Keeps the latest camera image of each site camera
    /// </summary>
    public class CamImageManager {

        #region TimingConstants

        /// <summary>
        /// Public, static and writable, so a change applies to every agent's next re-arm and to
        /// every start delay that GetImage computes afterwards.
        /// </summary>
        public static int ASYNC_PULL_INTERVAL_IN_MS = 180000;//3 minutes

        #endregion

        #region SecondCounters
        public int SSC_TOTAL_THREAD = 4;
        #endregion

        #region private readOnlyVariable

        /// <summary>
        /// Guards m_defaultImageDictionary. GetImage holds it while it also takes the agent-list
        /// lock, so any code that needs both must take them in that order.
        /// </summary>
        private readonly object m_defaultImageDictionaryLockObject = new object();
        /// <summary>
        /// Guards m_asynPullAgentList. TerminateAsyncPullAgent takes only this lock.
        /// </summary>
        private readonly object m_asyncPullAgentListLockObject = new object();

        #endregion

        #region private object

        /// <summary>
        /// Holds the Bitmap copies made by RefreshImage and RefreshImageFromSite.
        /// DefaultImageDictionary hands out this same instance, so readers outside the class see
        /// replacements as they happen, without taking its lock.
        /// </summary>
        private Dictionary<SSUIN, System.Drawing.Image> m_defaultImageDictionary = new Dictionary<SSUIN, System.Drawing.Image>();
        /// <summary>
        /// At most one agent per key. GetImage adds entries and TerminateAsyncPullAgent removes
        /// them.
        /// </summary>
        private Dictionary<SSUIN, AsyncPullAgent> m_asynPullAgentList = new Dictionary<SSUIN, AsyncPullAgent>();

        /// <summary>
        /// Distinct site numbers (SSUPart) of the keys that were refreshed. This class only ever
        /// adds to it.
        /// </summary>
        private List<int> m_supportImageServerSiteList = new List<int>();

        private IC.VVInfoClient m_ic;

        //preview setting
        private register_xml_images.SettingsSetting_item m_regImageSettingItem;
        //download setting
        private ImageServer.GetImage_settings m_settings;	//the save location

        #endregion

        #region null checking only
        /// <summary>
        /// Placeholder that GetImage hands out while a key has no cached image. It is the same
        /// instance on every call.
        /// </summary>
        private System.Drawing.Bitmap m_nullImage = new System.Drawing.Bitmap(2, 2);
        #endregion

        /// <summary>
        /// Owns one background thread and one one-shot timer for a single key. The timer never
        /// repeats by itself: its tick only sets the AutoResetEvent. The thread then wakes, runs
        /// one refresh and re-arms the timer for ASYNC_PULL_INTERVAL_IN_MS. As a result, pulls for
        /// one key never overlap, and the interval is counted from the end of the previous pull.
        /// </summary>
        public class AsyncPullAgent {
            private System.Threading.Timer m_patrolTimer;
            private Thread m_asynPullThread;
            private AutoResetEvent m_asynPullSignal;
            private CamImageManager m_camImageManager;
            private IC.VVInfoClient m_ic;

            private SSUIN m_ssuNum;

            public AsyncPullAgent( SSUIN ssuNum, CamImageManager manager, IC.VVInfoClient ic, int delayTimeInMs, string threadName ) {
                m_camImageManager = manager;
                m_ic = ic;
                m_ssuNum = ssuNum;

                // The thread gets the signal as its start argument (see Start), not through the
                // field.
                m_asynPullThread = new Thread( new ParameterizedThreadStart( RefreshImageWrapper ) );
                // A background thread, so a thread blocked in WaitOne does not keep the process
                // alive at exit.
                m_asynPullThread.IsBackground = true;
                m_asynPullThread.Name = threadName;
                m_asynPullSignal = new AutoResetEvent( false );

                // The first tick comes after delayTimeInMs, and the period Timeout.Infinite makes
                // it fire only once. The timer starts counting here, before Start is called. If it
                // fires first, the AutoResetEvent stays set and the thread pulls as soon as it
                // starts.
                m_patrolTimer = new System.Threading.Timer( OnPatrolTick, m_asynPullSignal, delayTimeInMs, Timeout.Infinite );
            }

            void OnPatrolTick( Object stateInfo ) {
                m_asynPullSignal.Set();
            }

            private void RefreshImageWrapper( object param ) {
                AutoResetEvent asynPullSignal = ( AutoResetEvent )param;
                bool countinue = true;
                while ( countinue ) {
                    // Blocks until a timer tick or forceRefresh. Several Sets before the wait
                    // collapse into one pull, because the event resets when it releases the
                    // thread.
                    asynPullSignal.WaitOne();
                    try {
                        // A false result ends the thread for good. After an exception the timer
                        // is re-armed, so the next pull is tried after the usual interval.
                        countinue = m_camImageManager.RefreshImage( m_ssuNum, m_ic, m_camImageManager.m_regImageSettingItem, m_camImageManager.m_settings ) == true;

                        if ( countinue == false ) {
                            return;
                        }
                    } catch ( Exception ) {
                        m_patrolTimer.Change( ASYNC_PULL_INTERVAL_IN_MS, Timeout.Infinite );
                        continue;
                    }
                    // Re-armed only after a pull that returned true, so the next pull starts one
                    // full interval after this one ended.
                    m_patrolTimer.Change( ASYNC_PULL_INTERVAL_IN_MS, Timeout.Infinite );
                }
            }
            public void Start() {
                if ( m_asynPullThread != null && m_asynPullThread.ThreadState != ThreadState.Running && m_asynPullThread.ThreadState != ThreadState.WaitSleepJoin ) {
                    // The AutoResetEvent is passed as the thread's start argument, and
                    // RefreshImageWrapper casts it back.
                    m_asynPullThread.Start( m_asynPullSignal );
                } else {
                    throw new Exception( "Already start the thread" );
                }
            }

            /// <summary>
            /// Wakes the thread at once without waiting for the timer. When that pull succeeds, the
            /// loop re-arms the timer for a full interval from then.
            /// </summary>
            public void forceRefresh() {
                m_asynPullSignal.Set();
            }

            public void TerminateThread() {
                m_asynPullThread.Abort();
            }
        }

        /// <summary>
        /// Raised with the key whose cached image was just replaced. It runs on the thread that did
        /// the refresh, normally an agent thread, so Windows Forms handlers must marshal back to
        /// the UI thread.
        /// </summary>
        public delegate void GetAllSiteImageEvent(SSUIN ssuNum);
        public event GetAllSiteImageEvent OnGetAllSiteImageEvent;

        /// <summary>
        /// m_ic is assigned first because DatabaseReload reads and writes settings through it.
        /// </summary>
        public CamImageManager( IC.VVInfoClient ic ) {
            m_ic = ic;

            //prepare for saving
            UpdateImageSettings();

            DatabaseReload();

            register_xml_images reg_xml = new register_xml_images();
            string strXML = reg_xml.GetString();
            // LoadXml throws on malformed XML, which ends construction. The parsed item supplies
            // the url template that every agent's RefreshImage call fills in.
            XmlDocument docRegXML = new XmlDocument();
            docRegXML.LoadXml( strXML );
            m_regImageSettingItem = register_xml_images.GetSetting( ref docRegXML );
        }

        public Dictionary<SSUIN, System.Drawing.Image> DefaultImageDictionary {
            get {
                return m_defaultImageDictionary;
            }
        }

        /// <summary>
        /// Returns the image through the ref parameter. On a miss it hands out m_nullImage and
        /// starts an agent for the key, unless one already exists. The whole check runs under the
        /// dictionary lock, and only GetImage adds agents, so two concurrent misses for the same
        /// key cannot both create agents.
        /// </summary>
        public void GetImage( SSUIN ssu, ref System.Drawing.Image m_image ) {
            lock ( this.m_defaultImageDictionaryLockObject ) {
                if ( !m_defaultImageDictionary.ContainsKey( ssu ) ) {
                    m_image = m_nullImage;

                    lock ( this.m_asyncPullAgentListLockObject ) {
                        if ( m_asynPullAgentList.ContainsKey( ssu ) ) {
                            return;
                        }
                    }

                    // Random.Next(1, 10) returns 1 to 9, so with the 180000 ms interval the first
                    // pull comes 3 to 27 minutes after the first miss. Until then the placeholder
                    // is returned, unless forceRefresh is called. The random spread keeps many
                    // keys from all pulling at the same moment.
                    AsyncPullAgent agent = new AsyncPullAgent( ssu, this, m_ic, ASYNC_PULL_INTERVAL_IN_MS * new Random().Next( 1, 10 ), "Camera Image Asynpull thread ssuNum=" + ssu.SSUINInString );
                    // The agent is started before it is recorded in the list.
                    agent.Start();

                    lock ( this.m_asyncPullAgentListLockObject ) {
                        if ( m_asynPullAgentList.ContainsKey( ssu ) ) {
                            m_asynPullAgentList[ssu].TerminateThread();//just in case
                            m_asynPullAgentList[ssu] = agent;
                        } else {
                            m_asynPullAgentList.Add( ssu, agent );
                        }
                    }
                } else {
                    // Returns the cached instance itself, not a copy.
                    m_image = m_defaultImageDictionary[ssu];
                }
            }
        }

        //if thread not yet stop, the timeout value for the thread to stop
        public void TerminateAsyncPullAgent(SSUIN ssu, int timeoutValue) {
            // The agent is taken out of the list under the lock and terminated after the lock is
            // released. A key with no agent returns with no effect. A later GetImage miss for that
            // key starts a fresh agent.
            AsyncPullAgent agent = null;
            lock ( this.m_asyncPullAgentListLockObject ) {
                if ( m_asynPullAgentList.ContainsKey( ssu ) ) {
                    agent = m_asynPullAgentList[ssu];
                    m_asynPullAgentList.Remove( ssu );
                } else {
                    return;
                }
            }

            agent.TerminateThread();
        }

        /// <summary>
        /// Copies the keys under the lock, so the caller can iterate while refreshes go on adding
        /// keys.
        /// </summary>
        public List<SSUIN> GetImageSuns() {
            List<SSUIN> list = new List<SSUIN>();
            lock ( this.m_defaultImageDictionaryLockObject ) {
                foreach ( SSUIN ssu in m_defaultImageDictionary.Keys ) {
                    list.Add( ssu );
                }
            }

            return list;
        }

        /// <summary>
        /// Asks the image server to refresh every camera of the site in one call and writes the
        /// elapsed seconds to the console. It neither touches the cache nor raises
        /// OnGetAllSiteImageEvent.
        /// </summary>
        public void RefreshImages(SSUIN ssuNum) {
            // call function RefreshSiteAllCameraImage
            if ( m_ic == null ) { return; }
            DateTime dt = DateTime.Now;
            ImageServer.GetImage images = new ImageServer.GetImage();
            AddSSUToSupportImageServerList( ssuNum );
            images.RefreshSiteAllCameraImage( m_ic, ssuNum );
            TimeSpan elapsedTime = DateTime.Now - dt;
            Console.WriteLine( elapsedTime.TotalSeconds );
        }

        //return
        //true - has new image
        //false - failed to get new image
        public bool RefreshImage(SSUIN ssu, IC.VVInfoClient ic, register_xml_images.SettingsSetting_item regImageSettingItem, ImageServer.GetImage_settings settings) {
            // A null client returns false, and that ends the calling agent's loop for good.
            if ( ic == null ) { return false; }
            ImageServer.GetImage images = new ImageServer.GetImage();

            if ( regImageSettingItem == null || settings == null ) {
                UpdateImageSettings();
            }

            try {
                // Fills in the URL template. <#SSUIN#> becomes the key's SSUINInString, and
                // <#SSUINC#> becomes that string followed by CameraNumInString. For example, with
                // "0501" and "2", a template ending in "<#SSUINC#>.jpg" ends in "05012.jpg".
                // Neither placeholder is a substring of the other, so the order of replacement
                // does not matter.
                string[,] ipmappings = { { "<#SSUIN#>", ssu.SSUINInString }, { "<#SSUINC#>", ssu.SSUINInString + ssu.CameraNumInString } };
                string url = regImageSettingItem.url;
                for ( int i = 0; i < ipmappings.GetLength( 0 ); i++ ) {
                    url = url.Replace( ipmappings[i, 0], ipmappings[i, 1] );
                }
                AddSSUToSupportImageServerList( ssu );
                // When the image-server download returns false, the key goes to
                // RefreshImageFromSite, and that method's result becomes this method's result.
                if ( !images.DownloadImage( ic, ssu, url, settings ) ) {
                    //no support Image Server, download from site directly
                    return RefreshImageFromSite( ssu );
                } else {
                    lock ( this.m_defaultImageDictionaryLockObject ) {
                        if ( m_defaultImageDictionary.ContainsKey( ssu ) ) {
                            m_defaultImageDictionary.Remove( ssu );
                        }
                        
						// new Bitmap copies the downloaded image, and the using block disposes the
						// downloader's Image, so the cached entry shares no image with the
						// downloader.
						Image aNewImage;
						using( Image originalImage = images.Image ) {
							aNewImage = new Bitmap( originalImage );
						}

						m_defaultImageDictionary.Add( ssu, aNewImage );
                    }

                    // Raised after the lock is released, so a handler that calls GetImage or
                    // GetImageSuns does not run while this thread holds the dictionary lock.
                    if ( OnGetAllSiteImageEvent != null ) {
                        OnGetAllSiteImageEvent( ssu );
                    }

					// A forced full collection runs on the agent thread after every successful
					// image-server pull. The direct-from-site path does not do this.
					GC.Collect( GC. MaxGeneration, GCCollectionMode.Forced );
					
					return true;
				}
            } catch ( Exception err ) {
                AsyncLogWriter.logCatch( this, err );
                // Rethrowing with "throw err" resets the stack trace. The agent loop catches the
                // exception and re-arms its timer.
                throw err;
            }
        }

        /// <summary>
        /// Makes sure the database holds at least DEFAULT_SETTING_ITEMS setting items. If the read
        /// returns null or no items, the defaults are written to both the database and the file. A
        /// shorter list is passed to load_default_settings, and its result is written to both. A
        /// full list is left alone. Any exception is logged and swallowed, so construction
        /// continues with whatever is stored.
        /// </summary>
        public void DatabaseReload()
        {
            try {

                // Download & Store SiteCameraImage Images Override settings from Database. 
                register_xml_images.Setting_items reg_file_settings_temp = register_xml_images.read_setting_items_from_database( m_ic );
                if ( reg_file_settings_temp == null || reg_file_settings_temp.numberOf() < 1 ) {
                    register_xml_images.Setting_items reg_file_settings_default = register_xml_images.load_default_settings();
                    register_xml_images.write_setting_items_to_database( m_ic, reg_file_settings_default );
                    register_xml_images.write_setting_items_to_file( reg_file_settings_default );
                } else if ( reg_file_settings_temp.numberOf() < register_xml_images.DEFAULT_SETTING_ITEMS )
                {
                    register_xml_images.Setting_items reg_file_settings_set = register_xml_images.load_default_settings(reg_file_settings_temp);
                    register_xml_images.write_setting_items_to_database(m_ic, reg_file_settings_set);
                    register_xml_images.write_setting_items_to_file( reg_file_settings_set );
                }
                
            } catch ( Exception err ) {
                AsyncLogWriter.logCatch( this, err );
            }
        }

        /////////////// private member functions //////////
        private void UpdateImageSettings() {
            m_settings = new ImageServer.GetImage_settings();
            // Registry.GetValue returns the given default when the value is missing and null when
            // the key is missing. The ?? covers the null case. An empty stored path then falls
            // back to IMAGE_FILE_PATH_DEFAULT. m_settings is replaced with a new object on every
            // call.
            string pathTemp = (string)(Microsoft.Win32.Registry.GetValue(Global.SETTINGS_REGISTRY_PATH, "AutoSaveTempPath", EnvironmentManager.GetTemporaryPath())) ?? EnvironmentManager.GetTemporaryPath();
            m_settings.imageFilePath = (pathTemp.Length != 0 ? pathTemp : ImageServer.GetImage_settings.IMAGE_FILE_PATH_DEFAULT); //the save location
        }

        /// <summary>
        /// Records the key's site number once. Later keys from the same site add nothing.
        /// </summary>
        private void AddSSUToSupportImageServerList( SSUIN ssuIn ) {
            int sid = ssuIn.SSUPart;

            if ( !m_supportImageServerSiteList.Contains( sid ) ) {
                m_supportImageServerSiteList.Add( sid );
            }
        }

        /// <summary>
        /// Downloads straight from the site's address, without the image server. It uses the
        /// manager's own client and m_settings rather than parameters.
        /// </summary>
        private bool RefreshImageFromSite( SSUIN ssu ) {
            if ( m_ic == null ) { return false; }
            ImageServer.GetImage images = new ImageServer.GetImage();

            // A one-character site string is zero-padded, so "7" becomes "07"; longer strings are
            // left unchanged. This writes to the key object that was passed in.
            switch ( ssu.SSUPartInString.Length ) {
                case 1:
                    ssu.SSUPartInString = "0" + ssu.SSUPartInString;
                    break;
                default:
                    break;
            }

            string url = "";
            if ( ssu.CameraNum == 0 ) {
                // NXR Camera Image
                url = string.Format( "http://{0}/{1}.jpg", m_ic.LoadSiteURL( ssu ), "NXR" );
            } else {
                url = string.Format( "http://{0}/{1}.jpg", m_ic.LoadSiteURL(ssu), ssu.CameraNum );
            }

            // A throwaway settings item that carries only this URL, so the shared
            // m_regImageSettingItem is left unchanged.
            register_xml_images.SettingsSetting_item regImageSettingItem = new register_xml_images.SettingsSetting_item();
            regImageSettingItem.url = url;

            // Both a failed download and a download with no image return false, which leaves any
            // older cached image in place.
            if (!images.DownloadImageFromSite(ssu, regImageSettingItem, m_settings))
			{
				return false;
			}
            else if ( images.Image == null ) {
                return false;
            } else {
                // The same copy-and-replace step as in RefreshImage, but without the forced
                // garbage collection.
                lock ( this.m_defaultImageDictionaryLockObject ) {
                    if ( m_defaultImageDictionary.ContainsKey( ssu ) ) {
                        m_defaultImageDictionary.Remove( ssu );
                    }

					Image aNewImage;
					using( Image originalImage = images.Image ) {
						aNewImage = new Bitmap( originalImage );
					}

					m_defaultImageDictionary.Add( ssu, aNewImage );
                }

                if ( OnGetAllSiteImageEvent != null ) {
                    OnGetAllSiteImageEvent( ssu );
                }

                return true;
            }
        }
    }
}
