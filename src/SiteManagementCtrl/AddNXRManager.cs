using System.ComponentModel;
using CommonClass;
using GarraRex.Objects;
using MelveTix;

namespace SiteManagementCtrl
{
    /// <summary>
    /// Saves a recorder (sureREC) that a site form added or edited: logs in to it with the
    /// settings manager, and only when the login succeeds stores it through IC (added when it has
    /// no ID yet, updated otherwise) and has the update manager read its settings again. The
    /// login runs on a worker; the result comes back on the thread that called SaveNXR.
    /// </summary>
    public class AddNXRManager
    {
        public delegate void NXRSavedEvent(NXR nxr, bool isSaved, LoginResultObj.LoginResultTypes loginResultType);
        public event NXRSavedEvent OnNXRSavedEvent;

        private NXRSettingsManager m_nxrSettingsManager;
        private NXRUpdateManager m_nxrUpdateManager;
        private IC.VVInfoClient m_ic;

        public AddNXRManager(NXRSettingsManager nxrSettingsManager, NXRUpdateManager nxrUpdateManager, IC.VVInfoClient ic)
        {
            m_nxrSettingsManager = nxrSettingsManager;
            m_nxrUpdateManager = nxrUpdateManager;
            m_ic = ic;
        }

        /// <summary>
        /// Starts saving the recorder; false when it has no address to log in to.
        /// </summary>
        public bool SaveNXR(NXR nxr)
        {
            if (nxr == null || string.IsNullOrEmpty(nxr.IP))
            {
                return false;
            }
            BackgroundWorker loginWorker = new BackgroundWorker();
            loginWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
            {
                bool isSupportVideoComment = false;
                LoginResultObj loginResultObj = new LoginResultObj();
                m_nxrSettingsManager.CanLoginNXR(nxr, ref isSupportVideoComment, ref loginResultObj);
                e.Result = loginResultObj;
            };
            loginWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
            {
                LoginResultObj loginResultObj = e.Error == null ? (LoginResultObj)e.Result : new LoginResultObj();
                if (e.Error != null)
                {
                    AsyncLogWriter.logCatch(this, e.Error);
                }
                FinishSave(nxr, loginResultObj);
            };
            loginWorker.RunWorkerAsync();
            return true;
        }

        private void FinishSave(NXR nxr, LoginResultObj loginResultObj)
        {
            bool isSaved = loginResultObj.IsNXRConnected && loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success;
            if (isSaved)
            {
                bool isNew = string.IsNullOrEmpty(nxr.ID);
                isSaved = (isNew ? m_ic.AddNXR(nxr) : m_ic.UpdateNXR(nxr)) >= 0;
                if (isSaved)
                {
                    m_ic.LogUserOperation(isNew ? UserOperation.AddsureREC : UserOperation.EditsureREC, nxr.name);
                    m_nxrUpdateManager.StartUpdateNXR(nxr, false);
                }
            }
            AsyncLogWriter.logMessage(this, "Save sureREC " + nxr.name + ", login=" + loginResultObj.LoginResultType + ", saved=" + isSaved);
            if (OnNXRSavedEvent != null)
            {
                OnNXRSavedEvent(nxr, isSaved, loginResultObj.LoginResultType);
            }
        }
    }
}
