/*
 * Lets the user view, add and remove feature and video-analytics licenses from a tabbed dialog.
 * When the form is shown, it disables itself and posts LoadLicenseSettings. That method queries
 * one LicenseManager for each license type in turn, fills the count and trial labels, enables or
 * disables the buttons, and then re-enables the form. Every register button goes through
 * AddLicense, which checks m_isAllowEdit and Windows administrator rights and then calls
 * ShowRegistrationForm in a loop, stepping m_regState through the dialog sequence until it reaches
 * Exit. Unregister buttons ask for confirmation, remove the license and raise the flag that
 * callers read through IsRestartRequired.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using LangTranslationLib;
using GarraRexControlGlobal;
using AxLanveLix;
using Microsoft.Win32;


using com.garrarex.AnalyticMod;
using VV.VideoAnalytics;

namespace VV
{
	/// <summary>
	/// License Registration Form
	/// </summary>
	public partial class LicenseListForm : Form
	{
		/// <summary>
		/// Steps of the registration dialog sequence. ShowRegistrationForm moves m_regState between
		/// them, and AddLicense keeps calling it until the state is Exit, then resets the state to
		/// None.
		/// </summary>
		private enum RegState
		{
			None,
			/// <summary>
			/// Shows RegistrationSelectionForm, which picks online or offline registration and
			/// whether an unregistration code is needed.
			/// </summary>
			Selection,
			/// <summary>
			/// Online path only. OK moves on, Cancel exits, and No sends the sequence back to
			/// Selection.
			/// </summary>
			UserLogin,
			UserRegistration,
			/// <summary>
			/// Offline selection leads here directly; online selection reaches it after a
			/// successful login when no unregistration code was asked for.
			/// </summary>
			LicenseRegistration,
			/// <summary>
			/// Reached only from UserLogin when the selection form reported IsNeedUnregCode. It
			/// shows a LicenseForm switched into reregistration mode.
			/// </summary>
			Reregistration,
			/// <summary>
			/// The only state that ends the loop in AddLicense: set on any Cancel and after a
			/// successful registration.
			/// </summary>
			Exit
		}

		/// <summary>
		/// Remembers the last online or offline choice between AddLicense runs. It is passed back
		/// to RegistrationSelectionForm as the starting choice and decides the LicenseForm size.
		/// </summary>
		private bool m_isOnlineReg = true;

		/// <summary>
		/// One registration control shared by the selection, login and license dialogs for every
		/// registration attempt made from this form.
		/// </summary>
		private OnlineSoftRegCtrl m_onlineSoftRegClass = new OnlineSoftRegCtrl();
		/// <summary>
		/// When one of these four flags is true, its demo section is checked, and its demo button
		/// left enabled, even after paid licenses exist. All four are false here, so paid licenses
		/// always hide the demo path.
		/// </summary>
		private bool m_allowDemoPeopleCountingGUIForDebug = false;
		private bool m_allowDemoIntrusionGUIForDebug = false;
		private bool m_allowDemoLoiteringGUIForDebug = false;
		private bool m_allowDemoUnattendedObjGUIForDebug = false;
		/// <summary>
		/// Allowed site count, stored as registered 4-site packs times 4; 3 packs gives 12. Adding
		/// packs is disabled at 64, which is 16 packs.
		/// </summary>
		private int m_numOfRegOnvif4Site = 0;

		/// <summary>
		/// Remaining trial days read from the demo license. It is only refreshed when no 4-site
		/// pack is registered.
		/// </summary>
		private int m_onvifSiteDemoExpiryDateRemaining = 0;
		/// <summary>
		/// Set to true only when no pack is registered and the demo license is neither registered
		/// nor reported damaged. It stays true even when the remaining days reach 0.
		/// btnOnvifSiteLicense4_Click uses it to go straight to AddLicense.
		/// </summary>
		private bool m_onvifSiteDemoLicenseIsValid = false;

		/// <summary>
		/// The 1Cam fields hold the license count, which equals the camera count. The 4Cams fields
		/// hold cameras, that is registered packs times 4.
		/// </summary>
		private int m_numOfRegPeopleCounting1Cam = 0;
		private int m_numOfRegPeopleCounting4Cams = 0;
		private int m_numOfRegIntrusion1Cam = 0;
		private int m_numOfRegIntrusion4Cams = 0;
		private int m_numOfRegLoitering1Cam = 0;
		private int m_numOfRegLoitering4Cams = 0;
		private int m_numOfRegUnattendedObj1Cam = 0;
		private int m_numOfRegUnattendedObj4Cams = 0;

		/// <summary>
		/// Current step of the registration sequence. It is None between runs so that the next run
		/// starts at Selection.
		/// </summary>
		private RegState m_regState = RegState.None;
		/// <summary>
		/// Copied from RegistrationSelectionForm.IsNeedUnregCode. After a successful login it
		/// routes to Reregistration instead of LicenseRegistration.
		/// </summary>
		private bool m_isNeedUnregCode = false;
		/// <summary>
		/// Set after a successful registration and never cleared in this class. Later
		/// LoadLicenseSettings calls therefore keep unregSiteMapBtn, btnUnregSiteCheck,
		/// btnUnregOnvifSiteLicense4 and the site count label hidden for as long as this form
		/// instance lives.
		/// </summary>
		private bool m_isJustRegisteredLicense = false;

		// Onvif license register
		private AxGarraRexOnvif m_garraRexOnvifSdk = null;
		private TalneRo.TalneRo m_talneRo;
		private bool m_isSureSightBusinessActivated = false;
		private bool m_isSiteMapActivated = false;
		/// <summary>
		/// Gate for every register and unregister action, set through SetAllowEdit. While it is
		/// false, each action only shows the administrator-rights error.
		/// </summary>
		private bool m_isAllowEdit = false;
		private bool m_isSiteCHECKActivated = false;
        /// <summary>
        /// Raised by each successful register or unregister action and cleared in
        /// LicenseListForm_Shown. Its value is exposed through IsRestartRequired.
        /// </summary>
        private bool m_isRestartRequired = false;
        /// <summary>
        /// Supplies the demo-period lookups in LoadLicenseSettings and is handed to every
        /// LicenseForm. It is null until SetVideoAnalyticsManager is called.
        /// </summary>
        private VideoAnalyticsManager m_videoAnalyticsManager = null;

		/// <summary>
		/// Constructer
		/// </summary>
		public LicenseListForm()
		{
			// The controls must exist before the translation pass walks this.Controls.
			InitializeComponent();
			this.Text = LangTranslator.Translate(this.Text);
			// Gives the designer texts a first translation; LoadLicenseSettings later overwrites
			// many of them with freshly translated strings.
			LangTranslator.TranslateAllControls(this.Controls);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Adds the Win32 WS_EX_COMPOSITED extended style, so Windows paints the form and
				// all its children double-buffered. This avoids flicker when many labels and
				// buttons change at once.
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}

		/// <summary>
		/// Setting on vif SDK, it should be passed in from MainForm
		/// Check on conditions before you SetOnvifSDK is called.
		/// Condition 1: Windows 7 or above are needed for registering other site license
		/// Condition 2: You must have K-Lite codecs basic installed before registering other site license!
		/// </summary>
		/// <param name="garraRexOnvifSdk">garraRexOnvifSdk</param>
		public void SetOnvifSDK(AxGarraRexOnvif garraRexOnvifSdk)
		{
			// The wrapper is built only on the first call. Later calls replace m_garraRexOnvifSdk
			// but keep the wrapper made from the first SDK.
			m_garraRexOnvifSdk = garraRexOnvifSdk;
			if (m_talneRo == null)
				m_talneRo = new TalneRo.TalneRo(m_garraRexOnvifSdk);
		}

        public bool IsRestartRequired
        {
            get {
                return this.m_isRestartRequired;
            }
        }

		/// <summary>
		/// Must be called with true before user actions to allow any registration or
		/// unregistration, since the field defaults to false.
		/// </summary>
		public void SetAllowEdit(bool allow)
		{
			m_isAllowEdit = allow;
		}

		//https://stackoverflow.com/questions/133576/how-do-i-restart-an-elevated-process-in-windows-vista
		internal static void RestartElevated()
        {
			// Launches a new copy of this executable through the shell with the runas verb, which
			// makes Windows show its elevation prompt. The current process keeps running.
			System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
			psi.UseShellExecute = true;
			psi.WorkingDirectory = Environment.CurrentDirectory;
			psi.FileName = Application.ExecutablePath;
			// The runas verb only takes effect because UseShellExecute is true.
			psi.Verb = "runas";

			try
			{
				// Failures, including the user declining the prompt, are swallowed, so callers get
				// no signal about whether the elevated copy started.
				Process.Start(psi);
			}
			catch { }
		}

		private bool IsUACEnabled()
		{
			try
			{
				if (Environment.OSVersion.Version.Major > 5)
				{
					using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System", false))
					{
						if (key != null)
						{
							if (Convert.ToInt32(key.GetValue("EnableLUA", 0)) == 1)
							{
								return true;
							}
						}
					}
				}
			}
			catch { }

			return false;
		}

		/// <summary>
		/// Add sureSIGHT Lite register license
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void licenseSureSightBusinessBtn_Click(object sender, EventArgs e)
		{
			// Starts the registration sequence for the SureSightLite license type.
			AddLicense(LicenseManager.LicenseType.SureSightLite);
		}

		private void licenseAddSiteMapFunctionBtn_Click(object sender, EventArgs e)
		{
			AddLicense(LicenseManager.LicenseType.SiteMap);
		}

		private void LicenseListForm_Shown(object sender, EventArgs e)
		{
            // Reset on every showing, so a reused form instance reports only actions taken during
            // this showing.
            this.m_isRestartRequired = false;

			// Builds the text from a translated prefix plus the model suffix. The whole row stays
			// hidden unless the model is Business or Professional.
			licenseSureSightBusinessBtn.Text = LangTranslationLib.LangTranslator.Translate("Click to register") + " " + "sureSIGHT " + GarraRexControlGlobal.Global.SOFTWARE_SUB_NAME;
			if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Business || Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
			{
				sureSightBusinessPictureBox.Visible = true;
				licenseSureSightBusinessBtn.Visible = true;
				sureSightBusinessExpiryDayLbl.Visible = true;
				unregSureSIGHTBusinessBtn.Visible = true;
			}

			// The form stays disabled while licenses load. BeginInvoke queues LoadLicenseSettings
			// so that it runs after Shown returns and the dialog has appeared. LoadLicenseSettings
			// re-enables the form as its last step.
			this.Enabled = false;
			this.BeginInvoke(new MethodInvoker(LoadLicenseSettings));
		}

		/// <summary>
		/// Rewrites every label and button state from the stored licenses, switching the one
		/// LicenseManager's type before each query. It runs on Shown and again after each
		/// successful registration. Unregister buttons are set in both branches, but the
		/// register-count buttons are only ever disabled here. Once a cap is reached they therefore
		/// stay disabled until the form is opened again.
		/// </summary>
		private void LoadLicenseSettings()
		{
			// siteMAP register label
			LicenseManager licenseManager = new LicenseManager(Application.StartupPath);

			licenseManager.SetShowDebug(true);
			licenseManager.SetLicenseType(LicenseManager.LicenseType.SiteMap);
			// A registered SiteMap license disables its register button and clears the trial
			// label. An unregistered one shows the remaining trial days.
			m_isSiteMapActivated = licenseManager.IsRegistered();
			if (m_isSiteMapActivated)
			{
				licenseAddSiteMapFunctionBtn.Text = LangTranslationLib.LangTranslator.Translate("siteMAP function is registered");
				licenseAddSiteMapFunctionBtn.Enabled = false;
				siteMapExpiryDayLbl.Text = "";
                // After a registration in this form session the unregister button stays hidden, so
                // a just-added license cannot be removed before the restart.
                if (!m_isJustRegisteredLicense)
                {
                    unregSiteMapBtn.Visible = true;
                }
                else
                {
                    unregSiteMapBtn.Visible = false;
                }
			}
			else
			{
                // A remaining count of 0 shows Expired; any other value, for example 12, shows "12
                // day(s) trial left".
                if (licenseManager.GetExpiryDateRemaining() == 0)
                {
                    siteMapExpiryDayLbl.Text = LangTranslationLib.LangTranslator.Translate("Expired");
                }
                else
                {
                    siteMapExpiryDayLbl.Text = licenseManager.GetExpiryDateRemaining().ToString() + " " + LangTranslationLib.LangTranslator.Translate("day(s) trial left");
                }

				licenseAddSiteMapFunctionBtn.Text = LangTranslationLib.LangTranslator.Translate("Click to register siteMAP function");
				licenseAddSiteMapFunctionBtn.Enabled = true;
				unregSiteMapBtn.Visible = false;
			}

			// Camera total for the current analytic. It also drives the demo check below, and each
			// later section keeps its own total in all1, all2 and all3.
			int all = 0;

			// People counting 1ch register label
			licenseManager.SetLicenseType(LicenseManager.LicenseType.PeopleCounting1Cam);
			int registeredNum = licenseManager.GetNumOfRegisteredLicense();

			m_numOfRegPeopleCounting1Cam = registeredNum;
			if (m_numOfRegPeopleCounting1Cam > 0)
			{
				btnUnRegisterPC1Cam.Enabled = true;
			}
			else
			{
				btnUnRegisterPC1Cam.Enabled = false;
			}
			lblAddedPC1Cam.Text = LangTranslationLib.LangTranslator.Translate("Registered") + ":" + m_numOfRegPeopleCounting1Cam.ToString();

			// People counting 4ch register label
			licenseManager.SetLicenseType(LicenseManager.LicenseType.PeopleCounting4Cams);
			registeredNum = licenseManager.GetNumOfRegisteredLicense();

			// Converts packs to cameras: 2 packs become 8. The label below still shows the pack
			// count, registeredNum.
			m_numOfRegPeopleCounting4Cams = registeredNum * 4;
			if (m_numOfRegPeopleCounting4Cams > 0)
			{
				btnUnRegisterPC4Cam.Enabled = true;
			}
			else
			{
				btnUnRegisterPC4Cam.Enabled = false;
			}
			lblAddedPC4Cam.Text = LangTranslationLib.LangTranslator.Translate("Registered") + ":" + registeredNum.ToString();

			all = m_numOfRegPeopleCounting1Cam + m_numOfRegPeopleCounting4Cams;
			// Per-analytic caps are 16 cameras or 8 licenses of either size. With 3 single
			// licenses and 2 packs, cameras are 3 + 8 = 11 and licenses are 5, so both buttons
			// keep their state. With 6 singles and 2 packs, cameras are 14 but licenses reach 8,
			// so both buttons are disabled.
			if (all >= 16 || (m_numOfRegPeopleCounting1Cam + registeredNum) >= 8)
			{
				btnRegisterPC1Cam.Enabled = false;
				btnRegisterPC4Cam.Enabled = false;
			}
			// ------------------------------------------


			// Demo PC
			if (all == 0 || m_allowDemoPeopleCountingGUIForDebug)
			{
				// Reached only when this analytic has no paid camera license, or when its debug
				// flag is set.
				licenseManager.SetLicenseType(LicenseManager.LicenseType.PeopleCountingDemo);
				// If the demo license is not registered, nothing in this block changes, so the
				// demo button keeps its designer state, which is enabled.
				if (licenseManager.IsRegistered())
				{
					// The starting value is a placeholder; GetLicenseDemoPeriod writes the expiry
					// through the ref argument when it returns true.
					DateTime expiredDate = DateTime.Now;
					// If the period can be read, the expiry is shown and the demo button is
					// disabled whether the demo has expired or not. If it cannot be read, the
					// button is enabled so that a demo code can be entered.
					if (m_videoAnalyticsManager.GetLicenseDemoPeriod(ref expiredDate, SiteSettingItem.kCountingId) == true)
					{
						lblUdpPeopleCountingDemoExpiredDate.Text = expiredDate.ToString("dd/MM/yyyy HH:mm:ss");
						if (m_videoAnalyticsManager.IsLicenseDemoExpired(expiredDate) == true)
						{
							lblUdpPeopleCountingDemoExpiredDate.Text += LangTranslationLib.LangTranslator.Translate("Expired");
						}
						else
						{
							all = 1;
						}

						if (m_allowDemoPeopleCountingGUIForDebug == false)
						{
							btnRegisterUdpPeopleCountingDemoCode.Enabled = false;
						}
					}
					else
					{
						btnRegisterUdpPeopleCountingDemoCode.Enabled = true;
					}
				}
			}
			else
			{
				// Paid licenses exist for this analytic, so demo entry is blocked unless the debug
				// flag is set, and the label is reset.
				if (m_allowDemoPeopleCountingGUIForDebug == false)
				{
					btnRegisterUdpPeopleCountingDemoCode.Enabled = false;
				}
				lblUdpPeopleCountingDemoExpiredDate.Text = "-";
			}
			// ------------------------------------------


			// Video Analytic count 1 cam
			int all1 = 0;
			// Repeats the counting, cap and demo steps of the people-counting section, using the
			// intrusion license types and SiteSettingItem.kIntrusionId.
			licenseManager.SetLicenseType(LicenseManager.LicenseType.Intrusion1Cam);
			registeredNum = licenseManager.GetNumOfRegisteredLicense();

			m_numOfRegIntrusion1Cam = registeredNum;
			if (m_numOfRegIntrusion1Cam > 0)
			{
				btnUnRegisterIntrusion1Cam.Enabled = true;
			}
			else
			{
				btnUnRegisterIntrusion1Cam.Enabled = false;
			}
			lblAddedIntrusion1Cam.Text = LangTranslationLib.LangTranslator.Translate("Registered") + ":" + m_numOfRegIntrusion1Cam.ToString();

			// Video Analytic count 4 cam
			licenseManager.SetLicenseType(LicenseManager.LicenseType.Intrusion4Cams);
			registeredNum = licenseManager.GetNumOfRegisteredLicense();

			m_numOfRegIntrusion4Cams = registeredNum * 4;
			if (m_numOfRegIntrusion4Cams > 0)
			{
				btnUnRegisterIntrusion4Cam.Enabled = true;
			}
			else
			{
				btnUnRegisterIntrusion4Cam.Enabled = false;
			}
			lblAddedIntrusion4Cam.Text = LangTranslationLib.LangTranslator.Translate("Registered") + ":" + registeredNum.ToString();

			all1 = m_numOfRegIntrusion1Cam + m_numOfRegIntrusion4Cams;
			// Same cap as above: 16 cameras, or 8 single and pack licenses combined.
			if (all1 >= 16 || (m_numOfRegIntrusion1Cam + registeredNum) >= 8)
			{
				btnRegisterIntrusion1Cam.Enabled = false;
				btnRegisterIntrusion4Cam.Enabled = false;
			}
			// ------------------------------------------

			// Demo Intrusion
			if (all1 == 0 || m_allowDemoIntrusionGUIForDebug == true)
			{
				// Demo check for intrusion, reached only while no intrusion camera license exists
				// or the debug flag is set.
				licenseManager.SetLicenseType(LicenseManager.LicenseType.IntrusionDemo);
				if (licenseManager.IsRegistered())
				{
					DateTime expiredDate = DateTime.Now;
					if (m_videoAnalyticsManager.GetLicenseDemoPeriod(ref expiredDate, SiteSettingItem.kIntrusionId) == true)
					{
						lblUdpIntrusionDemoExpiredDate.Text = expiredDate.ToString("dd/MM/yyyy HH:mm:ss");
						if (m_videoAnalyticsManager.IsLicenseDemoExpired(expiredDate) == true)
						{
							lblUdpIntrusionDemoExpiredDate.Text += LangTranslationLib.LangTranslator.Translate("Expired");
						}
						else
						{
							all1 = 1;
						}

						if (m_allowDemoIntrusionGUIForDebug == false)
						{
							btnRegisterUdpIntrusionDemoCode.Enabled = false;
						}
					}
					else
					{
						btnRegisterUdpIntrusionDemoCode.Enabled = true;
					}
				}
			}
			else
			{
				if (m_allowDemoIntrusionGUIForDebug == false)
				{
					btnRegisterUdpIntrusionDemoCode.Enabled = false;
				}
				lblUdpIntrusionDemoExpiredDate.Text = "-";
			}
			// ------------------------------------------


			// Video Analytic count 1 cam
			int all2 = 0;
			// Same steps again for the loitering license types, with SiteSettingItem.kLoiteringId
			// for the demo period.
			licenseManager.SetLicenseType(LicenseManager.LicenseType.Loitering1Cam);
			registeredNum = licenseManager.GetNumOfRegisteredLicense();

			m_numOfRegLoitering1Cam = registeredNum;
			if (m_numOfRegLoitering1Cam > 0)
			{
				btnUnRegisterLoitering1Cam.Enabled = true;
			}
			else
			{
				btnUnRegisterLoitering1Cam.Enabled = false;
			}
			lblAddedLoitering1Cam.Text = LangTranslationLib.LangTranslator.Translate("Registered") + ":" + m_numOfRegLoitering1Cam.ToString();

			// Video Analytic count 4 cam
			licenseManager.SetLicenseType(LicenseManager.LicenseType.Loitering4Cams);
			registeredNum = licenseManager.GetNumOfRegisteredLicense();

			m_numOfRegLoitering4Cams = registeredNum * 4;
			if (m_numOfRegLoitering4Cams > 0)
			{
				btnUnRegisterLoitering4Cam.Enabled = true;
			}
			else
			{
				btnUnRegisterLoitering4Cam.Enabled = false;
			}
			lblAddedLoitering4Cam.Text = LangTranslationLib.LangTranslator.Translate("Registered") + ":" + registeredNum.ToString();

			all2 = m_numOfRegLoitering1Cam + m_numOfRegLoitering4Cams;
			// Same 16-camera / 8-license cap applied to loitering.
			if (all2 >= 16 || (m_numOfRegLoitering1Cam + registeredNum) >= 8)
			{
				btnRegisterLoitering1Cam.Enabled = false;
				btnRegisterLoitering4Cam.Enabled = false;
			}
			// ------------------------------------------

			// Demo Loitering
			if (all2 == 0 || m_allowDemoLoiteringGUIForDebug == true)
			{
				licenseManager.SetLicenseType(LicenseManager.LicenseType.LoiteringDemo);
				if (licenseManager.IsRegistered())
				{
					DateTime expiredDate = DateTime.Now;
					if (m_videoAnalyticsManager.GetLicenseDemoPeriod(ref expiredDate, SiteSettingItem.kLoiteringId) == true)
					{
						lblUdpLoiteringDemoExpiredDate.Text = expiredDate.ToString("dd/MM/yyyy HH:mm:ss");
						if (m_videoAnalyticsManager.IsLicenseDemoExpired(expiredDate) == true)
						{
							lblUdpLoiteringDemoExpiredDate.Text += LangTranslationLib.LangTranslator.Translate("Expired");
						}
						else
						{
							all2 = 1;
						}

						if (m_allowDemoLoiteringGUIForDebug == false)
						{
							btnRegisterUdpLoiteringDemoCode.Enabled = false;
						}
					}
					else
					{
						btnRegisterUdpLoiteringDemoCode.Enabled = true;
					}
				}
			}
			else
			{
				if (m_allowDemoLoiteringGUIForDebug == false)
				{
					btnRegisterUdpLoiteringDemoCode.Enabled = false;
				}
				lblUdpLoiteringDemoExpiredDate.Text = "-";
			}
			// ------------------------------------------

			// Video Analytic count 1 cam
			int all3 = 0;
			// Same steps again for the unattended-object license types. The demo lookup uses
			// SiteSettingItem.kUnattendedObjId.
			licenseManager.SetLicenseType(LicenseManager.LicenseType.UnattendedObj1Cam);
			registeredNum = licenseManager.GetNumOfRegisteredLicense();

			m_numOfRegUnattendedObj1Cam = registeredNum;
			if (m_numOfRegUnattendedObj1Cam > 0)
			{
				btnUnRegisterUnattendedObj1Cam.Enabled = true;
			}
			else
			{
				btnUnRegisterUnattendedObj1Cam.Enabled = false;
			}
			lblAddedUnattendedObj1Cam.Text = LangTranslationLib.LangTranslator.Translate("Registered") + ":" + m_numOfRegUnattendedObj1Cam.ToString();

			// Video Analytic count 4 cam
			licenseManager.SetLicenseType(LicenseManager.LicenseType.UnattendedObj4Cam);
			registeredNum = licenseManager.GetNumOfRegisteredLicense();

			m_numOfRegUnattendedObj4Cams = registeredNum * 4;
			if (m_numOfRegUnattendedObj4Cams > 0)
			{
				btnUnRegisterUnattendedObj4Cam.Enabled = true;
			}
			else
			{
				btnUnRegisterUnattendedObj4Cam.Enabled = false;
			}
			lblAddedUnattendedObj4Cam.Text = LangTranslationLib.LangTranslator.Translate("Registered") + ":" + registeredNum.ToString();

			all3 = m_numOfRegUnattendedObj1Cam + m_numOfRegUnattendedObj4Cams;
			// Same 16-camera / 8-license cap applied to unattended objects.
			if (all3 >= 16 || (m_numOfRegUnattendedObj1Cam + registeredNum) >= 8)
			{
				btnRegisterUnattendedObj1Cam.Enabled = false;
				btnRegisterUnattendedObj4Cam.Enabled = false;
			}
			// ------------------------------------------
			// Demo UnattendedObj
			if (all3 == 0 || m_allowDemoUnattendedObjGUIForDebug == true)
			{
				licenseManager.SetLicenseType(LicenseManager.LicenseType.UnattendedObjDemo);
				if (licenseManager.IsRegistered())
				{
					DateTime expiredDate = DateTime.Now;
					if (m_videoAnalyticsManager.GetLicenseDemoPeriod(ref expiredDate, SiteSettingItem.kUnattendedObjId) == true)
					{
						lblUdpUnattendedObjDemoExpiredDate.Text = expiredDate.ToString("dd/MM/yyyy HH:mm:ss");
						if (m_videoAnalyticsManager.IsLicenseDemoExpired(expiredDate) == true)
						{
							lblUdpUnattendedObjDemoExpiredDate.Text += LangTranslationLib.LangTranslator.Translate("Expired");
						}
						else
						{
							all3 = 1;
						}

						if (m_allowDemoUnattendedObjGUIForDebug == false)
						{
							btnRegisterUdpUnattendedObjDemoCode.Enabled = false;
						}
					}
					else
					{
						btnRegisterUdpUnattendedObjDemoCode.Enabled = true;
					}
				}
			}
			else
			{
				if (m_allowDemoUnattendedObjGUIForDebug == false)
				{
					btnRegisterUdpUnattendedObjDemoCode.Enabled = false;
				}
				lblUdpUnattendedObjDemoExpiredDate.Text = "-";
			}
			// ------------------------------------------


			// Onvif 4 site register label
			licenseManager.SetLicenseType(LicenseManager.LicenseType.SureSightOnvif4Site);
			// Site count is packs times 4, so 5 registered packs allow 20 sites.
			m_numOfRegOnvif4Site = licenseManager.GetNumOfRegisteredLicense() * 4;


			if (m_numOfRegOnvif4Site > 0)
			{
				lblOnvifSiteExpiryDateInfo.Visible = false;
			}
			else
			{
				// Without any pack, the trial label is shown and the demo license decides whether
				// a trial can still be offered.
				lblOnvifSiteExpiryDateInfo.Visible = true;
				licenseManager.SetLicenseType(LicenseManager.LicenseType.SureSightOnvifDemo);
				// A demo that is already registered, or whose registration date
				// CheckIsLicenseRegDateDemaged reports as damaged, gives no trial. The label is
				// left blank and m_onvifSiteDemoLicenseIsValid is cleared.
				if (licenseManager.CheckIsLicenseRegDateDemaged() == true || licenseManager.IsRegistered() == true)
				{
					m_onvifSiteDemoExpiryDateRemaining = 0;
					m_onvifSiteDemoLicenseIsValid = false;
					lblOnvifSiteExpiryDateInfo.Text = "";
				}
				else
				{
					m_onvifSiteDemoLicenseIsValid = true;
					m_onvifSiteDemoExpiryDateRemaining = licenseManager.GetExpiryDateRemaining();
					// A value of 0 reads as Expired, but m_onvifSiteDemoLicenseIsValid has already
					// been set to true above.
					if (m_onvifSiteDemoExpiryDateRemaining > 0)
					{
						lblOnvifSiteExpiryDateInfo.Text = m_onvifSiteDemoExpiryDateRemaining.ToString() + " " + LangTranslationLib.LangTranslator.Translate("day(s) trial left");
					}
					else
					{
						lblOnvifSiteExpiryDateInfo.Text = LangTranslationLib.LangTranslator.Translate("Expired");
					}
				}
			}


			lblAddedNoOfOnvifSiteLicense4.Text = m_numOfRegOnvif4Site.ToString() + " " + LangTranslationLib.LangTranslator.Translate("ONVIF sites are allowed.");
			// At 64 sites no further pack may be added. With 1 to 60 sites, adding stays enabled.
			// In both cases the count and unregister button are shown unless a license was
			// registered in this session.
			if (m_numOfRegOnvif4Site >= 64)
			{
				btnOnvifSiteLicense4.Enabled = false;
                if (!m_isJustRegisteredLicense)
                {
                    btnUnregOnvifSiteLicense4.Visible = true;
                    lblAddedNoOfOnvifSiteLicense4.Visible = true;
                }
                else
                {
                    btnUnregOnvifSiteLicense4.Visible = false;
                    lblAddedNoOfOnvifSiteLicense4.Visible = false;
                }
			}
			else if (m_numOfRegOnvif4Site > 0)
			{
				btnOnvifSiteLicense4.Enabled = true;
                if (!m_isJustRegisteredLicense)
                {
                    btnUnregOnvifSiteLicense4.Visible = true;
                    lblAddedNoOfOnvifSiteLicense4.Visible = true;
                }
                else
                {
                    btnUnregOnvifSiteLicense4.Visible = false;
                    lblAddedNoOfOnvifSiteLicense4.Visible = false;
                }
			}
			else
			{
				// No packs: the add button is enabled and there is nothing to unregister or count.
				btnOnvifSiteLicense4.Enabled = true;
				btnUnregOnvifSiteLicense4.Visible = false;
				lblAddedNoOfOnvifSiteLicense4.Visible = false;
			}
			// --------------------------

			// siteCHECK register label
			licenseManager.SetLicenseType(LicenseManager.LicenseType.SiteCheck);
			// Same registered or trial handling as the SiteMap block at the top, applied to the
			// SiteCheck license type.
			m_isSiteCHECKActivated = licenseManager.IsRegistered();
			if (m_isSiteCHECKActivated)
			{
				btnRegSiteCheck.Text = LangTranslationLib.LangTranslator.Translate("siteCHECK function is registered");
				btnRegSiteCheck.Enabled = false;
				lblSiteCheckTrialInfo.Text = "";
                if (!m_isJustRegisteredLicense)
                {
				    btnUnregSiteCheck.Visible = true;
                }
                else
                {
                    btnUnregSiteCheck.Visible = false;
                }
			}
			else
			{
                if (licenseManager.GetExpiryDateRemaining() == 0)
                {
                    lblSiteCheckTrialInfo.Text = LangTranslationLib.LangTranslator.Translate("Expired");
                }
                else
                {
                    lblSiteCheckTrialInfo.Text = licenseManager.GetExpiryDateRemaining().ToString() + " " + LangTranslationLib.LangTranslator.Translate("day(s) trial left");
                }

				btnRegSiteCheck.Text = LangTranslationLib.LangTranslator.Translate("Click to register siteCHECK function");
				btnRegSiteCheck.Enabled = true;
				btnUnregSiteCheck.Visible = false;
			}
			// ------------------------------------------

			this.Enabled = true;
		}

		private void unregBtn_Click(object sender, EventArgs e)
		{
			LicenseManager licenseManager = new LicenseManager(Application.StartupPath);

			licenseManager.SetShowDebug(true);
			licenseManager.UnregisterAllLicense(true);
		}

		private void unregSiteMapBtn_Click(object sender, EventArgs e)
		{
            // Shared pattern of the single-feature unregister buttons: refuse without edit rights,
            // ask for confirmation, and remove the license only if it is still registered. After
            // that the button is disabled and a restart is flagged. Labels are not reloaded, so
            // they show the old state until the form is opened again.
            if (!m_isAllowEdit)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

			if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to unregister siteMAP function?"), LangTranslationLib.LangTranslator.Translate("Unregistration"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				LicenseManager licenseManager = new LicenseManager(Application.StartupPath);

				licenseManager.SetShowDebug(true);
				licenseManager.SetLicenseType(LicenseManager.LicenseType.SiteMap);
				if (licenseManager.IsRegistered())
				{
					licenseManager.UnregisterALicense(true);
					// Blocks the UI thread for just over one second before the button is disabled.
					Thread.Sleep(1010);
 					unregSiteMapBtn.Enabled = false;
                    this.m_isRestartRequired = true;
				}
			}
		}

		/// <summary>
		/// Same steps as unregSiteMapBtn_Click, applied to the SureSightLite license type with the
		/// model suffix in the prompt.
		/// </summary>
		private void unregSureSIGHTBusinessBtn_Click(object sender, EventArgs e)
		{
            if (!m_isAllowEdit)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

			if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to unregister") + " sureSIGHT " + GarraRexControlGlobal.Global.SOFTWARE_SUB_NAME + " ?", LangTranslationLib.LangTranslator.Translate("Unregistration"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				LicenseManager licenseManager = new LicenseManager(Application.StartupPath);

				licenseManager.SetShowDebug(true);
				licenseManager.SetLicenseType(LicenseManager.LicenseType.SureSightLite);
				if (licenseManager.IsRegistered())
				{
					licenseManager.UnregisterALicense(true);
					Thread.Sleep(1010);
					unregSureSIGHTBusinessBtn.Enabled = false;
                    this.m_isRestartRequired = true;
				}
			}
		}


		/// <summary>
		/// Shows the dialog for the current m_regState and advances the state. The checks are
		/// consecutive ifs rather than else-ifs, so one call can pass through several steps. For
		/// example, choosing offline at Selection falls straight into LicenseRegistration in the
		/// same call. A dialog result other than OK or Cancel (or No at login) leaves the state
		/// unchanged, so AddLicense shows that dialog again.
		/// </summary>
		private void ShowRegistrationForm(LicenseManager.LicenseType licenseType)
		{
			// A fresh run begins with the online/offline selection.
			if (m_regState == RegState.None)
			{
				m_regState = RegState.Selection;
			}

            if (m_regState == RegState.Selection)
            {
				using (RegistrationSelectionForm registrationSelectionForm = new RegistrationSelectionForm(m_onlineSoftRegClass, licenseType, m_isOnlineReg))
				{
					if (registrationSelectionForm.ShowDialog() == DialogResult.OK)
					{
						// Both choices are kept in fields because they steer the later steps and
						// the next run.
						m_isOnlineReg = registrationSelectionForm.IsOnlineReg;
						m_isNeedUnregCode = registrationSelectionForm.IsNeedUnregCode;
						if (m_isOnlineReg == true)
						{
							m_regState = RegState.UserLogin;
						}
						else
						{
							m_regState = RegState.LicenseRegistration;
						}
					}
					else if (registrationSelectionForm.DialogResult == DialogResult.Cancel)
					{
						m_regState = RegState.Exit;
					}
				}
			}

			// Login OK moves to Reregistration if an unregistration code was requested, otherwise
			// to LicenseRegistration. No returns to Selection on the next loop pass.
			if (m_regState == RegState.UserLogin)
			{
				using (CustomerLoginForm customerLoginForm = new CustomerLoginForm(m_onlineSoftRegClass, licenseType))
				{
					if (customerLoginForm.ShowDialog() == DialogResult.OK)
					{
						if (m_isNeedUnregCode == true)
						{
							m_regState = RegState.Reregistration;
						}
						else
						{
							m_regState = RegState.LicenseRegistration;
						}
					}
					else if (customerLoginForm.DialogResult == DialogResult.Cancel)
					{
						m_regState = RegState.Exit;
					}
					else if (customerLoginForm.DialogResult == DialogResult.No)
					{
						m_regState = RegState.Selection;
					}
				}
			}

			if (m_regState == RegState.LicenseRegistration)
			{
				using (LicenseForm registerForm = new LicenseForm(licenseType, m_onlineSoftRegClass, m_isOnlineReg))
				{
					// The license dialog gets the same analytics manager this form uses for the
					// demo lookups.
					registerForm.SetVideoAnalyticsManager(m_videoAnalyticsManager);
					if (m_isOnlineReg == true)
					{
						// Online registration uses a fixed 530×300 dialog. Offline registration
						// keeps the LicenseForm's own size.
						Size s = new Size(530, 300);
						registerForm.Size = s;
					}

					// On success every license state is reloaded at once and a restart is flagged.
					// The just-registered flag is set first so that this reload already hides the
					// unregister buttons.
					if (registerForm.ShowDialog() == DialogResult.OK)
					{
                        this.m_isJustRegisteredLicense = true;
                        this.m_isRestartRequired = true;
						LoadLicenseSettings();
						m_regState = RegState.Exit;
					}
					else if (registerForm.DialogResult == DialogResult.Cancel)
					{
						m_regState = RegState.Exit;
					}
				}
			}

			// It can not directly be changed from LicenseRegistration to Reregistration
			// due to Onlie LicenseRegistration is CustomerAction type
			if (m_regState == RegState.Reregistration)
			{
				// Same as the LicenseRegistration step, except that SetupReregistrationForm
				// switches the dialog into reregistration mode before it is shown.
				using (LicenseForm registerForm = new LicenseForm(licenseType, m_onlineSoftRegClass, m_isOnlineReg))
				{
					registerForm.SetVideoAnalyticsManager(m_videoAnalyticsManager);
					registerForm.SetupReregistrationForm();
					if (m_isOnlineReg == true)
					{
						Size s = new Size(530, 300);
						registerForm.Size = s;
					}
					if (registerForm.ShowDialog() == DialogResult.OK)
					{
                        this.m_isJustRegisteredLicense = true;
                        this.m_isRestartRequired = true;
						LoadLicenseSettings();
						m_regState = RegState.Exit;
					}
					else if (registerForm.DialogResult == DialogResult.Cancel)
					{
						m_regState = RegState.Exit;
					}
				}
			}
		}

		/// <summary>
		/// Entry point for every register button. Without edit rights it only shows the error.
		/// Without Windows administrator rights it offers to restart elevated, first recording the
		/// License type through RestartAdminManager. With both, it runs the registration sequence.
		/// </summary>
		private void AddLicense(LicenseManager.LicenseType licenseType)
		{
            if (this.m_isAllowEdit)
            {
				if (EnvironmentManager.GetIsAdmin() == false)
				{
					if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Do you want to run as the windows admin now? (Restart sureSIGHT is required)"),
										LangTranslationLib.LangTranslator.Translate("Error"),
										MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						RestartAdminManager.SaveRestartType(RestartAdminManager.Types.License);
						RestartElevated();
					}
				}
				else
				{
					// The loop ends only when some step sets Exit, which happens on a Cancel or
					// after a successful registration.
					while (m_regState != RegState.Exit)
					{
						ShowRegistrationForm(licenseType);
					}
					// Without this reset the next AddLicense call would skip the loop entirely,
					// because the state would still be Exit.
					m_regState = RegState.None;
				}
            }
            else
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

		/// <summary>
		/// Lite and Business open the topic from HelpIdDefines, and Professional opens the one from
		/// HelpIdDefinesPro. Any other model shows nothing, and errors opening the help file are
		/// ignored.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e)
		{
			try
			{
				if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Lite ||
					Global.SoftwareModel == Global.SOFTWARE_MODEL.Business)
				{
					Help.ShowHelp(this, Global.HelpFilePath, HelpNavigator.TopicId, ((int)HelpIdDefines.HID_License).ToString());             
				}
				else if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
				{
					Help.ShowHelp(this, Global.HelpFilePath, HelpNavigator.TopicId, ((int)HelpIdDefinesPro.HID_License).ToString());
				}
			}
			catch { }
		}

		private void btnOnvifSiteLicense4_Click(object sender, EventArgs e)
		{
			// Adding site licenses requires Windows 7 or later; older systems get a warning and
			// nothing else.
			if (EnvironmentManager.IsWindowsSevenOrAbove() == false)
			{
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("MS Windows 7 or above is needed for registering other site license!"),
                                LangTranslationLib.LangTranslator.Translate("Warning"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			bool isDecoderInstalled = true;
			if (isDecoderInstalled)
			{
				// With at least one pack registered, or m_onvifSiteDemoLicenseIsValid true, the
				// normal registration sequence runs. Otherwise the user goes through the same
				// edit-right and administrator checks as in AddLicense and then sees
				// FormLicenseTrial.
				if (m_numOfRegOnvif4Site > 0 || m_onvifSiteDemoLicenseIsValid == true)
				{
					AddLicense(LicenseManager.LicenseType.SureSightOnvif4Site);
				}
				else
				{
					if (m_isAllowEdit)
					{
                        if (EnvironmentManager.GetIsAdmin() == false)
                        {
							if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Do you want to run as the windows admin now? (Restart sureSIGHT is required)"),
												LangTranslationLib.LangTranslator.Translate("Error"),
												MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								RestartAdminManager.SaveRestartType(RestartAdminManager.Types.License);
								RestartElevated();
							}
						}
                        else
                        {
							using (VV.License.FormLicenseTrial formLicencse =
							   new VV.License.FormLicenseTrial(LicenseManager.LicenseType.SureSightOnvifDemo))
							{
								if (formLicencse.ShowDialog() == DialogResult.OK)
								{
									// The trial form can ask for full registration. Otherwise,
									// after about a second, license states are reloaded, the add
									// button is disabled and a restart is flagged.
									if (formLicencse.IsNeedToRegister == true)
									{
										AddLicense(LicenseManager.LicenseType.SureSightOnvif4Site);
									}
									else
									{
										Thread.Sleep(1010);
										LoadLicenseSettings();
										btnOnvifSiteLicense4.Enabled = false;
                                        this.m_isRestartRequired = true;
									}
								}
							}
						}
					}
					else
					{
						MessageBox.Show(LangTranslationLib.LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				MessageBox.Show(LangTranslationLib.LangTranslator.Translate("You must have K-Lite codecs basic installed before registering other site license!"), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Unlike the other unregister handlers, this one has no IsRegistered check. After
		/// confirmation, UnregisterALicense runs for the SureSightOnvif4Site type directly, then
		/// the button is disabled and a restart is flagged.
		/// </summary>
		private void btnUnregOnvifSiteLicense4_Click(object sender, EventArgs e)
		{
			if (m_isAllowEdit == false)
            {
				MessageBox.Show(LangTranslationLib.LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to unregister all other site license?"), LangTranslationLib.LangTranslator.Translate("Unregistration"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				LicenseManager licenseManager = new LicenseManager(Application.StartupPath);

				licenseManager.SetShowDebug(true);
				licenseManager.SetLicenseType(LicenseManager.LicenseType.SureSightOnvif4Site);
				licenseManager.UnregisterALicense(true);
				Thread.Sleep(1010);
				btnUnregOnvifSiteLicense4.Enabled = false;
                this.m_isRestartRequired = true;
			}
		}

		/// <summary>
		/// Starts the registration sequence for the SiteCheck license type.
		/// </summary>
		private void btnRegSiteCheck_Click(object sender, EventArgs e)
		{
			AddLicense(LicenseManager.LicenseType.SiteCheck);
		}

		/// <summary>
		/// Same steps as unregSiteMapBtn_Click, applied to the SiteCheck license type.
		/// </summary>
		private void btnUnregSiteCheck_Click(object sender, EventArgs e)
		{
			if (m_isAllowEdit == false)
			{
				MessageBox.Show(LangTranslationLib.LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to unregister siteCHECK function?"), LangTranslationLib.LangTranslator.Translate("Unregistration"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				LicenseManager licenseManager = new LicenseManager(Application.StartupPath);

				licenseManager.SetShowDebug(true);
				licenseManager.SetLicenseType(LicenseManager.LicenseType.SiteCheck);
				if (licenseManager.IsRegistered())
				{
					licenseManager.UnregisterALicense(true);
					Thread.Sleep(1010);
					btnUnregSiteCheck.Enabled = false;
                    this.m_isRestartRequired = true;
				}
			}
		}

		/// <summary>
		/// Adds one single-camera people-counting license. The cap checks in LoadLicenseSettings
		/// disable this button at 16 cameras or 8 licenses.
		/// </summary>
		private void btnRegisterPC1Cam_Click(object sender, EventArgs e)
		{
			AddLicense(LicenseManager.LicenseType.PeopleCounting1Cam);
		}

		/// <summary>
		/// Each 4Cams license counts as four cameras toward the 16-camera cap but as one license
		/// toward the 8-license cap.
		/// </summary>
		private void btnRegisterPC4Cam_Click(object sender, EventArgs e)
		{
			AddLicense(LicenseManager.LicenseType.PeopleCounting4Cams);
		}

        /// <summary>
        /// Must be set before the form is shown whenever a demo license may be registered, because
        /// LoadLicenseSettings then calls this manager's demo-period methods. It is also handed to
        /// every LicenseForm.
        /// </summary>
        public void SetVideoAnalyticsManager(VideoAnalyticsManager videoAnalyticsManager)
            {
                this.m_videoAnalyticsManager = videoAnalyticsManager;
            }   

        /// <summary>
        /// The demo and paid-license handlers below all run AddLicense and differ only in the
        /// LicenseType they pass.
        /// </summary>
        private void btnRegisterUdpPeopleCountingDemoCode_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.PeopleCountingDemo);
        }

        private void btnRegisterUdpIntrusionDemoCode_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.IntrusionDemo);
        }

        private void btnRegisterIntrusion1Cam_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.Intrusion1Cam);
        }

        private void btnRegisterIntrusion4Cam_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.Intrusion4Cams);
        }

        private void btnRegisterUdpLoiteringDemoCode_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.LoiteringDemo);
        }

        private void btnRegisterLoitering1Cam_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.Loitering1Cam);
        }

        private void btnRegisterLoitering4Cam_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.Loitering4Cams);
        }

        private void btnRegisterUdpUnattendedObjDemoCode_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.UnattendedObjDemo);
        }

        private void btnRegisterUnattendedObj1Cam_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.UnattendedObj1Cam);
        }

        private void btnRegisterUnattendedObj4Cam_Click(object sender, EventArgs e)
        {
            AddLicense(LicenseManager.LicenseType.UnattendedObj4Cam);
        }

	}
}
