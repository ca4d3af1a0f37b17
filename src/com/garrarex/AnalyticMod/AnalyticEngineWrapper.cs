/*
 * Wraps a native analytics engine reached through P/Invoke: the constructor asks the library for
 * an instance handle, and each public method forwards its arguments, together with that handle, to
 * the matching exported function. Alongside the handle the class keeps mConfigs, a per-engine-id
 * record of the width, height and color format each channel was opened with. openVca fills that
 * record, closeVca removes it, forceReconfig blanks it and isConfigChanged compares against it. A
 * handle of zero means creation failed, which isReady reports, and the finalizer releases a
 * nonzero handle once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace com.garrarex.AnalyticMod
{
    class AnalyticEngineWrapper
    {
        public const string kDllName = "AnalyserEngine.dll";
        public const string kSubDllName = "VCA5Lib.dll";

        [DllImport(kDllName, EntryPoint = "createInstance")]
        private static extern long createInstance();

        [DllImport(kDllName, EntryPoint = "deleteInstance")]
        private static extern void deleteInstance(long handle);

        [DllImport(kDllName, EntryPoint = "importLicense")]
        private static extern String importLicense(long handle, byte[] key, int keyLen);

        public const string kLicenseInfoTypeLicenseId = "LicenseId";
        public const string kLicenseInfoTypeChannelNum = "ChannelNum";
        public const string kLicenseInfoTypeDesc = "Desc";
        public const string kLicenseInfoTypeFeatures = "Features";
        
        [DllImport(kDllName, EntryPoint = "openVca")]
        private static extern bool openVca(long handle, int id, int intLicenseId, int w, int h, int fRate, int colorFormat);

        [DllImport(kDllName, EntryPoint = "closeVca")]
        private static extern bool closeVca(long handle, int id);

        [DllImport(kDllName, EntryPoint = "getLastErrorCode")]
        private static extern int getLastErrorCode(long handle);

        [DllImport(kDllName, EntryPoint = "getErrorDesc")]
        private static extern String getErrorDesc(long handle);

        public const String kFeaturePresence = "PRESENCE";
        public const String kFeatureEnter = "ENTER";
        public const String kFeatureExit = "EXIT";
        public const String kFeatureAppear = "APPEAR";
        public const String kFeatureDisappear = "DISAPPEAR";
        public const String kFeatureStopped = "STOPPED";
        public const String kFeatureDwell = "DWELL";
        public const String kFeatureDirection = "DIRECTION";
        public const String kFeatureSpeed = "SPEED";
        public const String kFeatureAbObj = "ABOBJ";
        public const String kFeatureTailgating = "TAILGATING";
        public const String kFeatureLineCounter = "LINECOUNTER";
        public const String kFeatureCounting = "COUNTING";
        public const string kFeatureCalibration = "CALIBRATION";
        public const String kFeatureMetadata = "METADATA";

        [DllImport(kDllName, EntryPoint = "process")]
        private static extern String process(long handle, int id, byte[] img, long size, long refTime, ref int resCode);
                
        [DllImport(kDllName, EntryPoint = "setImgPtr")]
        private static extern void setImgPtr(long handle, int id, long imgPtr);

        [DllImport(kDllName, EntryPoint = "imgReadyAndLock")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool imgReadyAndLock(long handle, int id, int camId, ref int w, ref int h, StringBuilder dateTimeStr);

        [DllImport(kDllName, EntryPoint = "imgUnlock")]
        private static extern void imgUnlock(long handle, int id, int camId);

        [DllImport(kDllName, EntryPoint = "processImgPtr")]
        private static extern String processImgPtr(long handle, int id, int camId, long refTime, int[] resCode);

        [DllImport(kDllName, EntryPoint = "imgGetBuffer")]
        private static extern void imgGetBuffer(long handle, int id, int camId, byte[] imgBuf);
                
        [DllImport(kDllName, EntryPoint = "getSystemInfo")]
        private static extern String getSystemInfo(long handle);

        [DllImport(kDllName, EntryPoint = "setSetting")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern Boolean setSetting(long handle, int id, String setting, int settingLen);

        [DllImport(kDllName, EntryPoint = "getSetting")]
        private static extern String getSetting(long handle, int id);

        [DllImport(kDllName, EntryPoint = "setCounterCount")]
        private static extern Boolean setCounterCount(long handle, int id, int lineId, int inCount, int outCount);

        [DllImport(kDllName, EntryPoint = "licenseGetHwCode")]
        private static extern String licenseGetHwCode(long handle);

        /// <summary>
        /// Maps an engine id to the digits of width, height and color format joined as text; for
        /// example 640, 480 and 1 give "6404801".
        /// </summary>
        private Dictionary<int, String> mConfigs = new Dictionary<int, string>();
        
        /// <summary>
        /// Native instance handle; zero until createInstance succeeds, and set back to zero after
        /// deleteInstance.
        /// </summary>
        private long mHandle;
        /// <summary>
        /// Holds the reason the engine could not be loaded, written by the constructor when
        /// creation throws and by checkDllFiles when a library file is absent.
        /// </summary>
        public String mLoadErrorMsg = "";

        public AnalyticEngineWrapper()
        {
            try
            {
                // If the library or entry point cannot be loaded this call throws; the message is
                // kept and mHandle stays zero, so the object is still built and isReady returns
                // false.
                mHandle = createInstance();
            }
            catch (Exception err)
            {
                mLoadErrorMsg = err.Message;
            }            
        }

        public bool checkDllFiles()
        {
            // File.Exists resolves the bare file name against the current working directory; the
            // main library is checked before the helper library, so the message names only the
            // first one missing.
            if (!File.Exists(kDllName))
            {
                mLoadErrorMsg = "Dll library not found: (" + kDllName + ")";
                return false;
            }
            if (!File.Exists(kSubDllName))
            {
                mLoadErrorMsg = "Dll library not found: (" + kSubDllName + ")";
                return false;
            }

            return true;
        }

        public bool isReady() {
            return mHandle != 0;
        }

        ~AnalyticEngineWrapper()
        {
            // The zero check and the reset below keep deleteInstance from running on a handle that
            // was never created or was already released.
            if (mHandle != 0)
            {
                deleteInstance(mHandle);
                mHandle = 0;
            }
        }

        public String importLicense(byte[] key, int keyLen)
        {
            return importLicense(mHandle, key, keyLen);
        }

        /// <summary>
        /// Returns true when id has no recorded configuration or the recorded text differs from w,
        /// h and colorFormat joined the same way openVca joins them; after forceReconfig the entry
        /// is empty and can never match, so this returns true until the channel is reopened.
        /// </summary>
        public Boolean isConfigChanged(int id, int w, int h, int colorFormat) {
            String s = w.ToString() + h.ToString() + colorFormat.ToString();

            try
            {
                if (mConfigs.ContainsKey(id))
                {
                    return (mConfigs[id] != s);
                }
                
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Blanks rather than removes the entry, so the id stays a key in mConfigs; an id with no
        /// entry is left untouched.
        /// </summary>
        public void forceReconfig(int id) {
            if (mConfigs.ContainsKey(id))
            {
                mConfigs[id] = "";
            }
        }

        public Boolean openVca(int id, int intLicenseId, int w, int h, int fRate, int colorFormat)
        {
            Boolean ret = openVca(mHandle, id, intLicenseId, w, h, fRate, colorFormat);

            if (ret)
            {
                String s = w.ToString() + h.ToString() + colorFormat.ToString();
                // The entry is recorded only when the native open reports success; Dictionary.Add
                // throws if id is already a key, so an id must go through closeVca, which removes
                // the entry, before it can be opened again.
                mConfigs.Add(id, s);
            }

            return ret;
        }

        public Boolean closeVca(int id)
        {
            // The configuration entry is dropped before the native close runs and whatever that
            // call returns, so a later isConfigChanged for this id reports true.
            try
            {
                //remove config key
                mConfigs.Remove(id);
            }
            catch (Exception)
            {
            }       

            return closeVca(mHandle, id);
        }

        public int getLastErrorCode()
        {
            return getLastErrorCode(mHandle);
        }

        public String getErrorDesc()
        {
            return getErrorDesc(mHandle);
        }

        public String process(int id, byte[] img, long size, long refTime, ref int resCode)
        {
            return process(mHandle, id, img, size, refTime, ref resCode);
        }

        public void setImgPtr(int id, long imgPtr)
        {
            setImgPtr(mHandle, id, imgPtr);
        }

        public bool imgReadyAndLock(int id, int camId, ref int w, ref int h, ref string dateTimeStr)
        {
            // Gives the native call a 50-character buffer to write the date and time text into; w
            // and h are filled in by the same call through their references.
            StringBuilder stringBuilder = new StringBuilder(50);
            bool ret = imgReadyAndLock(mHandle, id, camId, ref w, ref h, stringBuilder);
            dateTimeStr = stringBuilder.ToString();
            return ret;
        }

        public void imgUnlock(int id, int camId)
        {
            imgUnlock(mHandle, id, camId);
        }

        public String processImgPtr(int id, int camId, long refTime, ref int resCode)
        {
            // resCode travels through a one-element array: the current value is copied in, the
            // native side receives a pointer to the pinned array, and whatever it wrote is copied
            // back out to the caller.
            int[] refRes = new int[1];
            refRes[0] = resCode;
            String rets =processImgPtr(mHandle, id, camId, refTime, refRes);

            resCode = refRes[0];
            return rets;
        }

        public void imgGetBuffer(int id, int camId, byte[] imgBuf)
        {
            imgGetBuffer(mHandle, id, camId, imgBuf);
        }

        public String getSystemInfo()
        {
            return getSystemInfo(mHandle);
        }

        public Boolean setSetting(int id, String setting, int settingLen)
        {
            return setSetting(mHandle, id, setting, settingLen);
        }

        public String getSetting(int id) {
            return getSetting(mHandle, id);
        }

        public Boolean setCounterCount(int id, int lineId, int countIn, int countOut) {
            return setCounterCount(mHandle, id, lineId, countIn, countOut);
        }

        public String licenseGetHwCode() {
            return licenseGetHwCode(mHandle);
        }
    }
}
