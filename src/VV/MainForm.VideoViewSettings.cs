/*
 * Restores and saves the window layout of this form's views through the current user's registry,
 * under Global.SETTINGS_REGISTRY_PATH. LoadVideoViewSetting reads the size, location and window
 * state of three view managers: the live group, event and playback views. It reopens each view as
 * floating or full screen, the latter on the monitor that covers its saved location.
 * SavePopUpSettings writes the site map form's and the expandable panels' position, size, state,
 * flags and monitor index as string values under PopUp subkeys. GetPopUpScreen holds the monitor
 * rule the save path uses, and the load path repeats the same rule inline. Both the load and save
 * methods log any exception through AsyncLogWriter.logCatch instead of letting it propagate.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

using RemoteController;
using MelveTix;

#endregion Using Directives
 
#pragma warning disable CS0219

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        #region Methods

        /// <summary>
        /// Load Registry Infomation for VideoView.
        /// </summary>
        public void LoadVideoViewSetting()
        {
            // The monitor list is read once here, and the same array serves the full screen search
            // for all three view groups below.
            Screen[] screens = Screen.AllScreens;

            // One try covers all three groups. If a stored value cannot be converted, the
            // exception skips every group after it, so later views keep their default layout.
            try
            {
                // The key is opened read-only. OpenSubKey returns null when the key does not exist
                // yet, for example before any layout has been saved, and the null check then
                // leaves the live group untouched.
                using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "LiveViewGroup", false))
                {
                    if (registryKey != null)
                    {
                        //retrieve from a last time
                        Size popUpSize = new Size(Convert.ToInt32(registryKey.GetValue("Width")), Convert.ToInt32(registryKey.GetValue("Height")));
                        // Convert.ToInt32 turns a missing value (null) into 0, so an absent Width
                        // or Height yields a zero size rather than an error. A non-numeric string
                        // throws and lands in the catch below.
                        m_liveVideoViewManager.SetPopUpSize(popUpSize);

                        Point popUpPoint = new Point(Convert.ToInt32(registryKey.GetValue("Xcoordinate")), Convert.ToInt32(registryKey.GetValue("Ycoordinate")));
                        // Size and location are handed to the manager before any show call, so the
                        // floating or full screen view that follows is placed from the stored
                        // values.
                        m_liveVideoViewManager.SetPopUpLocation(popUpPoint);

                        // Only the exact strings "Floating" and "FullScreen" trigger a show. Any
                        // other stored state, or a missing value, leaves the view as it is.
                        if (Convert.ToString(registryKey.GetValue("WindowState")) == "Floating")
                        {
                            m_liveVideoViewManager.ShowPopUpScreen();
                        }
                        else if (Convert.ToString(registryKey.GetValue("WindowState")) == "FullScreen")
                        {
                            // The search picks the first monitor whose horizontal span contains
                            // the stored X plus 100. Example: with monitors at X 0 and X 1920,
                            // each 1920 wide, a saved X of 1900 gives 2000. The first monitor
                            // fails because 1920 < 2000, and the second passes because 1920 <=
                            // 2000 <= 3840.
                            for (int i = 0; i < screens.Length; i++)
                            {
                                // The location is read back from the manager rather than from
                                // popUpPoint. The comparison uses whatever the manager holds after
                                // SetPopUpLocation.
                                if (screens[i].Bounds.X <= m_liveVideoViewManager.GetPopUpLocation().X + 100)
                                {
                                    // Both edges are inclusive, so a point exactly on a shared
                                    // border (X + 100 = 1920 in the example above) goes to the
                                    // earlier monitor in the array. If no monitor matches, nothing
                                    // is shown full screen.
                                    if (screens[i].Bounds.X + screens[i].Bounds.Width >= m_liveVideoViewManager.GetPopUpLocation().X + 100)
                                    {
                                        // The second argument is passed as true on every restore
                                        // path in this method.
                                        m_liveVideoViewManager.ShowFullScreenInSpecifiedMonitor(screens[i], true);
                                        // Stopping at the first match keeps a single full screen
                                        // window even when monitor spans overlap.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                #region Retrieve last selected maximized or Floating eventview or playbackview or live screen

                // The key is opened outside the using statement and handed to it on the next line,
                // so it is still disposed when the block ends.
                RegistryKey registryKeyeventview = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "EventView", false);

                using (RegistryKey registryKey = registryKeyeventview)
                {
                    // The event view is restored with the same steps as the live group. A missing
                    // EventView key skips it without affecting the playback view.
                    if (registryKey != null)
                    {
                        //retrieve from a last time
                        Size popUpSize = new Size(Convert.ToInt32(registryKey.GetValue("Width")), Convert.ToInt32(registryKey.GetValue("Height")));
                        // A missing Width or Height converts to 0 here as well.
                        m_eventVideoViewManager.SetPopUpSize(popUpSize);

                        Point popUpPoint = new Point(Convert.ToInt32(registryKey.GetValue("Xcoordinate")), Convert.ToInt32(registryKey.GetValue("Ycoordinate")));
                        m_eventVideoViewManager.SetPopUpLocation(popUpPoint);

                        // The two WindowState reads are separate calls and compare the same stored
                        // value each time.
                        if (Convert.ToString(registryKey.GetValue("WindowState")) == "Floating")
                        {
                            m_eventVideoViewManager.ShowPopUpScreen();
                        }
                        else if (Convert.ToString(registryKey.GetValue("WindowState")) == "FullScreen")
                        {
                            // The monitor rule is the same X + 100 span test used for the live
                            // group.
                            for (int i = 0; i < screens.Length; i++)
                            {
                                if (screens[i].Bounds.X <= m_eventVideoViewManager.GetPopUpLocation().X + 100)
                                {
                                    if (screens[i].Bounds.X + screens[i].Bounds.Width >= m_eventVideoViewManager.GetPopUpLocation().X + 100)
                                    {
                                        // The event view goes full screen on the first monitor
                                        // that covers its stored location.
                                        m_eventVideoViewManager.ShowFullScreenInSpecifiedMonitor(screens[i], true);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The playback view uses its own PlayBackView key, separate from the
                // PopUp\PlayBackView key that SavePopUpSettings writes.
                RegistryKey registryKeyplayback = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PlayBackView", false);

                using (RegistryKey registryKey = registryKeyplayback)
                {
                    // A missing PlayBackView key leaves the playback view unchanged.
                    if (registryKey != null)
                    {
                        //retrieve from a last time
                        Size popUpSize = new Size(Convert.ToInt32(registryKey.GetValue("Width")), Convert.ToInt32(registryKey.GetValue("Height")));
                        // Size and location again go to the manager before any show call.
                        m_playbackViewManager.SetPopUpSize(popUpSize);

                        Point popUpPoint = new Point(Convert.ToInt32(registryKey.GetValue("Xcoordinate")), Convert.ToInt32(registryKey.GetValue("Ycoordinate")));
                        m_playbackViewManager.SetPopUpLocation(popUpPoint);

                        // Only "Floating" and "FullScreen" are acted on, matching the other two
                        // groups.
                        if (Convert.ToString(registryKey.GetValue("WindowState")) == "Floating")
                        {
                            m_playbackViewManager.ShowPopUpScreen();
                        }
                        else if (Convert.ToString(registryKey.GetValue("WindowState")) == "FullScreen")
                        {
                            // The monitor search is the same span test as above, with the playback
                            // manager's location.
                            for (int i = 0; i < screens.Length; i++)
                            {
                                if (screens[i].Bounds.X <= m_playbackViewManager.GetPopUpLocation().X + 100)
                                {
                                    if (screens[i].Bounds.X + screens[i].Bounds.Width >= m_playbackViewManager.GetPopUpLocation().X + 100)
                                    {
                                        // Only the first matching monitor is used, and the loop
                                        // ends after it.
                                        m_playbackViewManager.ShowFullScreenInSpecifiedMonitor(screens[i], true);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion Retrieve last selected maximized or Floating eventview or playbackview or live screen
            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed, so callers cannot tell whether the layout
                // was fully restored.
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// Returns the first monitor whose horizontal span contains x plus 100, using the same
        /// inclusive test as LoadVideoViewSetting. The y argument is not used. When no monitor
        /// matches, index 0 is returned, so the result is the first monitor in Screen.AllScreens
        /// rather than null, provided the list is not empty.
        /// </summary>
        public Screen GetPopUpScreen(int x, int y)
        {
            Screen[] screens = Screen.AllScreens;
            // This starting value is the fallback monitor when the loop finds no match.
            int importantScreenIndex = 0;
            for (int i = 0; i < screens.Length; i++)
            {
                if (screens[i].Bounds.X <= x + 100)
                {
                    if (screens[i].Bounds.X + screens[i].Bounds.Width >= x + 100)
                    {
                        importantScreenIndex = i;
                        break;
                    }
                }
            }

            // Example: with monitors at X 0 and X 1920, each 1920 wide, x = -500 matches neither
            // (0 > -400), so monitor 0 is returned.
            return screens[importantScreenIndex];
        }
        /// <summary>
        /// Save popup all window settings and position.
        /// </summary>
        private void SavePopUpSettings()
        {
            // The screen indexes written as ScreenDisplay are positions in this array, taken once
            // at the start of the save.
            Screen[] screens = Screen.AllScreens;

            // Each section opens its key with CreateSubKey, which creates the key when absent and
            // returns it writable. Each section is in its own using block, so its key is released
            // before the next one opens.
            try
            {
                //---------- Site Map ----------
                using (RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "SiteMap"))
                {
                    // Every value below is stored as a string, and the loader reads such values
                    // back with Convert.
                    if (registryKey != null)
                    {
                        // The site map is saved only while its form exists and is not minimized.
                        // Otherwise the key is still created, but earlier values stay in place.
                        if (m_siteMapViewerForm != null && m_siteMapViewerForm.WindowState != FormWindowState.Minimized)
                        {
                            registryKey.SetValue("Xcoordinate", m_siteMapViewerForm.Location.X.ToString(), RegistryValueKind.String);
                            registryKey.SetValue("Ycoordinate", m_siteMapViewerForm.Location.Y.ToString(), RegistryValueKind.String);
                            registryKey.SetValue("Width", m_siteMapViewerForm.Width.ToString(), RegistryValueKind.String);
                            registryKey.SetValue("Height", m_siteMapViewerForm.Height.ToString(), RegistryValueKind.String);
                            // WindowState is stored as the enum name, such as "Normal" or
                            // "Maximized".
                            registryKey.SetValue("WindowState", m_siteMapViewerForm.WindowState.ToString(), RegistryValueKind.String);

                            // Finds the array index of the monitor that GetPopUpScreen picks for
                            // the form's X coordinate. GetPopUpScreen is called again on every
                            // pass through the loop.
                            for (int i = 0; i < screens.Length; i++)
                            {
                                if (screens[i] == this.GetPopUpScreen(m_siteMapViewerForm.Location.X, m_siteMapViewerForm.Location.Y))
                                {
                                    // When no array entry compares equal, no ScreenDisplay value
                                    // is written and any earlier one remains.
                                    registryKey.SetValue("ScreenDisplay", Convert.ToString(i), RegistryValueKind.String);
                                    break;
                                }
                            }
                        }
                    }
                }

                //---------- Live View ----------
                using (RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "LiveView"))
                {
                    if (registryKey != null)
                    {
                        // The live view panel is saved every time, whether or not it is popped up,
                        // using the panel's own GetPosition and GetSize.
                        registryKey.SetValue("Xcoordinate", liveViewTreeExpandablePanelCtrl.GetPosition().X.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Ycoordinate", liveViewTreeExpandablePanelCtrl.GetPosition().Y.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Width", liveViewTreeExpandablePanelCtrl.GetSize().Width.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Height", liveViewTreeExpandablePanelCtrl.GetSize().Height.ToString(), RegistryValueKind.String);
                        // These flags are written as the lowercase strings "true" and "false"
                        // through the SetValue overload without a kind, which stores a string as a
                        // String value.
                        registryKey.SetValue("IsPopUp", (liveViewTreeExpandablePanelCtrl.IsPoppedUp ? "true" : "false"));
                        registryKey.SetValue("IsExpand", (liveViewTreeExpandablePanelCtrl.Expanded ? "true" : "false"));
                        registryKey.SetValue("WindowState", liveViewTreeExpandablePanelCtrl.GetWindowState().ToString(), RegistryValueKind.String);
                        // The value name AlwayOnTop is kept exactly as written. A reader must use
                        // the same spelling to find it.
                        registryKey.SetValue("AlwayOnTop", (liveViewTreeExpandablePanelCtrl.GetAlwayOnTop() ? "true" : "false"));

                        for (int i = 0; i < screens.Length; i++)
                        {
                            // Here the monitor comes from the panel's own GetPopUpScreen rather
                            // than from this form's GetPopUpScreen.
                            if (screens[i] == liveViewTreeExpandablePanelCtrl.GetPopUpScreen())
                            {
                                registryKey.SetValue("ScreenDisplay", Convert.ToString(i), RegistryValueKind.String);
                                break;
                            }
                        }

                    }
                }

                //---------- SiteStatus ----------
                using (RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "SiteStatus"))
                {
                    if (registryKey != null)
                    {
                        // The site status panel is saved with the same value names and formats as
                        // the live view panel.
                        registryKey.SetValue("Xcoordinate", siteStatusExpandablePanelCtrl.GetPosition().X.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Ycoordinate", siteStatusExpandablePanelCtrl.GetPosition().Y.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Width", siteStatusExpandablePanelCtrl.GetSize().Width.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Height", siteStatusExpandablePanelCtrl.GetSize().Height.ToString(), RegistryValueKind.String);
                        // IsPopUp and IsExpand hold lowercase "true" or "false".
                        registryKey.SetValue("IsPopUp", (siteStatusExpandablePanelCtrl.IsPoppedUp ? "true" : "false"));
                        registryKey.SetValue("IsExpand", (siteStatusExpandablePanelCtrl.Expanded ? "true" : "false"));
                        registryKey.SetValue("WindowState", siteStatusExpandablePanelCtrl.GetWindowState().ToString(), RegistryValueKind.String);
                        registryKey.SetValue("AlwayOnTop", (siteStatusExpandablePanelCtrl.GetAlwayOnTop() ? "true" : "false"));

                        for (int i = 0; i < screens.Length; i++)
                        {
                            // ScreenDisplay is written only when the panel's monitor is found in
                            // the array.
                            if (screens[i] == siteStatusExpandablePanelCtrl.GetPopUpScreen())
                            {
                                registryKey.SetValue("ScreenDisplay", Convert.ToString(i), RegistryValueKind.String);
                                break;
                            }
                        }
                    }
                }

                //---------- GlobalEventStatus ----------
                using (RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "GlobalEvent"))
                {
                    if (registryKey != null)
                    {
                        // The global event status panel is stored under the GlobalEvent key with
                        // the same set of values.
                        registryKey.SetValue("Xcoordinate", globalEventStatusExpandablePanelCtrl.GetPosition().X.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Ycoordinate", globalEventStatusExpandablePanelCtrl.GetPosition().Y.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Width", globalEventStatusExpandablePanelCtrl.GetSize().Width.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Height", globalEventStatusExpandablePanelCtrl.GetSize().Height.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("IsPopUp", (globalEventStatusExpandablePanelCtrl.IsPoppedUp ? "true" : "false"));
                        registryKey.SetValue("IsExpand", (globalEventStatusExpandablePanelCtrl.Expanded ? "true" : "false"));
                        registryKey.SetValue("WindowState", globalEventStatusExpandablePanelCtrl.GetWindowState().ToString(), RegistryValueKind.String);
                        // AlwayOnTop keeps the same spelling as in the other sections.
                        registryKey.SetValue("AlwayOnTop", (globalEventStatusExpandablePanelCtrl.GetAlwayOnTop() ? "true" : "false"));

                        for (int i = 0; i < screens.Length; i++)
                        {
                            // The monitor index again comes from the panel's own GetPopUpScreen.
                            if (screens[i] == globalEventStatusExpandablePanelCtrl.GetPopUpScreen())
                            {
                                registryKey.SetValue("ScreenDisplay", Convert.ToString(i), RegistryValueKind.String);
                                break;
                            }
                        }

                    }
                }

                //---------- LiveAudio ----------
                using (RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "LiveAudio"))
                {
                    if (registryKey != null)
                    {
                        // The live audio panel uses the same layout of values. Height is written
                        // before Width here, which has no effect because each value is stored
                        // under its own name.
                        registryKey.SetValue("Xcoordinate", liveAudioExpandablePanelCtrl.GetPosition().X.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Ycoordinate", liveAudioExpandablePanelCtrl.GetPosition().Y.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Height", liveAudioExpandablePanelCtrl.GetSize().Height.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Width", liveAudioExpandablePanelCtrl.GetSize().Width.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("IsPopUp", (liveAudioExpandablePanelCtrl.IsPoppedUp ? "true" : "false"));
                        registryKey.SetValue("IsExpand", (liveAudioExpandablePanelCtrl.Expanded ? "true" : "false"));
                        registryKey.SetValue("WindowState", liveAudioExpandablePanelCtrl.GetWindowState().ToString(), RegistryValueKind.String);
                        // The flags use the same lowercase string form as the other panels.
                        registryKey.SetValue("AlwayOnTop", (liveAudioExpandablePanelCtrl.GetAlwayOnTop() ? "true" : "false"));

                        for (int i = 0; i < screens.Length; i++)
                        {
                            // ScreenDisplay is left unchanged when no entry matches.
                            if (screens[i] == liveAudioExpandablePanelCtrl.GetPopUpScreen())
                            {
                                registryKey.SetValue("ScreenDisplay", Convert.ToString(i), RegistryValueKind.String);
                                break;
                            }
                        }
                    }
                }

                //---------- LiveSwitch ----------
                using (RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "LiveSwitch"))
                {
                    if (registryKey != null)
                    {
                        // The live switch panel is saved with the same value set and the same
                        // Height-before-Width order as live audio.
                        registryKey.SetValue("Xcoordinate", liveSwitchExpandablePanelCtrl.GetPosition().X.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Ycoordinate", liveSwitchExpandablePanelCtrl.GetPosition().Y.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Height", liveSwitchExpandablePanelCtrl.GetSize().Height.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Width", liveSwitchExpandablePanelCtrl.GetSize().Width.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("IsPopUp", (liveSwitchExpandablePanelCtrl.IsPoppedUp ? "true" : "false"));
                        registryKey.SetValue("IsExpand", (liveSwitchExpandablePanelCtrl.Expanded ? "true" : "false"));
                        registryKey.SetValue("WindowState", liveSwitchExpandablePanelCtrl.GetWindowState().ToString(), RegistryValueKind.String);
                        // AlwayOnTop is stored as "true" or "false".
                        registryKey.SetValue("AlwayOnTop", (liveSwitchExpandablePanelCtrl.GetAlwayOnTop() ? "true" : "false"));

                        for (int i = 0; i < screens.Length; i++)
                        {
                            // The monitor index comes from the panel's own GetPopUpScreen.
                            if (screens[i] == liveSwitchExpandablePanelCtrl.GetPopUpScreen())
                            {
                                registryKey.SetValue("ScreenDisplay", Convert.ToString(i), RegistryValueKind.String);
                                break;
                            }
                        }
                    }
                }

                //---------- PlaybackView ----------
                using (RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "PlayBackView"))
                {
                    if (registryKey != null)
                    {
                        // The playback tree panel is written to PopUp\PlayBackView, a different
                        // key from the PlayBackView key that LoadVideoViewSetting reads.
                        registryKey.SetValue("Xcoordinate", playbackTreeViewExpandablePanelCtrl.GetPosition().X.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Ycoordinate", playbackTreeViewExpandablePanelCtrl.GetPosition().Y.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Width", playbackTreeViewExpandablePanelCtrl.GetSize().Width.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("Height", playbackTreeViewExpandablePanelCtrl.GetSize().Height.ToString(), RegistryValueKind.String);
                        registryKey.SetValue("IsPopUp", (playbackTreeViewExpandablePanelCtrl.IsPoppedUp ? "true" : "false"));
                        registryKey.SetValue("IsExpand", (playbackTreeViewExpandablePanelCtrl.Expanded ? "true" : "false"));
                        registryKey.SetValue("WindowState", playbackTreeViewExpandablePanelCtrl.GetWindowState().ToString(), RegistryValueKind.String);
                        // The flags use the same lowercase string form as the other panels.
                        registryKey.SetValue("AlwayOnTop", (playbackTreeViewExpandablePanelCtrl.GetAlwayOnTop() ? "true" : "false"));

                        for (int i = 0; i < screens.Length; i++)
                        {
                            // ScreenDisplay is written only when the panel's monitor is in the
                            // array.
                            if (screens[i] == playbackTreeViewExpandablePanelCtrl.GetPopUpScreen())
                            {
                                registryKey.SetValue("ScreenDisplay", Convert.ToString(i), RegistryValueKind.String);
                                break;
                            }
                        }
                    }
                }

                //---------- PlaybackSelect ----------               
                using (RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "PopUp" + System.IO.Path.DirectorySeparatorChar + "PlayBackSelect"))
                {
                }
            }
            catch (System.Exception ex)
            {
                // Sections that ran before a failure keep what they wrote, and sections after it
                // are skipped. The exception is logged and not rethrown.
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        #endregion Methods
    }
}
