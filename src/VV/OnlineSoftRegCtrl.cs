/*
 * Talks to a RegistrationServer through four requests: login, sign-up, register and re-register.
 * Each one goes through RunRequest, which does the server work on a pool thread and hands back a
 * closure that runs on the caller's thread to update state and raise the matching completed event.
 * Only a successful login sets the logged-in flag. The register calls read that flag when they are
 * called, so without a prior login they answer NotALoginedUser. A separate pair of methods writes
 * the login ID and password to a two-line file and reads them back, passing each line through
 * Encryption.
 */
using System;
using System.IO;
using System.Threading;
using LicenseServer;
using MelveTix;

namespace VV
{
    /// <summary>
    /// Online registration: logs the customer in to the registration server, signs new customers
    /// up, and asks it for a registration code for a serial number. Each request runs off the UI
    /// thread and answers through its completion event on the thread that made it, so the forms
    /// can disable themselves after the call and be enabled again by the answer. The customer's
    /// login can be kept on disk for the next time.
    /// </summary>
    public class OnlineSoftRegCtrl
    {
        public enum LoginError
        {
            NoError,
            InputParametersInvalid,
            ServerRefused
        }

        public enum SoftwareRegError
        {
            NoError,
            HasBeenRegistered,
            InvalidAuthCode,
            InvalidSerialNo,
            DatabaseHasNoSerialNo,
            NotALoginedUser,
            InputParametersInvalid,
            UDPHardwareCodeNotMatch,
            CustomerAlreadyExist,
            NeedReRegister,
            ServerRefused
        }

        public enum SoftwareReRegError
        {
            NoError,
            InputParametersInvalid,
            UnregCodeError,
            NotALoginedUser,
            ServerRefused
        }

        /// <summary>
        /// Sign-up answers with this same handler shape and the same LoginError values.
        /// </summary>
        public delegate void LoginRemoteServerCompletedEvent(object sender, bool isOkey, LoginError error);
        public event LoginRemoteServerCompletedEvent OnLoginRemoteServerCompletedEvent;

        public delegate void SignUpCompletedEvent(object sender, bool isOkey, LoginError error);
        public event SignUpCompletedEvent OnSignUpCompletedEvent;

        /// <summary>
        /// regCode and regCodeUdp stay empty whenever a local check fails before the server is
        /// asked.
        /// </summary>
        public delegate void RegisterSoftwareCompletedEvent(object sender, bool isOkey, string regCode, string regCodeUdp, SoftwareRegError error);
        public event RegisterSoftwareCompletedEvent OnRegisterSoftwareCompletedEvent;

        public delegate void ReRegisterSoftwareCompletedEvent(object sender, bool isOkey, string regCode, SoftwareReRegError error);
        public event ReRegisterSoftwareCompletedEvent OnReRegisterSoftwareCompletedEvent;

        private const string LOGIN_INFO_FILE_NAME = "OnlineRegLogin.dat";

        private RegistrationServer m_server = new RegistrationServer();
        private CommonClass.Encryption m_encryption = new CommonClass.Encryption();
        private string m_loginID = string.Empty;
        /// <summary>
        /// Written only in the login answer, on the caller's thread. The register methods, called
        /// from that thread, therefore read a settled value.
        /// </summary>
        private bool m_isLoggedIn = false;

        private string LoginInfoPath
        {
            // Built as the common documents path, a separator, a fixed folder name, a separator
            // and LOGIN_INFO_FILE_NAME.
            get { return EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTLicense" + Path.DirectorySeparatorChar + LOGIN_INFO_FILE_NAME; }
        }

        public void LoginRemoteServer(string loginID, string password)
        {
            // Cleared before the request is queued. A register started while this login is pending
            // is then refused, instead of running under the previous login.
            m_isLoggedIn = false;
            RunRequest(delegate
            {
                bool isOkey = false;
                LoginError error = LoginError.InputParametersInvalid;
                // A blank or whitespace-only ID or password never reaches the server and answers
                // InputParametersInvalid. Both values are sent trimmed.
                if (loginID.Trim().Length > 0 && password.Trim().Length > 0)
                {
                    isOkey = m_server.Login(loginID.Trim(), password.Trim());
                    error = isOkey ? LoginError.NoError : LoginError.ServerRefused;
                }
                // The returned closure is what RunRequest posts back, so the flag, the ID and the
                // event all change on the caller's thread.
                return delegate
                {
                    m_isLoggedIn = isOkey;
                    // The trimmed ID is kept only on success; a failed login clears it.
                    m_loginID = isOkey ? loginID.Trim() : string.Empty;
                    if (OnLoginRemoteServerCompletedEvent != null)
                    {
                        OnLoginRemoteServerCompletedEvent(this, isOkey, error);
                    }
                };
            });
        }

        public void SignUp(string loginID, string password, string companyName, string email)
        {
            RunRequest(delegate
            {
                // Sign-up sends its values as given, with no local checks, and leaves the login
                // state alone.
                bool isOkey = m_server.SignUp(loginID, password, companyName, email);
                LoginError error = isOkey ? LoginError.NoError : LoginError.ServerRefused;
                return delegate
                {
                    if (OnSignUpCompletedEvent != null)
                    {
                        OnSignUpCompletedEvent(this, isOkey, error);
                    }
                };
            });
        }

        public void RegisterSoftware(string serialNo, string authCode, string hardwareCode)
        {
            // Copied on the calling thread, so the worker sees the login state as of this call,
            // not whatever a later login sets.
            bool isLoggedIn = m_isLoggedIn;
            RunRequest(delegate
            {
                string regCode = string.Empty;
                string regCodeUdp = string.Empty;
                bool isOkey = false;
                SoftwareRegError error;
                if (!isLoggedIn)
                {
                    error = SoftwareRegError.NotALoginedUser;
                }
                else if (LicenseManager.RemoveCharFromString(serialNo).Trim().Length == 0 || LicenseManager.RemoveCharFromString(authCode).Trim().Length == 0)
                {
                    error = SoftwareRegError.InputParametersInvalid;
                }
                else
                {
                    isOkey = m_server.Register(serialNo, authCode, hardwareCode, out regCode, out regCodeUdp);
                    error = isOkey ? SoftwareRegError.NoError : SoftwareRegError.ServerRefused;
                }
                return delegate
                {
                    if (OnRegisterSoftwareCompletedEvent != null)
                    {
                        OnRegisterSoftwareCompletedEvent(this, isOkey, regCode, regCodeUdp, error);
                    }
                };
            });
        }

        public void ReRegisterSoftware(string serialNo, string authCode, string unregCode)
        {
            // Same snapshot as in RegisterSoftware, for the same reason.
            bool isLoggedIn = m_isLoggedIn;
            RunRequest(delegate
            {
                string regCode = string.Empty;
                bool isOkey = false;
                SoftwareReRegError error;
                if (!isLoggedIn)
                {
                    error = SoftwareReRegError.NotALoginedUser;
                }
                else if (LicenseManager.RemoveCharFromString(serialNo).Trim().Length == 0 || LicenseManager.RemoveCharFromString(authCode).Trim().Length == 0)
                {
                    error = SoftwareReRegError.InputParametersInvalid;
                }
                else if (LicenseManager.RemoveCharFromString(unregCode).Trim().Length == 0)
                {
                    error = SoftwareReRegError.UnregCodeError;
                }
                else
                {
                    isOkey = m_server.ReRegister(serialNo, authCode, unregCode, out regCode);
                    error = isOkey ? SoftwareReRegError.NoError : SoftwareReRegError.ServerRefused;
                }
                return delegate
                {
                    if (OnReRegisterSoftwareCompletedEvent != null)
                    {
                        OnReRegisterSoftwareCompletedEvent(this, isOkey, regCode, error);
                    }
                };
            });
        }

        /// <summary>
        /// Keeps the login on disk, the password encrypted, for the next registration.
        /// </summary>
        public bool StoreLoginInfoToHDD(string loginID, string password)
        {
            try
            {
                // Creates the folder if it is missing. Any I/O or encryption exception is logged
                // and returns false.
                Directory.CreateDirectory(Path.GetDirectoryName(LoginInfoPath));
                // Line one holds the encrypted ID and line two the encrypted password.
                // ReadLoginInfoFromHDD depends on this order.
                File.WriteAllLines(LoginInfoPath, new string[] { m_encryption.Encrypt(loginID), m_encryption.Encrypt(password) });
                return true;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns false if the file is missing, has fewer than two lines, decrypts to an empty ID,
        /// or throws. In the empty-ID case both ref values have already been overwritten.
        /// </summary>
        public bool ReadLoginInfoFromHDD(ref string loginID, ref string password)
        {
            try
            {
                if (!File.Exists(LoginInfoPath))
                {
                    return false;
                }
                string[] lines = File.ReadAllLines(LoginInfoPath);
                if (lines.Length < 2)
                {
                    return false;
                }
                loginID = m_encryption.Decrypt(lines[0]);
                password = m_encryption.Decrypt(lines[1]);
                // An empty decrypted password still returns true; only the ID decides.
                return loginID.Length > 0;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                return false;
            }
        }

        /// <summary>
        /// Runs request on a worker thread and the answer it returns on the calling thread's
        /// context (the UI thread for the forms), after the caller has returned.
        /// </summary>
        private void RunRequest(Func<Action> request)
        {
            // Off a UI thread Current is null. A plain SynchronizationContext then posts to the
            // thread pool, so the answer runs on some pool thread instead of the caller's.
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem(delegate
            {
                Action answer;
                try
                {
                    // If the request throws, the exception is logged and nothing is posted, so no
                    // completed event is raised for that call.
                    answer = request();
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                    return;
                }
                // The answer runs outside the try block, so an exception thrown by an event
                // handler is not caught or logged here.
                context.Post(delegate { answer(); }, null);
            });
        }
    }
}
