using System;
using System.Runtime.InteropServices;

namespace CommonClass
{
    /// <summary>
    /// The C# wrapper for GarraRex's DLL - GarraRex_sureLINK.dll
    /// 
    /// Purpose: 
    /// 1) Give a simple String Url (can be IP, DDNS or sureLINK), It will resolve it into IP Address and port number
    /// 2) Also support the direct URL, and will then get the Video Server IP and port number
    /// 
    /// Note: Not thread safe, each thread need its own GarraRexSureLink object
    /// </summary>
    public class GarraRexSureLink
    {
        #region Error code
        // the url format is IP/DDNS/sureLINK
        public const int kUrlTypeUnknown = 0;
        public const int kUrlTypeIP = 1;
        public const int kUrlTypeSlink = 2;
        public const int kUrlTypeDDNS = 3;
        
        // this error code only happen when input is sureLINK and host return error                            
        public const int kSlinkLastErrorOkExpireWarning = 1;
        /// <summary>
        /// Codes 0 and 1 mean success. Every failure code is negative.
        /// </summary>
        public const int kSlinkLastErrorOk = 0;
        public const int kSlinkLastErrorBusy = -1;
        public const int kSlinkLastErrorUnknownUrlFormat = -10;
        public const int kSlinkLastErrorDDNSCannotResolve = -11;
        public const int kSlinkLastErrorSlinkNotFound = -20;
        public const int kSlinkLastErrorSlinkExpired = -21;
        public const int kSlinkLastErrorSlinkTimeout = -22;
        public const int kSlinkLastErrorCannotResolveHost = -23;
        public const int kSlinkLastErrorOther = -100;
        #endregion

        /// <summary>
        /// The DLL loads on the first native call, which is newInstance in the constructor, so a
        /// missing DLL surfaces there as DllNotFoundException.
        /// </summary>
        private const string kDllName = "GarraRex_sureLINK.dll";

        [DllImport(kDllName, EntryPoint = "getVersion")]
        private static extern IntPtr getVersionPtr();

        public static string getVersion() { return Marshal.PtrToStringAnsi(getVersionPtr()); }

        public delegate void OnResolveDone(int slinkLastError, int urlType, string ip, int port, long user);

        [DllImport(kDllName, EntryPoint = "newInstance")]
        private static extern long newInstance();

        [DllImport(kDllName, EntryPoint = "delInstance")]
        private static extern void delInstance(long handle);

        [DllImport(kDllName, EntryPoint = "resolve")]
        private static extern void resolve(long handle, string url, OnResolveDone onDoneCallback, long user);

        /// <summary>
        /// By default a bool return is marshalled as a four-byte Win32 BOOL.
        /// </summary>
        [DllImport(kDllName, EntryPoint = "updateSerial")]
        private static extern bool updateSerial(long handle, string slink, string serial);

        [DllImport(kDllName, EntryPoint = "getExpiryDay")]
        private static extern string getExpiryDay(long handle);

        // this function will return info that can only get in the callback of the resolve function
        [DllImport(kDllName, EntryPoint = "getUrlTypeDetail")]
        private static extern string getUrlTypeDetail(long handle);

        // this function will return content in sureLINK, suah as "sl=xxxx-xxxx&handler=yyy&slu=lll"
        [DllImport(kDllName, EntryPoint = "getSlinkPayload")]
        private static extern string getSlinkPayload(long handle);

        // get the cache from the dll's instance that is cached. (instead of the instance you created)
        [DllImport(kDllName, EntryPoint = "setIsUseCacheInstance")]
        private static extern void setIsUseCacheInstance(long handle, bool isUseCache);
        
        // get the cache from the instance that you create. (instead of the position that dll create)
        [DllImport(kDllName, EntryPoint = "setIsUseCache")]
        private static extern void setIsUseCache(long handle, bool isUseCache);

        [DllImport(kDllName, EntryPoint = "clearCache")]
        private static extern void clearCache(long handle);

        [DllImport(kDllName, EntryPoint = "setCustomSlinkServerUrl")]
        private static extern void setCustomSlinkServerUrl(long handle, string url);


        [DllImport(kDllName, EntryPoint = "engSet")]
        private static extern void engSet(long handle, string cmd, long arg0, long arg1);
        
        [DllImport(kDllName, EntryPoint = "engGet")]
        private static extern string engGet(long handle, string cmd, long arg0, long arg1);


        /// <summary>
        /// Native handle. A value of 0 means none was created or it was already released.
        /// </summary>
        private long mHandle;
        /// <summary>
        /// Each object owns one native instance. Following the class note, use one object per
        /// thread.
        /// </summary>
        public GarraRexSureLink()
        {
            mHandle = newInstance();
        }

        /// <summary>
        /// Frees the native instance when the object is collected, if Dispose was never called.
        /// </summary>
        ~GarraRexSureLink()
        {
            Dispose();
        }

        /// <summary>
        /// Setting mHandle to 0 makes any second call skip delInstance, for example the finalizer
        /// after an explicit Dispose. This way the native instance is freed only once.
        /// </summary>
        public void Dispose()
        {
            if (mHandle != 0)
            {
                delInstance(mHandle);
                mHandle = 0;
            }
        }

        /// <summary>
        /// Results arrive only through onDoneCallback. This wrapper always passes 0 as the user
        /// argument, so the callback cannot tell calls apart by it.
        /// </summary>
        public void resolve(string url, OnResolveDone onDoneCallback)
        {
            resolve(mHandle, url, onDoneCallback, 0);
        }

        public bool updateSerial(string slink, string serial)
        {
            return updateSerial(mHandle, slink, serial);
        }

        public string getExpiryDay()
        {
            return getExpiryDay(mHandle);
        }

        public string getSlinkPayload()
        {
            return getSlinkPayload(mHandle);
        }

        public string getUrlTypeDetail()
        {
            return getUrlTypeDetail(mHandle);
        }

        public void setIsUseCacheInstance(bool isUseCache)
        {
            setIsUseCacheInstance(mHandle, isUseCache);
        }

        public void setIsUseCache(bool isUseCache)
        {
            setIsUseCache(mHandle, isUseCache);
        }

        public void clearCache()
        {
            clearCache(mHandle);
        }

        public void setCustomSlinkServerUrl(string url)
        {
            setCustomSlinkServerUrl(mHandle, url);
        }

        // set/get extra instance info
        public void engSet(string cmd, long arg0, long arg1)
        {
            engSet(mHandle, cmd, arg0, arg1);
        }

        public string engGet(string cmd, long arg0, long arg1)
        {
            return engGet(mHandle, cmd, arg0, arg1);
        }

        // urlType
        // printable string for url type
        public static string transUrlType(int urlType)
        {
            string s = "";
            switch (urlType)
            {
                case kUrlTypeDDNS: s = "DDNS"; break;
                case kUrlTypeIP: s = "IP"; break;
                case kUrlTypeSlink: s = "sureLINK"; break;
                // The default label shares the Unknown case, so any unlisted value, such as 7,
                // prints as "Unknown".
                default:
                case kUrlTypeUnknown: s = "Unknown"; break;
            }
            return s;
        }

        // slinkLastError
        // printable string for sureLINK's last error code
        public static string transSlinkLastError(int lastError)
        {
            string s = "";
            switch (lastError)
            {
                case kSlinkLastErrorOk: s = "OK"; break;
                case kSlinkLastErrorOkExpireWarning: s = "OK (with expiry info)"; break;
                case kSlinkLastErrorBusy: s = "Busy"; break;
                case kSlinkLastErrorSlinkExpired: s = "Slink expired"; break;
                case kSlinkLastErrorSlinkNotFound: s = "Slink not found"; break;
                case kSlinkLastErrorSlinkTimeout: s = "Slink timeout"; break;
                case kSlinkLastErrorCannotResolveHost: s = "Cannot resolve host"; break;
                case kSlinkLastErrorDDNSCannotResolve: s = "DDNS can't resolve"; break;
                case kSlinkLastErrorOther: s = "Other error"; break;
                // Codes without a case print as the number in parentheses.
                // kSlinkLastErrorUnknownUrlFormat has no case, so -10 prints "(-10)".
                default: s = "(" + lastError + ")"; break;
            }
            return s;
        }

    }
}
