/*
 * Holds every on-screen display option in private fields and keeps each one in step with its
 * control through paired setters, getters and change handlers. The constructor builds two
 * menu-item arrays before SetRegion runs, because the region and transparency lookups index into
 * them. For the POS settings each setter stores its field before it moves the control, so the
 * handler that then fires finds no difference and stays silent. Only a change the user makes
 * reaches subscribers. The two hidden combo boxes carry the real region and transparency values,
 * and the visible split buttons only mirror them.
 */
using LangTranslationLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace VV
{
	/// <summary>
	/// Settings dialog that keeps each option in an m_ field. The caller fills the fields through
	/// the Set methods before showing the dialog, the Shown handler copies them into the controls,
	/// and the Get methods read them back. Changes to enable, font colour, size, region,
	/// transparency, time-out, background, snapshot and face mode are raised as events while the
	/// dialog is open. The other check boxes only update their fields.
	/// </summary>
	public class OnScreenSettingsForm : Form
	{
		/// <summary>
		/// These are the numbers carried by OnOSDFontColorChanged and SetColor: BLACK 0, WHITE 1,
		/// RED 2, GREEN 3, BLUE 4, YELLOW 5. DEFAULT is -2 and NILL is -1.
		/// </summary>
		public enum TextColor
		{
			DEFAULT = -2,
			/// <summary>
			/// NILL takes -1 by counting on from DEFAULT, which puts BLACK at 0. A member inserted
			/// anywhere here shifts every later number that SetColor, GetColor, the colour handler
			/// and OnOSDFontColorChanged subscribers depend on.
			/// </summary>
			NILL,
			BLACK,
			WHITE,
			RED,
			GREEN,
			BLUE,
			YELLOW
		}
		/// <summary>
		/// Raised from enableCheckBox_CheckedChanged with the form as sender and the box's new
		/// state. It fires on every toggle, whether the user or UpdateGUI made it.
		/// </summary>
		public delegate void OSDEnable(object sender, bool isEnable);
		/// <summary>
		/// The int is a TextColor number from 0 to 5, as produced by GetColor.
		/// </summary>
		public delegate void OSDFontColorChanged(object sender, int color);
		/// <summary>
		/// The size is 0, 1 or 2 for the small, middle and large buttons.
		/// </summary>
		public delegate void OSDFontSizeChanged(object sender, int size);
		/// <summary>
		/// The region is an index into textRegionComboBox, from 0 for Whole through 4 for Bottom.
		/// </summary>
		public delegate void OSDRegionChanged(object sender, int region);
		/// <summary>
		/// The value is a transparency combo index from 0 to 6, so 4 stands for the "40%" entry.
		/// </summary>
		public delegate void OSDTransparentValueChangeEvent(object sender, int value);
		public delegate void OSDBgTransparentValueChangeEvent(object sender, int value);
		/// <summary>
		/// The int follows the GetTimeOut encoding: an item index, with -1 for the last item.
		/// </summary>
		public delegate void OSDMessageTimeOutValueChangedEvent(object sender, int timeOut);
		/// <summary>
		/// Carries 1 when the snapshot box is checked and 0 when it is cleared.
		/// </summary>
		public delegate void OSDShowOnSnapshotValueChangeEvent(object sender, int value);
		/// <summary>
		/// Raised with BottomPanel or Overlay whenever the live bottom-placement button changes
		/// state.
		/// </summary>
		public delegate void ShowFaceModeChangedEvent(object sender, VV.Face.LiveFacePanelManager.Modes mode);
		/// <summary>
		/// The playback counterpart, raised from
		/// radioButtonPopUpFaceOnBottomForPlayback_CheckedChanged.
		/// </summary>
		public delegate void ShowFaceModeChangedEventForPlayback(object sender, VV.Face.PlaybackFacePanelManager.Modes mode);
		/// <summary>
		/// Handler lists behind the public events. Each is null while nothing is attached, so every
		/// raise checks it first.
		/// </summary>
		private OnScreenSettingsForm.OSDEnable m_onOSDEnable;
		private OnScreenSettingsForm.OSDFontColorChanged m_onOSDFontColorChanged;
		private OnScreenSettingsForm.OSDFontSizeChanged m_onOSDFontSizeChanged;
		private OnScreenSettingsForm.OSDRegionChanged m_onOSDRegionChanged;
		private OnScreenSettingsForm.OSDTransparentValueChangeEvent m_onOSDTransparentValueChangeEvent;
		private OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent m_onOSDMessageTimeOutValueChangedEvent;
		private OnScreenSettingsForm.ShowFaceModeChangedEvent m_onShowFaceModeChangedEvent;
		private OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback m_onShowFaceModeChangedEventForPlayback;
		private OnScreenSettingsForm.OSDBgTransparentValueChangeEvent m_onOSDBgTransparentValueChangeEvent;
		private OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent m_onOSDShowOnSnapshotValueChangeEvent;
		/// <summary>
		/// Mirrors enableCheckBox. The box handler copies the box into it, and UpdateGUI copies it
		/// back into the box and gates the POS controls.
		/// </summary>
		private bool m_enable;
		/// <summary>
		/// Starts at 0, so the constructor's SetColor call checks the Black button unless the
		/// caller chooses another colour later.
		/// </summary>
		private int m_color;
		/// <summary>
		/// 1 is the middle size.
		/// </summary>
		private int m_size = 1;
		/// <summary>
		/// Starts at 0, so the constructor selects Whole. It can hold an out-of-range value that
		/// SetRegion was given while the combo box shows 0.
		/// </summary>
		private int m_region;
		/// <summary>
		/// The default matches the designer's unchecked snapshot box, so UpdateGUI raises nothing
		/// for it until one of the two changes.
		/// </summary>
		private bool m_enableShowPosOnSnapshot;
		/// <summary>
		/// Index 2, the "20%" entry. The constructor does not apply it to the controls.
		/// </summary>
		private int m_transValue = 2;
		/// <summary>
		/// Index 5, the "1 minute" entry.
		/// </summary>
		private int m_timeOut = 5;
		/// <summary>
		/// True to match the background box, which the designer leaves checked. A first UpdateGUI
		/// call with defaults therefore raises no background event.
		/// </summary>
		private bool m_enablePosBg = true;
		/// <summary>
		/// These flags default to false. The Shown handler copies each into its check box, so the
		/// caller's Set calls must come before the dialog is shown.
		/// </summary>
		private bool m_enableAnalogPTZ;
		private bool m_enableDigitalPTZ;
		private bool m_enableRecordingIcon;
		private bool m_enableCaptureIcon;
		private bool m_enableVideoCommentIcon;
		private bool m_enableSpotControlIcon;
		private bool m_enableAnalyticInfoOnVideo;
		private bool m_enableShowExtraInfoOnVideo;
		private bool m_enableShowFaceOnLiveVideo;
		private bool m_enableShowFaceOnPlaybackVideo;
		private bool m_enableShowOnlyTriggerOnVideo;
		private bool m_enableTextShowOnScreen;
		/// <summary>
		/// These two default to true, matching their check boxes in the designer.
		/// </summary>
		private bool m_enableShowEventIconOnVideo = true;
		private bool m_enableEventFlashingOnVideo = true;
		/// <summary>
		/// Bit mask of the analytic object types to draw. 65535 sets all sixteen low bits, so every
		/// type is shown by default. Bits 0 to 4 are Unknown, Human, Motor Vehicle,
		/// Motorcycle/bicycle and Face.
		/// </summary>
		private int m_enableShowSubtypeOnVideo = 65535;
		/// <summary>
		/// Holds the five region menu items in combo-box order. SetRegion and the region Click
		/// handler use it to map between an index and an item.
		/// </summary>
		private ToolStripMenuItem[] m_posTextRegionToolStripButton;
		/// <summary>
		/// Holds the seven transparency menu items; position i is combo index i.
		/// </summary>
		private ToolStripMenuItem[] m_posTToolStripButton;
		/// <summary>
		/// BottomPanel matches the designer, which checks the bottom button, so the Shown handler
		/// raises nothing while the mode is left at its default.
		/// </summary>
		private VV.Face.LiveFacePanelManager.Modes m_faceOnLiveVideoMode = VV.Face.LiveFacePanelManager.Modes.BottomPanel;
		private VV.Face.PlaybackFacePanelManager.Modes m_faceOnPlaybackVideoMode = VV.Face.PlaybackFacePanelManager.Modes.BottomPanel;
		/// <summary>
		/// Supplied by the owner and searched only when a Test button is clicked.
		/// </summary>
		private List<VV.Face.LiveFacePanelManager> m_liveFacePanelManagerList;
		private List<VV.Face.PlaybackFacePanelManager> m_playbackFacePanelManagerList;
		/// <summary>
		/// The form's component container, disposed in Dispose when it is not null.
		/// </summary>
		private IContainer components;
		private Button okBTN;
		private GroupBox fontSizeGroupBox;
		private RadioButton largeRadioButton;
		private RadioButton middleRadioButton;
		private RadioButton smallRadioButton;
		private CheckBox enableCheckBox;
		private GroupBox colorGroupBox;
		private RadioButton yellowRadioButton;
		private RadioButton greenRadioButton;
		private RadioButton blueRadioButton;
		private RadioButton redRadioButton;
		private RadioButton blackRadioButton;
		private RadioButton whiteRadioButton;
		private GroupBox groupBox1;
		private ComboBox transparencyComboBox;
		private ComboBox timeOutComboBox;
		private Label label1;
		private Label label3;
		private ComboBox textRegionComboBox;
		private Label label2;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private GroupBox cameraNameColorGroupBox;
		private RadioButton yellowTextRadioButton;
		private RadioButton greenTextRadioButton;
		private RadioButton whiteTextRadioButton;
		private RadioButton blueTextRadioButton;
		private RadioButton redTextRadioButton;
		private RadioButton blackTextRadioButton;
		private CheckBox textColorShowCheckBox;
		private GroupBox groupBox5;
		private CheckBox showAPTZCheckBox;
		private CheckBox showDPTZCheckBox;
		private PictureBox pictureBox3;
		private PictureBox pictureBox2;
		private ToolStrip posTextRegionToolStrip;
		private ToolStripSplitButton posTextRegionToolStripButton;
		private ToolStripMenuItem textRegionWholeToolStripMenuItem;
		private ToolStripMenuItem textRegionLeftToolStripMenuItem;
		private ToolStripMenuItem textRegionRightToolStripMenuItem;
		private ToolStripMenuItem textRegionTopToolStripMenuItem;
		private ToolStripMenuItem textRegionDownToolStripMenuItem;
		private ToolStrip posTToolStrip;
		private ToolStripSplitButton posTToolStripMenuItem;
		private ToolStripMenuItem posT10ToolStripMenuItem;
		private ToolStripMenuItem posT20ToolStripMenuItem;
		private ToolStripMenuItem posT30ToolStripMenuItem;
		private ToolStripMenuItem posT40ToolStripMenuItem;
		private ToolStripMenuItem posT50ToolStripMenuItem;
		private ToolStripMenuItem posT60ToolStripMenuItem;
		private ToolStripMenuItem posTNoToolStripMenuItem;
		private GroupBox groupBox4;
		private PictureBox pictureBox4;
		private CheckBox showRecIconCheckBox;
		private GroupBox groupBox8;
		private CheckBox checkBoxShowEventAlert;
		private GroupBox groupBoxOthers;
		private PictureBox pictureBox5;
		private CheckBox checkBoxCapture;
		private PictureBox pictureBox6;
		private CheckBox checkBoxEnableVideoCommentIcon;
		private PictureBox pictureBox1;
		private CheckBox checkBoxSpotControl;
		private GroupBox analyticInfoGroupBox;
		private CheckBox showAnalyticInfoCheckBox;
		private CheckBox checkBoxShowDetectedFace;
		private Button btnTestShowFace;
		private RadioButton radioButtonPopUpFaceOnOverlay;
		private RadioButton radioButtonPopUpFaceOnBottom;
		private Label label4;
		private CheckBox checkBoxShowObjectExtraInfo;
		private CheckBox checkBoxShowOnlyTriggerObject;
		private CheckBox checkBoxShowObjectUnknown;
		private CheckBox checkBoxShowObjectFace;
		private CheckBox checkBoxShowObjectMotorcycle;
		private CheckBox checkBoxShowObjectCar;
		private CheckBox checkBoxShowObjectPeople;
		private CheckBox checkBoxShowPosOnSnapshot;
		private CheckBox checkBoxShowBackground;
		private Label label5;
		private RadioButton radioButtonPopUpFaceOnOverlayForPlayback;
		private RadioButton radioButtonPopUpFaceOnBottomForPlayback;
		private Button btnTestShowFaceInPlayback;
		private CheckBox checkBoxShowDetectedFaceInPlayback;
		private GroupBox groupBox6;
		private GroupBox groupBox7;
		private PictureBox pictureBox7;
		private CheckBox checkBoxShowEventIconOnVideo;
		private CheckBox checkBoxEventIconFlashingOnTriggering;
		/// <summary>
		/// Attach and detach retry a compare-and-swap until no other thread has replaced the list
		/// between the read and the write. Combine and Remove build a new delegate each time rather
		/// than altering the old one. Every event below follows the same pattern.
		/// </summary>
		public event OnScreenSettingsForm.OSDEnable OnOSDEnable
		{
			add
			{
				// The snapshot read here is only a first guess; the loop refreshes it from
				// CompareExchange whenever it turns out stale.
				OnScreenSettingsForm.OSDEnable currentHandlers = this.m_onOSDEnable;
				OnScreenSettingsForm.OSDEnable previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					// With a null list, Combine returns value itself, so the first handler needs
					// no special case.
					OnScreenSettingsForm.OSDEnable newHandlers = (OnScreenSettingsForm.OSDEnable)System.Delegate.Combine(previousHandlers, value);
					// CompareExchange stores newHandlers only if the field still holds
					// previousHandlers, and returns the value it found. Any other result sends the
					// loop round again with that newer list.
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDEnable>(ref this.m_onOSDEnable, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.OSDEnable currentHandlers = this.m_onOSDEnable;
				OnScreenSettingsForm.OSDEnable previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					// Removing a handler that is not attached leaves the list unchanged. Removing
					// the last one yields null, which every raise site tests for.
					OnScreenSettingsForm.OSDEnable newHandlers = (OnScreenSettingsForm.OSDEnable)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDEnable>(ref this.m_onOSDEnable, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Raised by whiteRadioButton_CheckedChanged when the checked colour differs from m_color
		/// and a handler is attached.
		/// </summary>
		public event OnScreenSettingsForm.OSDFontColorChanged OnOSDFontColorChanged
		{
			add
			{
				OnScreenSettingsForm.OSDFontColorChanged currentHandlers = this.m_onOSDFontColorChanged;
				OnScreenSettingsForm.OSDFontColorChanged previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDFontColorChanged newHandlers = (OnScreenSettingsForm.OSDFontColorChanged)System.Delegate.Combine(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDFontColorChanged>(ref this.m_onOSDFontColorChanged, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.OSDFontColorChanged currentHandlers = this.m_onOSDFontColorChanged;
				OnScreenSettingsForm.OSDFontColorChanged previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDFontColorChanged newHandlers = (OnScreenSettingsForm.OSDFontColorChanged)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDFontColorChanged>(ref this.m_onOSDFontColorChanged, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Raised by smallRadioButton_CheckedChanged when the checked size differs from m_size.
		/// </summary>
		public event OnScreenSettingsForm.OSDFontSizeChanged OnOSDFontSizeChanged
		{
			add
			{
				OnScreenSettingsForm.OSDFontSizeChanged currentHandlers = this.m_onOSDFontSizeChanged;
				OnScreenSettingsForm.OSDFontSizeChanged previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDFontSizeChanged newHandlers = (OnScreenSettingsForm.OSDFontSizeChanged)System.Delegate.Combine(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDFontSizeChanged>(ref this.m_onOSDFontSizeChanged, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.OSDFontSizeChanged currentHandlers = this.m_onOSDFontSizeChanged;
				OnScreenSettingsForm.OSDFontSizeChanged previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDFontSizeChanged newHandlers = (OnScreenSettingsForm.OSDFontSizeChanged)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDFontSizeChanged>(ref this.m_onOSDFontSizeChanged, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Raised by textRegionComboBox_SelectedIndexChanged, which the region menu items drive by
		/// moving that hidden box.
		/// </summary>
		public event OnScreenSettingsForm.OSDRegionChanged OnOSDRegionChanged
		{
			add
			{
				OnScreenSettingsForm.OSDRegionChanged currentHandlers = this.m_onOSDRegionChanged;
				OnScreenSettingsForm.OSDRegionChanged previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDRegionChanged newHandlers = (OnScreenSettingsForm.OSDRegionChanged)System.Delegate.Combine(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDRegionChanged>(ref this.m_onOSDRegionChanged, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.OSDRegionChanged currentHandlers = this.m_onOSDRegionChanged;
				OnScreenSettingsForm.OSDRegionChanged previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDRegionChanged newHandlers = (OnScreenSettingsForm.OSDRegionChanged)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDRegionChanged>(ref this.m_onOSDRegionChanged, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Raised by transparencyComboBox_SelectedIndexChanged, reached through the transparency
		/// menu items or SetTransparentValue.
		/// </summary>
		public event OnScreenSettingsForm.OSDTransparentValueChangeEvent OnOSDTransparentValueChangeEvent
		{
			add
			{
				OnScreenSettingsForm.OSDTransparentValueChangeEvent currentHandlers = this.m_onOSDTransparentValueChangeEvent;
				OnScreenSettingsForm.OSDTransparentValueChangeEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDTransparentValueChangeEvent newHandlers = (OnScreenSettingsForm.OSDTransparentValueChangeEvent)System.Delegate.Combine(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDTransparentValueChangeEvent>(ref this.m_onOSDTransparentValueChangeEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.OSDTransparentValueChangeEvent currentHandlers = this.m_onOSDTransparentValueChangeEvent;
				OnScreenSettingsForm.OSDTransparentValueChangeEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDTransparentValueChangeEvent newHandlers = (OnScreenSettingsForm.OSDTransparentValueChangeEvent)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDTransparentValueChangeEvent>(ref this.m_onOSDTransparentValueChangeEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Raised by timeOutComboBox_SelectedIndexChanged when the encoded value differs from
		/// m_timeOut.
		/// </summary>
		public event OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent OnOSDMessageTimeOutValueChangedEvent
		{
			add
			{
				OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent currentHandlers = this.m_onOSDMessageTimeOutValueChangedEvent;
				OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent newHandlers = (OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent)System.Delegate.Combine(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent>(ref this.m_onOSDMessageTimeOutValueChangedEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent currentHandlers = this.m_onOSDMessageTimeOutValueChangedEvent;
				OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent newHandlers = (OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDMessageTimeOutValueChangedEvent>(ref this.m_onOSDMessageTimeOutValueChangedEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Raised on each state change of the live bottom-placement button. This includes the Shown
		/// handler checking the overlay button for a stored Overlay mode.
		/// </summary>
		public event OnScreenSettingsForm.ShowFaceModeChangedEvent OnShowFaceModeChangedEvent
		{
			add
			{
				OnScreenSettingsForm.ShowFaceModeChangedEvent currentHandlers = this.m_onShowFaceModeChangedEvent;
				OnScreenSettingsForm.ShowFaceModeChangedEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.ShowFaceModeChangedEvent newHandlers = (OnScreenSettingsForm.ShowFaceModeChangedEvent)System.Delegate.Combine(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.ShowFaceModeChangedEvent>(ref this.m_onShowFaceModeChangedEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.ShowFaceModeChangedEvent currentHandlers = this.m_onShowFaceModeChangedEvent;
				OnScreenSettingsForm.ShowFaceModeChangedEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.ShowFaceModeChangedEvent newHandlers = (OnScreenSettingsForm.ShowFaceModeChangedEvent)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.ShowFaceModeChangedEvent>(ref this.m_onShowFaceModeChangedEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Raised in the same way by the playback bottom-placement button.
		/// </summary>
		public event OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback OnShowFaceModeChangedEventForPlayback
		{
			add
			{
				OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback currentHandlers = this.m_onShowFaceModeChangedEventForPlayback;
				OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback newHandlers = (OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback)System.Delegate.Combine(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback>(ref this.m_onShowFaceModeChangedEventForPlayback, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback currentHandlers = this.m_onShowFaceModeChangedEventForPlayback;
				OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback newHandlers = (OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.ShowFaceModeChangedEventForPlayback>(ref this.m_onShowFaceModeChangedEventForPlayback, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Raised by checkBoxShowBackground_CheckedChanged, which SetEnablePosBg and UpdateGUI can
		/// trigger as well as the user.
		/// </summary>
		public event OnScreenSettingsForm.OSDBgTransparentValueChangeEvent OnOSDBgTransparentValueChangeEvent
		{
			add
			{
				OnScreenSettingsForm.OSDBgTransparentValueChangeEvent currentHandlers = this.m_onOSDBgTransparentValueChangeEvent;
				OnScreenSettingsForm.OSDBgTransparentValueChangeEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDBgTransparentValueChangeEvent newHandlers = (OnScreenSettingsForm.OSDBgTransparentValueChangeEvent)System.Delegate.Combine(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDBgTransparentValueChangeEvent>(ref this.m_onOSDBgTransparentValueChangeEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.OSDBgTransparentValueChangeEvent currentHandlers = this.m_onOSDBgTransparentValueChangeEvent;
				OnScreenSettingsForm.OSDBgTransparentValueChangeEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDBgTransparentValueChangeEvent newHandlers = (OnScreenSettingsForm.OSDBgTransparentValueChangeEvent)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDBgTransparentValueChangeEvent>(ref this.m_onOSDBgTransparentValueChangeEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Raised by checkBoxShowPosOnSnapshot_CheckedChanged, reachable from
		/// SetEnableShowPosOnSnapshot, UpdateGUI or a click.
		/// </summary>
		public event OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent OnOSDShowOnSnapshotValueChangeEvent
		{
			add
			{
				OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent currentHandlers = this.m_onOSDShowOnSnapshotValueChangeEvent;
				OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent newHandlers = (OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent)System.Delegate.Combine(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent>(ref this.m_onOSDShowOnSnapshotValueChangeEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
			remove
			{
				OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent currentHandlers = this.m_onOSDShowOnSnapshotValueChangeEvent;
				OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent previousHandlers;
				do
				{
					previousHandlers = currentHandlers;
					OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent newHandlers = (OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent)System.Delegate.Remove(previousHandlers, value);
					currentHandlers = System.Threading.Interlocked.CompareExchange<OnScreenSettingsForm.OSDShowOnSnapshotValueChangeEvent>(ref this.m_onOSDShowOnSnapshotValueChangeEvent, newHandlers, previousHandlers);
				}
				while (currentHandlers != previousHandlers);
			}
		}
		/// <summary>
		/// Read once by the Shown handler, which checks textColorShowCheckBox only when this is
		/// true. Setting it afterwards leaves the box as it is, while the box handler keeps the
		/// field current.
		/// </summary>
		public bool EnableTextShowOnScreen
		{
			get
			{
				return this.m_enableTextShowOnScreen;
			}
			set
			{
				this.m_enableTextShowOnScreen = value;
			}
		}
		/// <summary>
		/// Both manager lists are held by reference and are used only by the two Test buttons.
		/// </summary>
		public OnScreenSettingsForm(List<VV.Face.LiveFacePanelManager> liveFacePanelManagerList, List<VV.Face.PlaybackFacePanelManager> playbackFacePanelManagerList)
		{
			// Must come first, because the arrays and setter calls below read controls that exist
			// only after it runs.
			this.InitializeComponent();
			this.m_liveFacePanelManagerList = liveFacePanelManagerList;
			this.m_playbackFacePanelManagerList = playbackFacePanelManagerList;
			// The order must match textRegionComboBox's items. A menu item's position in this
			// array is used as the combo box index in both directions.
			ToolStripMenuItem[] posTextRegionToolStripButton = new ToolStripMenuItem[]
			{
				this.textRegionWholeToolStripMenuItem,
				this.textRegionLeftToolStripMenuItem,
				this.textRegionRightToolStripMenuItem,
				this.textRegionTopToolStripMenuItem,
				this.textRegionDownToolStripMenuItem
			};
			// The order must match transparencyComboBox's items. Index i stands for i times ten
			// percent, so 3 is "30%".
			ToolStripMenuItem[] posTToolStripButton = new ToolStripMenuItem[]
			{
				this.posTNoToolStripMenuItem,
				this.posT10ToolStripMenuItem,
				this.posT20ToolStripMenuItem,
				this.posT30ToolStripMenuItem,
				this.posT40ToolStripMenuItem,
				this.posT50ToolStripMenuItem,
				this.posT60ToolStripMenuItem
			};
			// Both arrays must be set before SetRegion below and before any SetTransparentValue
			// call, because both index into them.
			this.m_posTextRegionToolStripButton = posTextRegionToolStripButton;
			this.m_posTToolStripButton = posTToolStripButton;
			// No handlers are attached yet, so these calls only set up the controls and raise
			// nothing.
			this.SetColor(this.m_color);
			// m_size is 1 here, so the middle button is checked.
			this.SetFontSize(this.m_size);
			// m_region is 0 here, so Whole is selected and the split button takes the Whole item's
			// text and image. The transparency and time-out boxes are not touched here and have no
			// selection until SetTransparentValue and SetTimeOut are called.
			this.SetRegion(this.m_region);
			// Translation runs last, after every default text has been set.
			this.Text = LangTranslator.Translate(this.Text);
			LangTranslator.TranslateAllControls(this.Controls);
		}
		/// <summary>
		/// Stores the flag only. The Shown handler copies it into its check box, so a call made
		/// after the dialog is on screen changes what the getter returns but not what the box
		/// shows.
		/// </summary>
		public void SetEnableAnalogPTZ(bool enable)
		{
			this.m_enableAnalogPTZ = enable;
		}
		public void SetEnableDigitalPTZ(bool enable)
		{
			this.m_enableDigitalPTZ = enable;
		}
		public void SetEnableRecordingStatusIcon(bool enable)
		{
			this.m_enableRecordingIcon = enable;
		}
		public void SetEnableCaptureIcon(bool enable)
		{
			this.m_enableCaptureIcon = enable;
		}
		public void SetEnableShowEventIconOnVideo(bool enable)
		{
			this.m_enableShowEventIconOnVideo = enable;
		}
		public void SetEnableEventFlashingOnVideo(bool enable)
		{
			this.m_enableEventFlashingOnVideo = enable;
		}
		public void SetEnableVideoCommentIcon(bool enable)
		{
			this.m_enableVideoCommentIcon = enable;
		}
		public void SetEnableSpotControlIcon(bool enable)
		{
			this.m_enableSpotControlIcon = enable;
		}
		public void SetEnableAnalyticInfoOnVideo(bool enable)
		{
			this.m_enableAnalyticInfoOnVideo = enable;
		}
		public void SetEnableExtraInfoOnVideo(bool enable)
		{
			this.m_enableShowExtraInfoOnVideo = enable;
		}
		public void SetEnableShowOnlyTriggerOnVideo(bool enable)
		{
			this.m_enableShowOnlyTriggerOnVideo = enable;
		}
		/// <summary>
		/// Refreshes the five object-type boxes straight away. Most other setters here leave the
		/// controls alone until the Shown handler runs.
		/// </summary>
		public void SetEnableShowSubtypeOnVideo(int mask)
		{
			this.m_enableShowSubtypeOnVideo = mask;
			this.updateEnableShowSubtypeOnVideoGUI();
		}
		/// <summary>
		/// Writing Checked with a different value runs checkBoxShowBackground_CheckedChanged, so
		/// subscribers are told at once.
		/// </summary>
		public void SetEnablePosBg(bool enabled)
		{
			this.m_enablePosBg = enabled;
			this.checkBoxShowBackground.Checked = this.m_enablePosBg;
		}
		/// <summary>
		/// As with SetEnablePosBg, a change here raises OnOSDShowOnSnapshotValueChangeEvent
		/// straight away.
		/// </summary>
		public void SetEnableShowPosOnSnapshot(bool enabled)
		{
			this.m_enableShowPosOnSnapshot = enabled;
			this.checkBoxShowPosOnSnapshot.Checked = this.m_enableShowPosOnSnapshot;
		}
		/// <summary>
		/// The Shown handler also uses this flag, once, to enable or disable the live Test button.
		/// </summary>
		public void SetEnableFaceOnVideo(bool enable)
		{
			this.m_enableShowFaceOnLiveVideo = enable;
		}
		public void SetEnableFaceOnVideoForPlayback(bool enable)
		{
			this.m_enableShowFaceOnPlaybackVideo = enable;
		}
		/// <summary>
		/// Applied by the Shown handler. Overlay checks the overlay button, which turns the bottom
		/// button off and so raises OnShowFaceModeChangedEvent with Overlay. BottomPanel leaves the
		/// designer's choice unchanged and raises nothing.
		/// </summary>
		public void SetFaceOnVideoMode(VV.Face.LiveFacePanelManager.Modes mode)
		{
			this.m_faceOnLiveVideoMode = mode;
		}
		/// <summary>
		/// Works as SetFaceOnVideoMode does, for the playback buttons and
		/// OnShowFaceModeChangedEventForPlayback.
		/// </summary>
		public void SetFaceOnVideoModeForPlayback(VV.Face.PlaybackFacePanelManager.Modes mode)
		{
			this.m_faceOnPlaybackVideoMode = mode;
		}
		/// <summary>
		/// These getters return fields that the check box handlers overwrite on every change, so
		/// after the dialog closes they hold what the user left on screen.
		/// </summary>
		public bool GetEnableAnalogPTZ()
		{
			return this.m_enableAnalogPTZ;
		}
		public bool GetEnableDigitalPTZ()
		{
			return this.m_enableDigitalPTZ;
		}
		public bool GetEnableRecordingStatusIcon()
		{
			return this.m_enableRecordingIcon;
		}
		public bool GetEnableCaptureIcon()
		{
			return this.m_enableCaptureIcon;
		}
		public bool GetEnableShowEventIconOnVideo()
		{
			return this.m_enableShowEventIconOnVideo;
		}
		public bool GetEnableEventFlashingOnVideo()
		{
			return this.m_enableEventFlashingOnVideo;
		}
		public bool GetEnableVideoCommentIcon()
		{
			return this.m_enableVideoCommentIcon;
		}
		public bool GetEnableSpotControlIcon()
		{
			return this.m_enableSpotControlIcon;
		}
		public bool GetEnableAnalyticInfoOnVideo()
		{
			return this.m_enableAnalyticInfoOnVideo;
		}
		public bool GetEnableExtraInfoOnVideo()
		{
			return this.m_enableShowExtraInfoOnVideo;
		}
		public bool GetEnableShowOnlyTriggerOnVideo()
		{
			return this.m_enableShowOnlyTriggerOnVideo;
		}
		public int GetEnableShowSubtypeOnVideo()
		{
			return this.m_enableShowSubtypeOnVideo;
		}
		public bool GetEnableFaceOnVideo()
		{
			return this.m_enableShowFaceOnLiveVideo;
		}
		public bool GetEnableFaceOnVideoForPlayback()
		{
			return this.m_enableShowFaceOnPlaybackVideo;
		}
		public bool GetEnablePosBg()
		{
			return this.m_enablePosBg;
		}
		public bool GetEnableShowPosOnSnapshot()
		{
			return this.m_enableShowPosOnSnapshot;
		}
		public VV.Face.LiveFacePanelManager.Modes GetFaceOnVideoMode()
		{
			return this.m_faceOnLiveVideoMode;
		}
		public VV.Face.PlaybackFacePanelManager.Modes GetFaceOnVideoModeForPlayback()
		{
			return this.m_faceOnPlaybackVideoMode;
		}
		/// <summary>
		/// Stores only. Neither this nor the Shown handler writes the flag into enableCheckBox;
		/// UpdateGUI does that and gates the POS controls.
		/// </summary>
		public void SetEnable(bool enable)
		{
			this.m_enable = enable;
		}
		public bool GetEnable()
		{
			return this.m_enable;
		}
		/// <summary>
		/// Any int is accepted. Values outside BLACK..YELLOW, including DEFAULT and NILL, fall back
		/// to GREEN (3). m_color is written before the button is checked so the change handler
		/// raises nothing.
		/// </summary>
		public void SetColor(int colorIdx)
		{
			// A C# enum cast accepts any int, so the switch below, not the cast, decides which
			// values count as valid.
			OnScreenSettingsForm.TextColor textColor = (OnScreenSettingsForm.TextColor)colorIdx;
			this.m_color = (int)textColor;
			switch (textColor)
			{
			case OnScreenSettingsForm.TextColor.BLACK:
				this.blackRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.BLUE:
				this.blueRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.GREEN:
				this.greenRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.RED:
				this.redRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.WHITE:
				this.whiteRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.YELLOW:
				this.yellowRadioButton.Checked = true;
				return;
			default:
				// For example, SetColor(9) stores 3 and checks Green, and GetColor then returns 3,
				// not 9.
				this.m_color = 3;
				this.greenRadioButton.Checked = true;
				return;
			}
		}
		/// <summary>
		/// Returns the stored m_color when no colour button is checked.
		/// </summary>
		public int GetColor()
		{
			// Only one button in colorGroupBox can be checked at a time, so the order of the tests
			// below does not change the answer.
			OnScreenSettingsForm.TextColor textColor = (OnScreenSettingsForm.TextColor)this.m_color;
			if (this.whiteRadioButton.Checked)
			{
				textColor = OnScreenSettingsForm.TextColor.WHITE;
			}
			else
			{
				if (this.blackRadioButton.Checked)
				{
					textColor = OnScreenSettingsForm.TextColor.BLACK;
				}
				else
				{
					if (this.blueRadioButton.Checked)
					{
						textColor = OnScreenSettingsForm.TextColor.BLUE;
					}
					else
					{
						if (this.redRadioButton.Checked)
						{
							textColor = OnScreenSettingsForm.TextColor.RED;
						}
						else
						{
							if (this.yellowRadioButton.Checked)
							{
								textColor = OnScreenSettingsForm.TextColor.YELLOW;
							}
							else
							{
								if (this.greenRadioButton.Checked)
								{
									textColor = OnScreenSettingsForm.TextColor.GREEN;
								}
							}
						}
					}
				}
			}
			return (int)textColor;
		}
		/// <summary>
		/// DEFAULT and NILL leave the current camera-name button as it is; nothing is cleared.
		/// </summary>
		public void SetTextColor(OnScreenSettingsForm.TextColor textcolor)
		{
			// The camera-name buttons have no change handler and no backing field. Their checked
			// state is the whole setting, and checking one raises no event.
			switch (textcolor)
			{
			case OnScreenSettingsForm.TextColor.BLACK:
				this.blackTextRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.BLUE:
				this.blueTextRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.GREEN:
				this.greenTextRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.RED:
				this.redTextRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.WHITE:
				this.whiteTextRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.YELLOW:
				this.yellowTextRadioButton.Checked = true;
				return;
			case OnScreenSettingsForm.TextColor.DEFAULT:
			case OnScreenSettingsForm.TextColor.NILL:
				break;
			default:
				return;
			}
		}
		/// <summary>
		/// The camera-name buttons all start unchecked, so this returns DEFAULT until SetTextColor
		/// is called or the user picks one.
		/// </summary>
		public OnScreenSettingsForm.TextColor GetTextColor()
		{
			if (this.blackTextRadioButton.Checked)
			{
				return OnScreenSettingsForm.TextColor.BLACK;
			}
			if (this.blueTextRadioButton.Checked)
			{
				return OnScreenSettingsForm.TextColor.BLUE;
			}
			if (this.greenTextRadioButton.Checked)
			{
				return OnScreenSettingsForm.TextColor.GREEN;
			}
			if (this.redTextRadioButton.Checked)
			{
				return OnScreenSettingsForm.TextColor.RED;
			}
			if (this.whiteTextRadioButton.Checked)
			{
				return OnScreenSettingsForm.TextColor.WHITE;
			}
			if (this.yellowTextRadioButton.Checked)
			{
				return OnScreenSettingsForm.TextColor.YELLOW;
			}
			return OnScreenSettingsForm.TextColor.DEFAULT;
		}
		/// <summary>
		/// 0 is small, 1 middle and 2 large. Falls back to m_size when no button is checked.
		/// </summary>
		public int GetFontSize()
		{
			if (this.smallRadioButton.Checked)
			{
				return 0;
			}
			if (this.middleRadioButton.Checked)
			{
				return 1;
			}
			if (this.largeRadioButton.Checked)
			{
				return 2;
			}
			return this.m_size;
		}
		/// <summary>
		/// Out-of-range sizes fall back to 1, the middle button. m_size is written first so the
		/// change handler raises nothing.
		/// </summary>
		public void SetFontSize(int size)
		{
			this.m_size = size;
			switch (size)
			{
			case 0:
				this.smallRadioButton.Checked = true;
				return;
			case 1:
				this.middleRadioButton.Checked = true;
				return;
			case 2:
				this.largeRadioButton.Checked = true;
				return;
			default:
				this.m_size = 1;
				this.middleRadioButton.Checked = true;
				return;
			}
		}
		/// <summary>
		/// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
		/// caller.
		/// </summary>
		private void okBTN_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// m_enable is synced on every toggle of the box, so this reports a difference only after
		/// SetEnable was called without UpdateGUI.
		/// </summary>
		public bool CheckEnableStatusChanged()
		{
			return this.m_enable != this.enableCheckBox.Checked;
		}
		public bool CheckColorChanged()
		{
			// Only White and Black are tested. With m_color 3 and White checked, color becomes 1
			// and this returns true. With m_color 1 and Red checked, color stays 1 and it returns
			// false.
			int color = this.m_color;
			if (this.whiteRadioButton.Checked)
			{
				color = 1;
			}
			else
			{
				if (this.blackRadioButton.Checked)
				{
					color = 0;
				}
			}
			return this.m_color != color;
		}
		public bool CheckFontSizeChange()
		{
			// Compares the checked button with m_size, and returns false when nothing is checked.
			// The size handler advances m_size whenever a subscriber is attached, so a true result
			// means a change that no subscriber was told about.
			int size = this.m_size;
			if (this.middleRadioButton.Checked)
			{
				size = 1;
			}
			else
			{
				if (this.smallRadioButton.Checked)
				{
					size = 0;
				}
				else
				{
					if (this.largeRadioButton.Checked)
					{
						size = 2;
					}
				}
			}
			return this.m_size != size;
		}
		public void SetTransparentValue(int value)
		{
			// Stored first so transparencyComboBox_SelectedIndexChanged finds no difference and
			// stays silent. Anything outside 0..6 falls back to index 3, the "30%" entry.
			this.m_transValue = value;
			if (value >= 0 && value < this.transparencyComboBox.Items.Count)
			{
				this.transparencyComboBox.SelectedIndex = value;
			}
			else
			{
				// Unlike SetRegion, the fallback is stored before the selection moves.
				// SetTransparentValue(9) therefore ends with m_transValue 3, index 3 selected and
				// no event raised.
				this.m_transValue = 3;
				this.transparencyComboBox.SelectedIndex = 3;
			}
			// m_transValue is a valid index by this point, so the split button shows the same text
			// and image as the chosen menu item.
			this.posTToolStripMenuItem.Text = this.m_posTToolStripButton[this.m_transValue].Text;
			this.posTToolStripMenuItem.Image = this.m_posTToolStripButton[this.m_transValue].Image;
		}
		/// <summary>
		/// Returns -1 while nothing has been selected.
		/// </summary>
		public int GetTransparentValue()
		{
			return this.transparencyComboBox.SelectedIndex;
		}
		/// <summary>
		/// Raises OnOSDEnable on every toggle, then enables or disables the POS controls to match.
		/// </summary>
		private void enableCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// The field is synced before the raise, so subscribers that call GetEnable see the new
			// state.
			this.m_enable = this.enableCheckBox.Checked;
			if (this.m_onOSDEnable != null)
			{
				this.m_onOSDEnable(this, this.m_enable);
			}
			// UpdateGUI then finds the box and the field equal, and only refreshes the Enabled
			// states and the background and snapshot boxes.
			this.UpdateGUI();
		}
		/// <summary>
		/// Writing enableCheckBox.Checked re-enters enableCheckBox_CheckedChanged, which raises
		/// OnOSDEnable and calls back here. The guard ends that loop because the states then match.
		/// </summary>
		public void UpdateGUI()
		{
			if (this.enableCheckBox.Checked != this.m_enable)
			{
				this.enableCheckBox.Checked = this.m_enable;
			}
			// After SetEnable followed by UpdateGUI, the inner UpdateGUI reached through the box
			// handler has already run these lines, so they run a second time here with the same
			// values.
			this.colorGroupBox.Enabled = this.m_enable;
			this.transparencyComboBox.Enabled = this.m_enable;
			this.fontSizeGroupBox.Enabled = this.m_enable;
			this.textRegionComboBox.Enabled = this.m_enable;
			this.timeOutComboBox.Enabled = this.m_enable;
			this.posTToolStrip.Enabled = this.m_enable;
			this.posTextRegionToolStrip.Enabled = this.m_enable;
			// A differing value here raises OnOSDBgTransparentValueChangeEvent or
			// OnOSDShowOnSnapshotValueChangeEvent through the check box handlers.
			this.checkBoxShowBackground.Checked = this.m_enablePosBg;
			this.checkBoxShowBackground.Enabled = this.m_enable;
			this.checkBoxShowPosOnSnapshot.Checked = this.m_enableShowPosOnSnapshot;
			this.checkBoxShowPosOnSnapshot.Enabled = this.m_enable;
		}
		/// <summary>
		/// Shared by all three size buttons. It runs for the button turning off as well as the one
		/// turning on, and whichever call comes second finds m_size already updated and raises
		/// nothing. m_size advances only when a handler is attached, so with none attached
		/// CheckFontSizeChange keeps reporting the change.
		/// </summary>
		private void smallRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			int fontSize = this.GetFontSize();
			if (fontSize != this.m_size)
			{
				if (this.m_onOSDFontSizeChanged != null)
				{
					// Stored before the raise, so during the callback CheckFontSizeChange already
					// returns false.
					this.m_size = fontSize;
					this.m_onOSDFontSizeChanged(this, fontSize);
				}
			}
		}
		/// <summary>
		/// Shared by all six colour buttons and follows the same rule as the size handler. The
		/// value sent is a TextColor number, and m_color changes only when a handler is attached.
		/// </summary>
		private void whiteRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			int color = this.GetColor();
			if (this.m_color != color)
			{
				if (this.m_onOSDFontColorChanged != null)
				{
					this.m_color = color;
					this.m_onOSDFontColorChanged(this, this.m_color);
				}
			}
		}
		/// <summary>
		/// Returns -1 while nothing has been selected.
		/// </summary>
		public int GetRegion()
		{
			return this.textRegionComboBox.SelectedIndex;
		}
		public void SetRegion(int region)
		{
			// Stored before the selection moves so the SelectedIndexChanged handler finds no
			// difference. The raw value is kept even when it is outside 0..4.
			this.m_region = region;
			// Zero takes the else branch too, which selects index 0 all the same.
			if (region > 0 && region < this.textRegionComboBox.Items.Count)
			{
				// For example, SetRegion(3) stores 3 and selects Top. The handler then finds 3
				// equal to m_region and raises nothing.
				this.textRegionComboBox.SelectedIndex = region;
			}
			else
			{
				this.textRegionComboBox.SelectedIndex = 0;
			}
			// Indexes the five menu items, which are in the same order as the combo box items: 0
			// Whole, 1 Left, 2 Right, 3 Top, 4 Bottom.
			this.posTextRegionToolStripButton.Text = this.m_posTextRegionToolStripButton[this.textRegionComboBox.SelectedIndex].Text;
			this.posTextRegionToolStripButton.Image = this.m_posTextRegionToolStripButton[this.textRegionComboBox.SelectedIndex].Image;
		}
		/// <summary>
		/// Fires only when the index differs from m_region. SetRegion stores m_region before it
		/// moves the selection, so an in-range value set from code is not echoed back to
		/// subscribers. An out-of-range region such as 9 leaves m_region at 9 while the box moves
		/// to 0, so this handler then resets m_region to 0 and raises the event.
		/// </summary>
		private void textRegionComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Example: clicking Left in the menu while m_region is 0 moves the index to 1, so
			// m_region becomes 1 and subscribers receive 1.
			if (this.textRegionComboBox.SelectedIndex != this.m_region)
			{
				this.m_region = this.textRegionComboBox.SelectedIndex;
				if (this.m_onOSDRegionChanged != null)
				{
					this.m_onOSDRegionChanged(this, this.m_region);
				}
			}
		}
		private void transparencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Example: choosing the 40% menu item while m_transValue is 2 selects index 4. That
			// differs, so 4 is stored and sent.
			if (this.m_transValue != this.transparencyComboBox.SelectedIndex)
			{
				this.m_transValue = this.transparencyComboBox.SelectedIndex;
				if (this.m_onOSDTransparentValueChangeEvent != null)
				{
					this.m_onOSDTransparentValueChangeEvent(this, this.m_transValue);
				}
			}
		}
		public void SetEventAlertEnabled(bool enabled)
		{
			// The box sits in groupBox8, which the designer hides, and has no change handler, so
			// its Checked state is the only copy of this setting.
			this.checkBoxShowEventAlert.Checked = enabled;
		}
		public bool GetEventAlertEnabled()
		{
			return this.checkBoxShowEventAlert.Checked;
		}
		/// <summary>
		/// The value is an item index, not a number of seconds: 0 is "10 seconds", 5 is "1 minute",
		/// and -1 selects the last item, "Infinite". An index past the end of the list falls back
		/// to 5.
		/// </summary>
		public void SetTimeOut(int timeout)
		{
			// Set before the selection so timeOutComboBox_SelectedIndexChanged compares equal and
			// raises nothing.
			this.m_timeOut = timeout;
			// Example: SetTimeOut(-1) selects index 10, "Infinite". The handler gets -1 from
			// GetTimeOut, equal to m_timeOut, so nothing is raised.
			if (timeout == -1)
			{
				this.timeOutComboBox.SelectedIndex = this.timeOutComboBox.Items.Count - 1;
			}
			else
			{
				if (timeout < this.timeOutComboBox.Items.Count)
				{
					this.timeOutComboBox.SelectedIndex = timeout;
				}
				else
				{
					// Example: SetTimeOut(20) stores 5 and selects "1 minute".
					this.m_timeOut = 5;
					this.timeOutComboBox.SelectedIndex = 5;
				}
			}
		}
		/// <summary>
		/// Maps the last item to -1 and every other item to its index, so the result round-trips
		/// through SetTimeOut.
		/// </summary>
		public int GetTimeOut()
		{
			try
			{
				// With no selection, SelectedIndex is -1, which is not the last index, so -1 is
				// returned. SetTimeOut reads -1 as the last item.
				if (this.timeOutComboBox.SelectedIndex == this.timeOutComboBox.Items.Count - 1)
				{
					return -1;
				}
				return this.timeOutComboBox.SelectedIndex;
			}
			catch
			{
			}
			// Reached only if reading the combo box throws. It then selects index 1, "20 seconds",
			// and reports that.
			this.timeOutComboBox.SelectedIndex = 1;
			return 1;
		}
		/// <summary>
		/// Raises OnOSDMessageTimeOutValueChangedEvent with the same index encoding as GetTimeOut,
		/// and only when the value differs from m_timeOut.
		/// </summary>
		private void timeOutComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Comparing through GetTimeOut puts both sides in the same encoding, so SetTimeOut(-1)
			// followed by its Infinite selection compares -1 with -1.
			if (this.m_timeOut != this.GetTimeOut())
			{
				if (this.timeOutComboBox.SelectedIndex == -1)
				{
					this.m_timeOut = Convert.ToInt32(this.timeOutComboBox.Text);
				}
				else
				{
					// Example: picking "3 minutes" stores and sends 7; picking "Infinite" stores
					// and sends -1.
					if (this.timeOutComboBox.SelectedIndex == this.timeOutComboBox.Items.Count - 1)
					{
						this.m_timeOut = -1;
					}
					else
					{
						this.m_timeOut = this.timeOutComboBox.SelectedIndex;
					}
				}
				if (this.m_onOSDMessageTimeOutValueChangedEvent != null)
				{
					this.m_onOSDMessageTimeOutValueChangedEvent(this, this.m_timeOut);
				}
			}
		}
		/// <summary>
		/// Copies the m_ fields, which the caller sets before showing, into the controls. Each box
		/// whose state changes runs its handler, which writes the same value back to its field.
		/// </summary>
		private void OnScreenSettingsForm_Shown(object sender, EventArgs e)
		{
			// The box starts unchecked, so only true needs writing.
			if (this.m_enableTextShowOnScreen)
			{
				this.textColorShowCheckBox.Checked = true;
			}
			// Several of these boxes start checked in the designer while their flags default to
			// false. A flag the caller never set therefore unchecks its box here, and the box's
			// handler stores false again.
			this.showDPTZCheckBox.Checked = this.m_enableDigitalPTZ;
			this.showAPTZCheckBox.Checked = this.m_enableAnalogPTZ;
			this.showRecIconCheckBox.Checked = this.m_enableRecordingIcon;
			this.checkBoxCapture.Checked = this.m_enableCaptureIcon;
			this.checkBoxEnableVideoCommentIcon.Checked = this.m_enableVideoCommentIcon;
			this.checkBoxSpotControl.Checked = this.m_enableSpotControlIcon;
			// If the flag is false, this unchecks the designer-checked box, and its handler
			// disables the extra-info, trigger-only and object-type boxes.
			this.showAnalyticInfoCheckBox.Checked = this.m_enableAnalyticInfoOnVideo;
			// Set explicitly because the analytic check box handler runs only when that box's
			// state actually changes.
			this.checkBoxShowObjectExtraInfo.Enabled = this.showAnalyticInfoCheckBox.Checked;
			this.checkBoxShowDetectedFace.Checked = this.m_enableShowFaceOnLiveVideo;
			this.checkBoxShowObjectExtraInfo.Checked = this.m_enableShowExtraInfoOnVideo;
			this.checkBoxShowOnlyTriggerObject.Checked = this.m_enableShowOnlyTriggerOnVideo;
			this.checkBoxShowEventIconOnVideo.Checked = this.m_enableShowEventIconOnVideo;
			this.checkBoxEventIconFlashingOnTriggering.Checked = this.m_enableEventFlashingOnVideo;
			this.checkBoxShowDetectedFaceInPlayback.Checked = this.m_enableShowFaceOnPlaybackVideo;
			// Decided once from the flag. Later toggles of the live pop-up box change only the
			// field, not this button.
			if (this.m_enableShowFaceOnLiveVideo)
			{
				this.btnTestShowFace.Enabled = true;
			}
			else
			{
				this.btnTestShowFace.Enabled = false;
			}
			// The bottom button starts checked, so for BottomPanel this write changes nothing and
			// raises no mode event. For Overlay, checking the overlay button turns the bottom one
			// off, and its handler raises Overlay.
			if (this.m_faceOnLiveVideoMode == VV.Face.LiveFacePanelManager.Modes.BottomPanel)
			{
				this.radioButtonPopUpFaceOnBottom.Checked = true;
			}
			else
			{
				this.radioButtonPopUpFaceOnOverlay.Checked = true;
			}
			// Follows the same logic for playback. The early return means only one of the two
			// buttons is written.
			if (this.m_faceOnPlaybackVideoMode == VV.Face.PlaybackFacePanelManager.Modes.BottomPanel)
			{
				this.radioButtonPopUpFaceOnBottomForPlayback.Checked = true;
				return;
			}
			this.radioButtonPopUpFaceOnOverlayForPlayback.Checked = true;
		}
		private void textColorShowCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// cameraNameColorGroupBox starts enabled, and this handler runs only on a change, so
			// the group stays enabled while the box is left unchecked.
			this.m_enableTextShowOnScreen = this.textColorShowCheckBox.Checked;
			this.cameraNameColorGroupBox.Enabled = this.m_enableTextShowOnScreen;
		}
		private void showDPTZCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableDigitalPTZ = this.showDPTZCheckBox.Checked;
		}
		private void showAPTZCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableAnalogPTZ = this.showAPTZCheckBox.Checked;
		}
		/// <summary>
		/// Shared Click handler for all five region items. The hidden combo box holds the real
		/// value, and changing its index raises OnOSDRegionChanged through that box's own handler.
		/// </summary>
		private void textRegionWholeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Matches the clicked item by reference against the array; an item that is not in it
			// changes nothing.
			for (int i = 0; i < this.m_posTextRegionToolStripButton.Length; i++)
			{
				if ((ToolStripMenuItem)sender == this.m_posTextRegionToolStripButton[i])
				{
					// Moving the combo box runs textRegionComboBox_SelectedIndexChanged, which
					// updates m_region and raises the event when the index differs.
					this.textRegionComboBox.SelectedIndex = i;
					this.posTextRegionToolStripButton.Text = ((ToolStripMenuItem)sender).Text;
					this.posTextRegionToolStripButton.Image = ((ToolStripMenuItem)sender).Image;
				}
			}
		}
		/// <summary>
		/// Shared by all seven transparency items. As with the region strip, moving the hidden
		/// combo box raises the event.
		/// </summary>
		private void posTNoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.m_posTToolStripButton.Length; i++)
			{
				if ((ToolStripMenuItem)sender == this.m_posTToolStripButton[i])
				{
					// Moving the combo box runs transparencyComboBox_SelectedIndexChanged, which
					// stores and sends the index when it differs.
					this.transparencyComboBox.SelectedIndex = i;
					this.posTToolStripMenuItem.Text = ((ToolStripMenuItem)sender).Text;
					this.posTToolStripMenuItem.Image = ((ToolStripMenuItem)sender).Image;
				}
			}
		}
		private void showRecIconCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableRecordingIcon = this.showRecIconCheckBox.Checked;
		}
		private void checkBoxCapture_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableCaptureIcon = this.checkBoxCapture.Checked;
		}
		private void checkBoxEnableVideoCommentIcon_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableVideoCommentIcon = this.checkBoxEnableVideoCommentIcon.Checked;
		}
		private void checkBoxSpotControl_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableSpotControlIcon = this.checkBoxSpotControl.Checked;
		}
		/// <summary>
		/// The extra-info, trigger-only and object-type boxes follow the master box's state.
		/// </summary>
		private void showAnalyticInfoCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// The two face pop-up boxes and their placement groups are not in this list, so they
			// stay enabled whatever this box says.
			this.m_enableAnalyticInfoOnVideo = this.showAnalyticInfoCheckBox.Checked;
			this.checkBoxShowObjectExtraInfo.Enabled = this.showAnalyticInfoCheckBox.Checked;
			this.checkBoxShowOnlyTriggerObject.Enabled = this.showAnalyticInfoCheckBox.Checked;
			this.checkBoxShowObjectCar.Enabled = this.showAnalyticInfoCheckBox.Checked;
			this.checkBoxShowObjectPeople.Enabled = this.showAnalyticInfoCheckBox.Checked;
			this.checkBoxShowObjectMotorcycle.Enabled = this.showAnalyticInfoCheckBox.Checked;
			this.checkBoxShowObjectFace.Enabled = this.showAnalyticInfoCheckBox.Checked;
			this.checkBoxShowObjectUnknown.Enabled = this.showAnalyticInfoCheckBox.Checked;
		}
		private void checkBoxShowDetectedFace_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableShowFaceOnLiveVideo = this.checkBoxShowDetectedFace.Checked;
		}
		/// <summary>
		/// Previews the pop-up, alternating a sample face for even manager indexes and a sample
		/// licence plate for odd ones.
		/// </summary>
		private void btnTestShowFace_Click(object sender, EventArgs e)
		{
			// The manager returned for the constructor's list supplies m_idx, which picks both the
			// kind of sample and its label.
			VV.Face.LiveFacePanelManager freeManager = VV.Face.LiveFacePanelManager.GetFreeManager(this.m_liveFacePanelManagerList);
			// Example: a manager with m_idx 4 shows the face image labelled "Person 4", and one
			// with m_idx 3 shows the plate image with plate text "LPR 3".
			if (freeManager.m_idx % 2 == 0)
			{
				VV.Face.LiveFacePanelManager.Types type = VV.Face.LiveFacePanelManager.Types.Face;
				VV.Face.LiveFacePanelManager.FaceData faceData = new VV.Face.LiveFacePanelManager.FaceData();
				faceData.name = "Person " + freeManager.m_idx;
				freeManager.SetImage(VV.Properties.Resources.face, "Face", freeManager.m_idx, DateTime.Now, type, faceData);
			}
			else
			{
				VV.Face.LiveFacePanelManager.Types type = VV.Face.LiveFacePanelManager.Types.LPR;
				VV.Face.LiveFacePanelManager.LPRData lprData = new VV.Face.LiveFacePanelManager.LPRData();
				lprData.isInList = "";
				lprData.lp = "LPR " + freeManager.m_idx;
				lprData.alias = "Alias";
				freeManager.SetImage(VV.Properties.Resources.lp, "License plate", freeManager.m_idx, DateTime.Now, type, lprData);
			}
		}
		/// <summary>
		/// Only the bottom button has a handler. It also runs when that button turns off, so the
		/// else branch covers the overlay choice. The label beside these buttons says a restart is
		/// required.
		/// </summary>
		private void radioButtonPopUpFaceOnBottom_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonPopUpFaceOnBottom.Checked)
			{
				this.m_faceOnLiveVideoMode = VV.Face.LiveFacePanelManager.Modes.BottomPanel;
				if (this.m_onShowFaceModeChangedEvent != null)
				{
					this.m_onShowFaceModeChangedEvent(this, VV.Face.LiveFacePanelManager.Modes.BottomPanel);
				}
			}
			else
			{
				this.m_faceOnLiveVideoMode = VV.Face.LiveFacePanelManager.Modes.Overlay;
				if (this.m_onShowFaceModeChangedEvent != null)
				{
					this.m_onShowFaceModeChangedEvent(this, VV.Face.LiveFacePanelManager.Modes.Overlay);
				}
			}
		}
		private void checkBoxShowObjectExtraInfo_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableShowExtraInfoOnVideo = this.checkBoxShowObjectExtraInfo.Checked;
		}
		private void checkBoxShowOnlyTriggerObject_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableShowOnlyTriggerOnVideo = this.checkBoxShowOnlyTriggerObject.Checked;
		}
		/// <summary>
		/// Sets or clears one bit to match the sender. Bits above 4 are never touched here, so they
		/// keep whatever SetEnableShowSubtypeOnVideo stored.
		/// </summary>
		private void updateEnableShowSubtypeOnVideo(object sender, int bit)
		{
			// Example: with the default 65535, clearing Face (bit 4) gives 65535 & ~16 = 65519,
			// and checking it again ORs 16 back in to give 65535.
			if (((CheckBox)sender).Checked)
			{
				this.m_enableShowSubtypeOnVideo |= 1 << bit;
				return;
			}
			this.m_enableShowSubtypeOnVideo &= ~(1 << bit);
		}
		/// <summary>
		/// Example: a mask of 22 (binary 10110) checks Human, Motor Vehicle and Face and clears
		/// Unknown and Motorcycle/bicycle. Each box whose state changes runs its own handler, which
		/// writes the same bit back.
		/// </summary>
		private void updateEnableShowSubtypeOnVideoGUI()
		{
			// The designer checks all five boxes, so with the default mask these writes change
			// nothing and no handler runs.
			this.checkBoxShowObjectUnknown.Checked = ((this.m_enableShowSubtypeOnVideo & 1) > 0);
			this.checkBoxShowObjectPeople.Checked = ((this.m_enableShowSubtypeOnVideo & 2) > 0);
			this.checkBoxShowObjectCar.Checked = ((this.m_enableShowSubtypeOnVideo & 4) > 0);
			this.checkBoxShowObjectMotorcycle.Checked = ((this.m_enableShowSubtypeOnVideo & 8) > 0);
			this.checkBoxShowObjectFace.Checked = ((this.m_enableShowSubtypeOnVideo & 16) > 0);
		}
		private void checkBoxShowObjectUnknown_CheckedChanged(object sender, EventArgs e)
		{
			// The bit numbers passed by these five handlers must match the masks 1, 2, 4, 8 and 16
			// that updateEnableShowSubtypeOnVideoGUI tests.
			this.updateEnableShowSubtypeOnVideo(sender, 0);
		}
		private void checkBoxShowObjectPeople_CheckedChanged(object sender, EventArgs e)
		{
			this.updateEnableShowSubtypeOnVideo(sender, 1);
		}
		private void checkBoxShowObjectCar_CheckedChanged(object sender, EventArgs e)
		{
			this.updateEnableShowSubtypeOnVideo(sender, 2);
		}
		private void checkBoxShowObjectMotorcycle_CheckedChanged(object sender, EventArgs e)
		{
			this.updateEnableShowSubtypeOnVideo(sender, 3);
		}
		private void checkBoxShowObjectFace_CheckedChanged(object sender, EventArgs e)
		{
			this.updateEnableShowSubtypeOnVideo(sender, 4);
		}
		/// <summary>
		/// The event carries the flag as 1 or 0, not as a transparency value.
		/// </summary>
		private void checkBoxShowBackground_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enablePosBg = this.checkBoxShowBackground.Checked;
			if (this.m_onOSDBgTransparentValueChangeEvent != null)
			{
				this.m_onOSDBgTransparentValueChangeEvent(this, this.m_enablePosBg ? 1 : 0);
			}
		}
		private void checkBoxShowPosOnSnapshot_CheckedChanged(object sender, EventArgs e)
		{
			// Stored before the raise, so GetEnableShowPosOnSnapshot called inside a subscriber
			// returns the new state.
			this.m_enableShowPosOnSnapshot = this.checkBoxShowPosOnSnapshot.Checked;
			if (this.m_onOSDShowOnSnapshotValueChangeEvent != null)
			{
				this.m_onOSDShowOnSnapshotValueChangeEvent(this, this.m_enableShowPosOnSnapshot ? 1 : 0);
			}
		}
		/// <summary>
		/// Same arrangement as the live buttons: one handler on the bottom button covers both
		/// choices.
		/// </summary>
		private void radioButtonPopUpFaceOnBottomForPlayback_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonPopUpFaceOnBottomForPlayback.Checked)
			{
				this.m_faceOnPlaybackVideoMode = VV.Face.PlaybackFacePanelManager.Modes.BottomPanel;
				if (this.m_onShowFaceModeChangedEventForPlayback != null)
				{
					this.m_onShowFaceModeChangedEventForPlayback(this, VV.Face.PlaybackFacePanelManager.Modes.BottomPanel);
				}
			}
			else
			{
				this.m_faceOnPlaybackVideoMode = VV.Face.PlaybackFacePanelManager.Modes.Overlay;
				if (this.m_onShowFaceModeChangedEventForPlayback != null)
				{
					this.m_onShowFaceModeChangedEventForPlayback(this, VV.Face.PlaybackFacePanelManager.Modes.Overlay);
				}
			}
		}
		private void checkBoxShowDetectedFaceInPlayback_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableShowFaceOnPlaybackVideo = this.checkBoxShowDetectedFaceInPlayback.Checked;
		}
		/// <summary>
		/// Does nothing when no free manager is returned; otherwise alternates face and plate
		/// samples by index like the live test.
		/// </summary>
		private void btnTestShowFaceInPlayback_Click(object sender, EventArgs e)
		{
			VV.Face.PlaybackFacePanelManager freeManager = VV.Face.PlaybackFacePanelManager.GetFreeManager(this.m_playbackFacePanelManagerList);
			if (freeManager != null)
			{
				// Example: m_idx 2 gives the face image labelled "Person 2", and an odd index
				// gives the plate image with isInList set to true.
				if (freeManager.m_idx % 2 == 0)
				{
					VV.Face.PlaybackFacePanelManager.Types type = VV.Face.PlaybackFacePanelManager.Types.Face;
					VV.Face.PlaybackFacePanelManager.FaceData faceData = new VV.Face.PlaybackFacePanelManager.FaceData();
					faceData.name = "Person " + freeManager.m_idx;
					freeManager.SetImage(VV.Properties.Resources.face, "Face", freeManager.m_idx, DateTime.Now, type, faceData);
				}
				else
				{
					VV.Face.PlaybackFacePanelManager.Types type = VV.Face.PlaybackFacePanelManager.Types.LPR;
					VV.Face.PlaybackFacePanelManager.LPRData lprData = new VV.Face.PlaybackFacePanelManager.LPRData();
					lprData.isInList = true;
					lprData.lp = "LPR " + freeManager.m_idx;
					lprData.alias = "Alias";
					freeManager.SetImage(VV.Properties.Resources.lp, "License plate", freeManager.m_idx, DateTime.Now, type, lprData);
				}
			}
		}
		private void checkBoxShowEventIconOnVideo_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableShowEventIconOnVideo = this.checkBoxShowEventIconOnVideo.Checked;
		}
		private void checkBoxEventIconFlashingOnTriggering_CheckedChanged(object sender, EventArgs e)
		{
			this.m_enableEventFlashingOnVideo = this.checkBoxEventIconFlashingOnTriggering.Checked;
		}
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when it exists. base.Dispose then releases the form and
			// the controls it contains.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls, sets their layout and default states, and wires the handlers. Each
		/// designer Checked default is written before its CheckedChanged handler is attached, so
		/// those defaults raise nothing here. The three size buttons share
		/// smallRadioButton_CheckedChanged and the six colour buttons share
		/// whiteRadioButton_CheckedChanged. The camera-name buttons, the two overlay buttons and
		/// checkBoxShowEventAlert get no handler. The region and transparency combo boxes are
		/// hidden, and the split buttons stand in for them. pictureBox2 and pictureBox3 load their
		/// images from the form's resource file, and the rest from project resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnScreenSettingsForm));
			this.fontSizeGroupBox = new GroupBox();
			this.middleRadioButton = new RadioButton();
			this.largeRadioButton = new RadioButton();
			this.smallRadioButton = new RadioButton();
			this.enableCheckBox = new CheckBox();
			this.colorGroupBox = new GroupBox();
			this.yellowRadioButton = new RadioButton();
			this.greenRadioButton = new RadioButton();
			this.blueRadioButton = new RadioButton();
			this.redRadioButton = new RadioButton();
			this.blackRadioButton = new RadioButton();
			this.whiteRadioButton = new RadioButton();
			this.groupBox1 = new GroupBox();
			this.checkBoxShowPosOnSnapshot = new CheckBox();
			this.checkBoxShowBackground = new CheckBox();
			this.posTToolStrip = new ToolStrip();
			this.posTToolStripMenuItem = new ToolStripSplitButton();
			this.posTNoToolStripMenuItem = new ToolStripMenuItem();
			this.posT10ToolStripMenuItem = new ToolStripMenuItem();
			this.posT20ToolStripMenuItem = new ToolStripMenuItem();
			this.posT30ToolStripMenuItem = new ToolStripMenuItem();
			this.posT40ToolStripMenuItem = new ToolStripMenuItem();
			this.posT50ToolStripMenuItem = new ToolStripMenuItem();
			this.posT60ToolStripMenuItem = new ToolStripMenuItem();
			this.posTextRegionToolStrip = new ToolStrip();
			this.posTextRegionToolStripButton = new ToolStripSplitButton();
			this.textRegionWholeToolStripMenuItem = new ToolStripMenuItem();
			this.textRegionLeftToolStripMenuItem = new ToolStripMenuItem();
			this.textRegionRightToolStripMenuItem = new ToolStripMenuItem();
			this.textRegionTopToolStripMenuItem = new ToolStripMenuItem();
			this.textRegionDownToolStripMenuItem = new ToolStripMenuItem();
			this.transparencyComboBox = new ComboBox();
			this.timeOutComboBox = new ComboBox();
			this.textRegionComboBox = new ComboBox();
			this.label1 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.groupBox2 = new GroupBox();
			this.groupBox3 = new GroupBox();
			this.textColorShowCheckBox = new CheckBox();
			this.cameraNameColorGroupBox = new GroupBox();
			this.yellowTextRadioButton = new RadioButton();
			this.greenTextRadioButton = new RadioButton();
			this.whiteTextRadioButton = new RadioButton();
			this.blueTextRadioButton = new RadioButton();
			this.redTextRadioButton = new RadioButton();
			this.blackTextRadioButton = new RadioButton();
			this.groupBox5 = new GroupBox();
			this.pictureBox2 = new PictureBox();
			this.showDPTZCheckBox = new CheckBox();
			this.pictureBox3 = new PictureBox();
			this.showAPTZCheckBox = new CheckBox();
			this.groupBox4 = new GroupBox();
			this.pictureBox4 = new PictureBox();
			this.showRecIconCheckBox = new CheckBox();
			this.groupBox8 = new GroupBox();
			this.checkBoxShowEventAlert = new CheckBox();
			this.groupBoxOthers = new GroupBox();
			this.checkBoxEventIconFlashingOnTriggering = new CheckBox();
			this.pictureBox7 = new PictureBox();
			this.checkBoxShowEventIconOnVideo = new CheckBox();
			this.pictureBox1 = new PictureBox();
			this.checkBoxSpotControl = new CheckBox();
			this.pictureBox6 = new PictureBox();
			this.checkBoxEnableVideoCommentIcon = new CheckBox();
			this.pictureBox5 = new PictureBox();
			this.checkBoxCapture = new CheckBox();
			this.analyticInfoGroupBox = new GroupBox();
			this.checkBoxShowDetectedFaceInPlayback = new CheckBox();
			this.checkBoxShowObjectUnknown = new CheckBox();
			this.checkBoxShowObjectFace = new CheckBox();
			this.checkBoxShowObjectMotorcycle = new CheckBox();
			this.checkBoxShowObjectCar = new CheckBox();
			this.checkBoxShowObjectPeople = new CheckBox();
			this.checkBoxShowOnlyTriggerObject = new CheckBox();
			this.checkBoxShowObjectExtraInfo = new CheckBox();
			this.checkBoxShowDetectedFace = new CheckBox();
			this.showAnalyticInfoCheckBox = new CheckBox();
			this.groupBox6 = new GroupBox();
			this.radioButtonPopUpFaceOnBottom = new RadioButton();
			this.radioButtonPopUpFaceOnOverlay = new RadioButton();
			this.label4 = new Label();
			this.btnTestShowFace = new Button();
			this.groupBox7 = new GroupBox();
			this.btnTestShowFaceInPlayback = new Button();
			this.label5 = new Label();
			this.radioButtonPopUpFaceOnBottomForPlayback = new RadioButton();
			this.radioButtonPopUpFaceOnOverlayForPlayback = new RadioButton();
			this.okBTN = new Button();
			this.fontSizeGroupBox.SuspendLayout();
			this.colorGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.posTToolStrip.SuspendLayout();
			this.posTextRegionToolStrip.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.cameraNameColorGroupBox.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox3).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox4).BeginInit();
			this.groupBox8.SuspendLayout();
			this.groupBoxOthers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox7).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox6).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox5).BeginInit();
			this.analyticInfoGroupBox.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			base.SuspendLayout();
			this.fontSizeGroupBox.Controls.Add(this.middleRadioButton);
			this.fontSizeGroupBox.Controls.Add(this.largeRadioButton);
			this.fontSizeGroupBox.Controls.Add(this.smallRadioButton);
			this.fontSizeGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.fontSizeGroupBox.Location = new System.Drawing.Point(314, 45);
			this.fontSizeGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.fontSizeGroupBox.Name = "fontSizeGroupBox";
			this.fontSizeGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.fontSizeGroupBox.Size = new System.Drawing.Size(235, 95);
			this.fontSizeGroupBox.TabIndex = 2;
			this.fontSizeGroupBox.TabStop = false;
			this.fontSizeGroupBox.Text = "Font size";
			this.middleRadioButton.AutoEllipsis = true;
			this.middleRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 136);
			this.middleRadioButton.Location = new System.Drawing.Point(25, 42);
			this.middleRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.middleRadioButton.Name = "middleRadioButton";
			this.middleRadioButton.Size = new System.Drawing.Size(120, 22);
			this.middleRadioButton.TabIndex = 3;
			this.middleRadioButton.TabStop = true;
			this.middleRadioButton.Text = "Middle";
			this.middleRadioButton.UseVisualStyleBackColor = true;
			this.middleRadioButton.CheckedChanged += new System.EventHandler(this.smallRadioButton_CheckedChanged);
			this.largeRadioButton.AutoEllipsis = true;
			this.largeRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 136);
			this.largeRadioButton.Location = new System.Drawing.Point(25, 64);
			this.largeRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.largeRadioButton.Name = "largeRadioButton";
			this.largeRadioButton.Size = new System.Drawing.Size(120, 29);
			this.largeRadioButton.TabIndex = 4;
			this.largeRadioButton.TabStop = true;
			this.largeRadioButton.Text = "Large";
			this.largeRadioButton.UseVisualStyleBackColor = true;
			this.largeRadioButton.CheckedChanged += new System.EventHandler(this.smallRadioButton_CheckedChanged);
			this.smallRadioButton.AutoEllipsis = true;
			this.smallRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 136);
			this.smallRadioButton.Location = new System.Drawing.Point(25, 20);
			this.smallRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.smallRadioButton.Name = "smallRadioButton";
			this.smallRadioButton.Size = new System.Drawing.Size(120, 22);
			this.smallRadioButton.TabIndex = 2;
			this.smallRadioButton.TabStop = true;
			this.smallRadioButton.Text = "small";
			this.smallRadioButton.UseVisualStyleBackColor = true;
			this.smallRadioButton.CheckedChanged += new System.EventHandler(this.smallRadioButton_CheckedChanged);
			this.enableCheckBox.AutoEllipsis = true;
			this.enableCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.enableCheckBox.Location = new System.Drawing.Point(16, 21);
			this.enableCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.enableCheckBox.Name = "enableCheckBox";
			this.enableCheckBox.Size = new System.Drawing.Size(305, 19);
			this.enableCheckBox.TabIndex = 0;
			this.enableCheckBox.Text = "Show on POS and Access control data on the video";
			this.enableCheckBox.UseVisualStyleBackColor = true;
			this.enableCheckBox.CheckedChanged += new System.EventHandler(this.enableCheckBox_CheckedChanged);
			this.colorGroupBox.Controls.Add(this.yellowRadioButton);
			this.colorGroupBox.Controls.Add(this.greenRadioButton);
			this.colorGroupBox.Controls.Add(this.blueRadioButton);
			this.colorGroupBox.Controls.Add(this.redRadioButton);
			this.colorGroupBox.Controls.Add(this.blackRadioButton);
			this.colorGroupBox.Controls.Add(this.whiteRadioButton);
			this.colorGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.colorGroupBox.Location = new System.Drawing.Point(16, 45);
			this.colorGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.colorGroupBox.Name = "colorGroupBox";
			this.colorGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.colorGroupBox.Size = new System.Drawing.Size(292, 96);
			this.colorGroupBox.TabIndex = 1;
			this.colorGroupBox.TabStop = false;
			this.colorGroupBox.Text = "Font color";
			this.yellowRadioButton.AutoEllipsis = true;
			this.yellowRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.yellowRadioButton.ForeColor = System.Drawing.Color.Yellow;
			this.yellowRadioButton.Location = new System.Drawing.Point(163, 66);
			this.yellowRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.yellowRadioButton.Name = "yellowRadioButton";
			this.yellowRadioButton.Size = new System.Drawing.Size(82, 22);
			this.yellowRadioButton.TabIndex = 9;
			this.yellowRadioButton.TabStop = true;
			this.yellowRadioButton.Text = "Yellow";
			this.yellowRadioButton.UseVisualStyleBackColor = true;
			this.yellowRadioButton.CheckedChanged += new System.EventHandler(this.whiteRadioButton_CheckedChanged);
			this.greenRadioButton.AutoEllipsis = true;
			this.greenRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.greenRadioButton.ForeColor = System.Drawing.Color.Green;
			this.greenRadioButton.Location = new System.Drawing.Point(62, 64);
			this.greenRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.greenRadioButton.Name = "greenRadioButton";
			this.greenRadioButton.Size = new System.Drawing.Size(92, 22);
			this.greenRadioButton.TabIndex = 8;
			this.greenRadioButton.TabStop = true;
			this.greenRadioButton.Text = "Green";
			this.greenRadioButton.UseVisualStyleBackColor = true;
			this.greenRadioButton.CheckedChanged += new System.EventHandler(this.whiteRadioButton_CheckedChanged);
			this.blueRadioButton.AutoEllipsis = true;
			this.blueRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.blueRadioButton.ForeColor = System.Drawing.Color.Blue;
			this.blueRadioButton.Location = new System.Drawing.Point(62, 43);
			this.blueRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.blueRadioButton.Name = "blueRadioButton";
			this.blueRadioButton.Size = new System.Drawing.Size(92, 22);
			this.blueRadioButton.TabIndex = 7;
			this.blueRadioButton.TabStop = true;
			this.blueRadioButton.Text = "Blue";
			this.blueRadioButton.UseVisualStyleBackColor = true;
			this.blueRadioButton.CheckedChanged += new System.EventHandler(this.whiteRadioButton_CheckedChanged);
			this.redRadioButton.AutoEllipsis = true;
			this.redRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.redRadioButton.ForeColor = System.Drawing.Color.Red;
			this.redRadioButton.Location = new System.Drawing.Point(163, 22);
			this.redRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.redRadioButton.Name = "redRadioButton";
			this.redRadioButton.Size = new System.Drawing.Size(82, 22);
			this.redRadioButton.TabIndex = 6;
			this.redRadioButton.TabStop = true;
			this.redRadioButton.Text = "Red";
			this.redRadioButton.UseVisualStyleBackColor = true;
			this.redRadioButton.CheckedChanged += new System.EventHandler(this.whiteRadioButton_CheckedChanged);
			this.blackRadioButton.AutoEllipsis = true;
			this.blackRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.blackRadioButton.Location = new System.Drawing.Point(62, 22);
			this.blackRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.blackRadioButton.Name = "blackRadioButton";
			this.blackRadioButton.Size = new System.Drawing.Size(92, 22);
			this.blackRadioButton.TabIndex = 1;
			this.blackRadioButton.TabStop = true;
			this.blackRadioButton.Text = "Black";
			this.blackRadioButton.UseVisualStyleBackColor = true;
			this.blackRadioButton.CheckedChanged += new System.EventHandler(this.whiteRadioButton_CheckedChanged);
			this.whiteRadioButton.AutoEllipsis = true;
			this.whiteRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.whiteRadioButton.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.whiteRadioButton.Location = new System.Drawing.Point(163, 44);
			this.whiteRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.whiteRadioButton.Name = "whiteRadioButton";
			this.whiteRadioButton.Size = new System.Drawing.Size(82, 22);
			this.whiteRadioButton.TabIndex = 0;
			this.whiteRadioButton.TabStop = true;
			this.whiteRadioButton.Text = "White";
			this.whiteRadioButton.UseVisualStyleBackColor = true;
			this.whiteRadioButton.CheckedChanged += new System.EventHandler(this.whiteRadioButton_CheckedChanged);
			this.groupBox1.Controls.Add(this.checkBoxShowPosOnSnapshot);
			this.groupBox1.Controls.Add(this.checkBoxShowBackground);
			this.groupBox1.Controls.Add(this.posTToolStrip);
			this.groupBox1.Controls.Add(this.posTextRegionToolStrip);
			this.groupBox1.Controls.Add(this.transparencyComboBox);
			this.groupBox1.Controls.Add(this.timeOutComboBox);
			this.groupBox1.Controls.Add(this.textRegionComboBox);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(16, 141);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Size = new System.Drawing.Size(533, 283);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.checkBoxShowPosOnSnapshot.AutoEllipsis = true;
			this.checkBoxShowPosOnSnapshot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.checkBoxShowPosOnSnapshot.Location = new System.Drawing.Point(197, 258);
			this.checkBoxShowPosOnSnapshot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxShowPosOnSnapshot.Name = "checkBoxShowPosOnSnapshot";
			this.checkBoxShowPosOnSnapshot.Size = new System.Drawing.Size(224, 19);
			this.checkBoxShowPosOnSnapshot.TabIndex = 20;
			this.checkBoxShowPosOnSnapshot.Text = "Show pos data on capture.";
			this.checkBoxShowPosOnSnapshot.UseVisualStyleBackColor = true;
			this.checkBoxShowPosOnSnapshot.CheckedChanged += new System.EventHandler(this.checkBoxShowPosOnSnapshot_CheckedChanged);
			this.checkBoxShowBackground.AutoEllipsis = true;
			this.checkBoxShowBackground.Checked = true;
			this.checkBoxShowBackground.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.checkBoxShowBackground.Location = new System.Drawing.Point(17, 258);
			this.checkBoxShowBackground.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxShowBackground.Name = "checkBoxShowBackground";
			this.checkBoxShowBackground.Size = new System.Drawing.Size(174, 19);
			this.checkBoxShowBackground.TabIndex = 19;
			this.checkBoxShowBackground.Text = "Show background";
			this.checkBoxShowBackground.UseVisualStyleBackColor = true;
			this.checkBoxShowBackground.CheckedChanged += new System.EventHandler(this.checkBoxShowBackground_CheckedChanged);
			this.posTToolStrip.AllowMerge = false;
			this.posTToolStrip.AutoSize = false;
			this.posTToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.posTToolStrip.CanOverflow = false;
			this.posTToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.posTToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.posTToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.posTToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.posTToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.posTToolStripMenuItem
			});
			this.posTToolStrip.Location = new System.Drawing.Point(197, 113);
			this.posTToolStrip.Name = "posTToolStrip";
			this.posTToolStrip.Padding = new System.Windows.Forms.Padding(0);
			this.posTToolStrip.Size = new System.Drawing.Size(260, 85);
			this.posTToolStrip.TabIndex = 18;
			this.posTToolStripMenuItem.BackColor = System.Drawing.SystemColors.Window;
			this.posTToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.posTNoToolStripMenuItem,
				this.posT10ToolStripMenuItem,
				this.posT20ToolStripMenuItem,
				this.posT30ToolStripMenuItem,
				this.posT40ToolStripMenuItem,
				this.posT50ToolStripMenuItem,
				this.posT60ToolStripMenuItem
			});
			this.posTToolStripMenuItem.Image = VV.Properties.Resources.NoT;
			this.posTToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.posTToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.posTToolStripMenuItem.Name = "posTToolStripMenuItem";
			this.posTToolStripMenuItem.Size = new System.Drawing.Size(161, 82);
			this.posTToolStripMenuItem.Text = "0%";
			this.posTNoToolStripMenuItem.Image = VV.Properties.Resources.NoT;
			this.posTNoToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.posTNoToolStripMenuItem.Name = "posTNoToolStripMenuItem";
			this.posTNoToolStripMenuItem.Size = new System.Drawing.Size(203, 86);
			this.posTNoToolStripMenuItem.Text = "0%";
			this.posTNoToolStripMenuItem.Click += new System.EventHandler(this.posTNoToolStripMenuItem_Click);
			this.posT10ToolStripMenuItem.Image = VV.Properties.Resources.s90T;
			this.posT10ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.posT10ToolStripMenuItem.Name = "posT10ToolStripMenuItem";
			this.posT10ToolStripMenuItem.Size = new System.Drawing.Size(203, 86);
			this.posT10ToolStripMenuItem.Text = "10%";
			this.posT10ToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.posT10ToolStripMenuItem.Click += new System.EventHandler(this.posTNoToolStripMenuItem_Click);
			this.posT20ToolStripMenuItem.Image = VV.Properties.Resources.s80T;
			this.posT20ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.posT20ToolStripMenuItem.Name = "posT20ToolStripMenuItem";
			this.posT20ToolStripMenuItem.Size = new System.Drawing.Size(203, 86);
			this.posT20ToolStripMenuItem.Text = "20%";
			this.posT20ToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.posT20ToolStripMenuItem.Click += new System.EventHandler(this.posTNoToolStripMenuItem_Click);
			this.posT30ToolStripMenuItem.Image = VV.Properties.Resources.s70T;
			this.posT30ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.posT30ToolStripMenuItem.Name = "posT30ToolStripMenuItem";
			this.posT30ToolStripMenuItem.Size = new System.Drawing.Size(203, 86);
			this.posT30ToolStripMenuItem.Text = "30%";
			this.posT30ToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.posT30ToolStripMenuItem.Click += new System.EventHandler(this.posTNoToolStripMenuItem_Click);
			this.posT40ToolStripMenuItem.Image = VV.Properties.Resources.s60T;
			this.posT40ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.posT40ToolStripMenuItem.Name = "posT40ToolStripMenuItem";
			this.posT40ToolStripMenuItem.Size = new System.Drawing.Size(203, 86);
			this.posT40ToolStripMenuItem.Text = "40%";
			this.posT40ToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.posT40ToolStripMenuItem.Click += new System.EventHandler(this.posTNoToolStripMenuItem_Click);
			this.posT50ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.posT50ToolStripMenuItem.Image = VV.Properties.Resources.s50T;
			this.posT50ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.posT50ToolStripMenuItem.Name = "posT50ToolStripMenuItem";
			this.posT50ToolStripMenuItem.Size = new System.Drawing.Size(203, 86);
			this.posT50ToolStripMenuItem.Text = "50%";
			this.posT50ToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.posT50ToolStripMenuItem.Click += new System.EventHandler(this.posTNoToolStripMenuItem_Click);
			this.posT60ToolStripMenuItem.Image = VV.Properties.Resources.s40T;
			this.posT60ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.posT60ToolStripMenuItem.Name = "posT60ToolStripMenuItem";
			this.posT60ToolStripMenuItem.Size = new System.Drawing.Size(203, 86);
			this.posT60ToolStripMenuItem.Text = "60%";
			this.posT60ToolStripMenuItem.Click += new System.EventHandler(this.posTNoToolStripMenuItem_Click);
			this.posTextRegionToolStrip.AllowMerge = false;
			this.posTextRegionToolStrip.AutoSize = false;
			this.posTextRegionToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.posTextRegionToolStrip.CanOverflow = false;
			this.posTextRegionToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.posTextRegionToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.posTextRegionToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.posTextRegionToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.posTextRegionToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.posTextRegionToolStripButton
			});
			this.posTextRegionToolStrip.Location = new System.Drawing.Point(197, 18);
			this.posTextRegionToolStrip.Name = "posTextRegionToolStrip";
			this.posTextRegionToolStrip.Padding = new System.Windows.Forms.Padding(0);
			this.posTextRegionToolStrip.Size = new System.Drawing.Size(260, 85);
			this.posTextRegionToolStrip.TabIndex = 13;
			this.posTextRegionToolStripButton.BackColor = System.Drawing.SystemColors.Window;
			this.posTextRegionToolStripButton.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.textRegionWholeToolStripMenuItem,
				this.textRegionLeftToolStripMenuItem,
				this.textRegionRightToolStripMenuItem,
				this.textRegionTopToolStripMenuItem,
				this.textRegionDownToolStripMenuItem
			});
			this.posTextRegionToolStripButton.Image = VV.Properties.Resources.wholePOS;
			this.posTextRegionToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
			this.posTextRegionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.posTextRegionToolStripButton.Name = "posTextRegionToolStripButton";
			this.posTextRegionToolStripButton.Size = new System.Drawing.Size(178, 82);
			this.posTextRegionToolStripButton.Text = "Whole";
			this.textRegionWholeToolStripMenuItem.Image = VV.Properties.Resources.wholePOS;
			this.textRegionWholeToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.textRegionWholeToolStripMenuItem.Name = "textRegionWholeToolStripMenuItem";
			this.textRegionWholeToolStripMenuItem.Size = new System.Drawing.Size(217, 86);
			this.textRegionWholeToolStripMenuItem.Text = "Whole";
			this.textRegionWholeToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.textRegionWholeToolStripMenuItem.Click += new System.EventHandler(this.textRegionWholeToolStripMenuItem_Click);
			this.textRegionLeftToolStripMenuItem.Image = VV.Properties.Resources.leftPOS_small;
			this.textRegionLeftToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.textRegionLeftToolStripMenuItem.Name = "textRegionLeftToolStripMenuItem";
			this.textRegionLeftToolStripMenuItem.Size = new System.Drawing.Size(217, 86);
			this.textRegionLeftToolStripMenuItem.Text = "Left";
			this.textRegionLeftToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.textRegionLeftToolStripMenuItem.Click += new System.EventHandler(this.textRegionWholeToolStripMenuItem_Click);
			this.textRegionRightToolStripMenuItem.Image = VV.Properties.Resources.rightPOS_small;
			this.textRegionRightToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.textRegionRightToolStripMenuItem.Name = "textRegionRightToolStripMenuItem";
			this.textRegionRightToolStripMenuItem.Size = new System.Drawing.Size(217, 86);
			this.textRegionRightToolStripMenuItem.Text = "Right";
			this.textRegionRightToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.textRegionRightToolStripMenuItem.Click += new System.EventHandler(this.textRegionWholeToolStripMenuItem_Click);
			this.textRegionTopToolStripMenuItem.Image = VV.Properties.Resources.topPOS_small;
			this.textRegionTopToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.textRegionTopToolStripMenuItem.Name = "textRegionTopToolStripMenuItem";
			this.textRegionTopToolStripMenuItem.Size = new System.Drawing.Size(217, 86);
			this.textRegionTopToolStripMenuItem.Text = "Top";
			this.textRegionTopToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.textRegionTopToolStripMenuItem.Click += new System.EventHandler(this.textRegionWholeToolStripMenuItem_Click);
			this.textRegionDownToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.textRegionDownToolStripMenuItem.Image = VV.Properties.Resources.downPOS_small;
			this.textRegionDownToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.textRegionDownToolStripMenuItem.Name = "textRegionDownToolStripMenuItem";
			this.textRegionDownToolStripMenuItem.Size = new System.Drawing.Size(217, 86);
			this.textRegionDownToolStripMenuItem.Text = "Bottom";
			this.textRegionDownToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.textRegionDownToolStripMenuItem.Click += new System.EventHandler(this.textRegionWholeToolStripMenuItem_Click);
			this.transparencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.transparencyComboBox.FormattingEnabled = true;
			this.transparencyComboBox.Items.AddRange(new object[]
			{
				"0%",
				"10%",
				"20%",
				"30%",
				"40%",
				"50%",
				"60%"
			});
			this.transparencyComboBox.Location = new System.Drawing.Point(19, 26);
			this.transparencyComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.transparencyComboBox.Name = "transparencyComboBox";
			this.transparencyComboBox.Size = new System.Drawing.Size(182, 23);
			this.transparencyComboBox.TabIndex = 7;
			this.transparencyComboBox.Visible = false;
			this.transparencyComboBox.SelectedIndexChanged += new System.EventHandler(this.transparencyComboBox_SelectedIndexChanged);
			this.timeOutComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.timeOutComboBox.FormattingEnabled = true;
			this.timeOutComboBox.Items.AddRange(new object[]
			{
				"10 seconds",
				"20 seconds",
				"30 seconds",
				"40 seconds",
				"50 seconds",
				"1 minute",
				"2 minutes",
				"3 minutes",
				"4 minutes",
				"5 minutes",
				"Infinite"
			});
			this.timeOutComboBox.Location = new System.Drawing.Point(197, 207);
			this.timeOutComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.timeOutComboBox.Name = "timeOutComboBox";
			this.timeOutComboBox.Size = new System.Drawing.Size(260, 23);
			this.timeOutComboBox.TabIndex = 12;
			this.timeOutComboBox.SelectedIndexChanged += new System.EventHandler(this.timeOutComboBox_SelectedIndexChanged);
			this.textRegionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.textRegionComboBox.FormattingEnabled = true;
			this.textRegionComboBox.Items.AddRange(new object[]
			{
				"Whole",
				"Left",
				"Right",
				"Top",
				"Bottom"
			});
			this.textRegionComboBox.Location = new System.Drawing.Point(22, 80);
			this.textRegionComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textRegionComboBox.Name = "textRegionComboBox";
			this.textRegionComboBox.Size = new System.Drawing.Size(105, 23);
			this.textRegionComboBox.TabIndex = 10;
			this.textRegionComboBox.Visible = false;
			this.textRegionComboBox.SelectedIndexChanged += new System.EventHandler(this.textRegionComboBox_SelectedIndexChanged);
			this.label1.AutoEllipsis = true;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 144);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(106, 15);
			this.label1.TabIndex = 8;
			this.label1.Text = "Text transparency:";
			this.label3.AutoEllipsis = true;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 209);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(125, 15);
			this.label3.TabIndex = 11;
			this.label3.Text = "Remove text time out:";
			this.label2.AutoEllipsis = true;
			this.label2.Location = new System.Drawing.Point(16, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(111, 18);
			this.label2.TabIndex = 9;
			this.label2.Text = "Text region:";
			this.groupBox2.Controls.Add(this.enableCheckBox);
			this.groupBox2.Controls.Add(this.groupBox1);
			this.groupBox2.Controls.Add(this.colorGroupBox);
			this.groupBox2.Controls.Add(this.fontSizeGroupBox);
			this.groupBox2.Location = new System.Drawing.Point(341, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(571, 427);
			this.groupBox2.TabIndex = 15;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "POS and Access control data";
			this.groupBox3.Controls.Add(this.textColorShowCheckBox);
			this.groupBox3.Controls.Add(this.cameraNameColorGroupBox);
			this.groupBox3.Location = new System.Drawing.Point(12, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(323, 159);
			this.groupBox3.TabIndex = 16;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Camera name and date";
			this.textColorShowCheckBox.AutoEllipsis = true;
			this.textColorShowCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.textColorShowCheckBox.Location = new System.Drawing.Point(15, 21);
			this.textColorShowCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textColorShowCheckBox.Name = "textColorShowCheckBox";
			this.textColorShowCheckBox.Size = new System.Drawing.Size(283, 19);
			this.textColorShowCheckBox.TabIndex = 14;
			this.textColorShowCheckBox.Text = "Show camera name and datetime on the video";
			this.textColorShowCheckBox.UseVisualStyleBackColor = true;
			this.textColorShowCheckBox.CheckedChanged += new System.EventHandler(this.textColorShowCheckBox_CheckedChanged);
			this.cameraNameColorGroupBox.BackColor = System.Drawing.Color.Silver;
			this.cameraNameColorGroupBox.Controls.Add(this.yellowTextRadioButton);
			this.cameraNameColorGroupBox.Controls.Add(this.greenTextRadioButton);
			this.cameraNameColorGroupBox.Controls.Add(this.whiteTextRadioButton);
			this.cameraNameColorGroupBox.Controls.Add(this.blueTextRadioButton);
			this.cameraNameColorGroupBox.Controls.Add(this.redTextRadioButton);
			this.cameraNameColorGroupBox.Controls.Add(this.blackTextRadioButton);
			this.cameraNameColorGroupBox.Location = new System.Drawing.Point(15, 55);
			this.cameraNameColorGroupBox.Name = "cameraNameColorGroupBox";
			this.cameraNameColorGroupBox.Size = new System.Drawing.Size(283, 86);
			this.cameraNameColorGroupBox.TabIndex = 12;
			this.cameraNameColorGroupBox.TabStop = false;
			this.cameraNameColorGroupBox.Text = "Font color";
			this.yellowTextRadioButton.AutoEllipsis = true;
			this.yellowTextRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.yellowTextRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.yellowTextRadioButton.ForeColor = System.Drawing.Color.Yellow;
			this.yellowTextRadioButton.Location = new System.Drawing.Point(175, 50);
			this.yellowTextRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.yellowTextRadioButton.Name = "yellowTextRadioButton";
			this.yellowTextRadioButton.Size = new System.Drawing.Size(70, 22);
			this.yellowTextRadioButton.TabIndex = 17;
			this.yellowTextRadioButton.TabStop = true;
			this.yellowTextRadioButton.Text = "Yellow";
			this.yellowTextRadioButton.UseVisualStyleBackColor = false;
			this.greenTextRadioButton.AutoEllipsis = true;
			this.greenTextRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.greenTextRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.greenTextRadioButton.ForeColor = System.Drawing.Color.Green;
			this.greenTextRadioButton.Location = new System.Drawing.Point(23, 50);
			this.greenTextRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.greenTextRadioButton.Name = "greenTextRadioButton";
			this.greenTextRadioButton.Size = new System.Drawing.Size(70, 22);
			this.greenTextRadioButton.TabIndex = 16;
			this.greenTextRadioButton.TabStop = true;
			this.greenTextRadioButton.Text = "Green";
			this.greenTextRadioButton.UseVisualStyleBackColor = false;
			this.whiteTextRadioButton.AutoEllipsis = true;
			this.whiteTextRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.whiteTextRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.whiteTextRadioButton.ForeColor = System.Drawing.Color.White;
			this.whiteTextRadioButton.Location = new System.Drawing.Point(99, 50);
			this.whiteTextRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.whiteTextRadioButton.Name = "whiteTextRadioButton";
			this.whiteTextRadioButton.Size = new System.Drawing.Size(70, 22);
			this.whiteTextRadioButton.TabIndex = 15;
			this.whiteTextRadioButton.TabStop = true;
			this.whiteTextRadioButton.Text = "White";
			this.whiteTextRadioButton.UseVisualStyleBackColor = false;
			this.blueTextRadioButton.AutoEllipsis = true;
			this.blueTextRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.blueTextRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.blueTextRadioButton.ForeColor = System.Drawing.Color.Blue;
			this.blueTextRadioButton.Location = new System.Drawing.Point(175, 23);
			this.blueTextRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.blueTextRadioButton.Name = "blueTextRadioButton";
			this.blueTextRadioButton.Size = new System.Drawing.Size(70, 22);
			this.blueTextRadioButton.TabIndex = 14;
			this.blueTextRadioButton.TabStop = true;
			this.blueTextRadioButton.Text = "Blue";
			this.blueTextRadioButton.UseVisualStyleBackColor = false;
			this.redTextRadioButton.AutoEllipsis = true;
			this.redTextRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.redTextRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.redTextRadioButton.ForeColor = System.Drawing.Color.Red;
			this.redTextRadioButton.Location = new System.Drawing.Point(99, 23);
			this.redTextRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.redTextRadioButton.Name = "redTextRadioButton";
			this.redTextRadioButton.Size = new System.Drawing.Size(70, 22);
			this.redTextRadioButton.TabIndex = 13;
			this.redTextRadioButton.TabStop = true;
			this.redTextRadioButton.Text = "Red";
			this.redTextRadioButton.UseVisualStyleBackColor = false;
			this.blackTextRadioButton.AutoEllipsis = true;
			this.blackTextRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.blackTextRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.blackTextRadioButton.ForeColor = System.Drawing.Color.Black;
			this.blackTextRadioButton.Location = new System.Drawing.Point(23, 23);
			this.blackTextRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.blackTextRadioButton.Name = "blackTextRadioButton";
			this.blackTextRadioButton.Size = new System.Drawing.Size(70, 22);
			this.blackTextRadioButton.TabIndex = 12;
			this.blackTextRadioButton.TabStop = true;
			this.blackTextRadioButton.Text = "Black";
			this.blackTextRadioButton.UseVisualStyleBackColor = false;
			this.groupBox5.Controls.Add(this.pictureBox2);
			this.groupBox5.Controls.Add(this.showDPTZCheckBox);
			this.groupBox5.Controls.Add(this.pictureBox3);
			this.groupBox5.Controls.Add(this.showAPTZCheckBox);
			this.groupBox5.Location = new System.Drawing.Point(13, 179);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(322, 105);
			this.groupBox5.TabIndex = 17;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "PTZ function icon";
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox2.BackgroundImage");
			this.pictureBox2.BackgroundImageLayout = ImageLayout.Center;
			this.pictureBox2.Location = new System.Drawing.Point(17, 26);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(36, 34);
			this.pictureBox2.TabIndex = 8;
			this.pictureBox2.TabStop = false;
			this.showDPTZCheckBox.AutoSize = true;
			this.showDPTZCheckBox.Checked = true;
			this.showDPTZCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showDPTZCheckBox.Location = new System.Drawing.Point(74, 34);
			this.showDPTZCheckBox.Name = "showDPTZCheckBox";
			this.showDPTZCheckBox.Size = new System.Drawing.Size(144, 19);
			this.showDPTZCheckBox.TabIndex = 7;
			this.showDPTZCheckBox.Text = "Show digital PTZ icon";
			this.showDPTZCheckBox.UseVisualStyleBackColor = true;
			this.showDPTZCheckBox.CheckedChanged += new System.EventHandler(this.showDPTZCheckBox_CheckedChanged);
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox3.BackgroundImage");
			this.pictureBox3.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox3.Location = new System.Drawing.Point(17, 66);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(36, 36);
			this.pictureBox3.TabIndex = 6;
			this.pictureBox3.TabStop = false;
			this.showAPTZCheckBox.AutoSize = true;
			this.showAPTZCheckBox.Checked = true;
			this.showAPTZCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showAPTZCheckBox.Location = new System.Drawing.Point(74, 76);
			this.showAPTZCheckBox.Name = "showAPTZCheckBox";
			this.showAPTZCheckBox.Size = new System.Drawing.Size(149, 19);
			this.showAPTZCheckBox.TabIndex = 5;
			this.showAPTZCheckBox.Text = "Show analog PTZ icon";
			this.showAPTZCheckBox.UseVisualStyleBackColor = true;
			this.showAPTZCheckBox.CheckedChanged += new System.EventHandler(this.showAPTZCheckBox_CheckedChanged);
			this.groupBox4.Controls.Add(this.pictureBox4);
			this.groupBox4.Controls.Add(this.showRecIconCheckBox);
			this.groupBox4.Location = new System.Drawing.Point(14, 290);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(321, 68);
			this.groupBox4.TabIndex = 18;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Recording status icon";
			this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox4.BackgroundImage = VV.Properties.Resources.rec_on;
			this.pictureBox4.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox4.Location = new System.Drawing.Point(16, 20);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(35, 33);
			this.pictureBox4.TabIndex = 8;
			this.pictureBox4.TabStop = false;
			this.showRecIconCheckBox.AutoSize = true;
			this.showRecIconCheckBox.Checked = true;
			this.showRecIconCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showRecIconCheckBox.Location = new System.Drawing.Point(73, 28);
			this.showRecIconCheckBox.Name = "showRecIconCheckBox";
			this.showRecIconCheckBox.Size = new System.Drawing.Size(173, 19);
			this.showRecIconCheckBox.TabIndex = 7;
			this.showRecIconCheckBox.Text = "Show recording status icon";
			this.showRecIconCheckBox.UseVisualStyleBackColor = true;
			this.showRecIconCheckBox.CheckedChanged += new System.EventHandler(this.showRecIconCheckBox_CheckedChanged);
			this.groupBox8.Controls.Add(this.checkBoxShowEventAlert);
			this.groupBox8.Location = new System.Drawing.Point(14, 542);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(321, 46);
			this.groupBox8.TabIndex = 19;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Event status";
			this.groupBox8.Visible = false;
			this.checkBoxShowEventAlert.AutoSize = true;
			this.checkBoxShowEventAlert.Location = new System.Drawing.Point(44, 21);
			this.checkBoxShowEventAlert.Name = "checkBoxShowEventAlert";
			this.checkBoxShowEventAlert.Size = new System.Drawing.Size(258, 19);
			this.checkBoxShowEventAlert.TabIndex = 7;
			this.checkBoxShowEventAlert.Text = "Show color to indicate event on LIVE video.";
			this.checkBoxShowEventAlert.UseVisualStyleBackColor = true;
			this.groupBoxOthers.Controls.Add(this.checkBoxEventIconFlashingOnTriggering);
			this.groupBoxOthers.Controls.Add(this.pictureBox7);
			this.groupBoxOthers.Controls.Add(this.checkBoxShowEventIconOnVideo);
			this.groupBoxOthers.Controls.Add(this.pictureBox1);
			this.groupBoxOthers.Controls.Add(this.checkBoxSpotControl);
			this.groupBoxOthers.Controls.Add(this.pictureBox6);
			this.groupBoxOthers.Controls.Add(this.checkBoxEnableVideoCommentIcon);
			this.groupBoxOthers.Controls.Add(this.pictureBox5);
			this.groupBoxOthers.Controls.Add(this.checkBoxCapture);
			this.groupBoxOthers.Location = new System.Drawing.Point(13, 364);
			this.groupBoxOthers.Name = "groupBoxOthers";
			this.groupBoxOthers.Size = new System.Drawing.Size(322, 299);
			this.groupBoxOthers.TabIndex = 20;
			this.groupBoxOthers.TabStop = false;
			this.groupBoxOthers.Text = "Others";
			this.checkBoxEventIconFlashingOnTriggering.AutoEllipsis = true;
			this.checkBoxEventIconFlashingOnTriggering.Checked = true;
			this.checkBoxEventIconFlashingOnTriggering.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEventIconFlashingOnTriggering.Location = new System.Drawing.Point(74, 187);
			this.checkBoxEventIconFlashingOnTriggering.Name = "checkBoxEventIconFlashingOnTriggering";
			this.checkBoxEventIconFlashingOnTriggering.Size = new System.Drawing.Size(223, 37);
			this.checkBoxEventIconFlashingOnTriggering.TabIndex = 17;
			this.checkBoxEventIconFlashingOnTriggering.Text = "Event icon flashing on video if triggering";
			this.checkBoxEventIconFlashingOnTriggering.UseVisualStyleBackColor = true;
			this.checkBoxEventIconFlashingOnTriggering.CheckedChanged += new System.EventHandler(this.checkBoxEventIconFlashingOnTriggering_CheckedChanged);
			this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox7.BackgroundImage = VV.Properties.Resources.alarm_32x32;
			this.pictureBox7.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox7.Location = new System.Drawing.Point(18, 157);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(36, 34);
			this.pictureBox7.TabIndex = 16;
			this.pictureBox7.TabStop = false;
			this.checkBoxShowEventIconOnVideo.AutoEllipsis = true;
			this.checkBoxShowEventIconOnVideo.Checked = true;
			this.checkBoxShowEventIconOnVideo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowEventIconOnVideo.Location = new System.Drawing.Point(74, 162);
			this.checkBoxShowEventIconOnVideo.Name = "checkBoxShowEventIconOnVideo";
			this.checkBoxShowEventIconOnVideo.Size = new System.Drawing.Size(214, 19);
			this.checkBoxShowEventIconOnVideo.TabIndex = 15;
			this.checkBoxShowEventIconOnVideo.Text = "Show event icon on video";
			this.checkBoxShowEventIconOnVideo.UseVisualStyleBackColor = true;
			this.checkBoxShowEventIconOnVideo.CheckedChanged += new System.EventHandler(this.checkBoxShowEventIconOnVideo_CheckedChanged);
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = VV.Properties.Resources.temp3_50x50;
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox1.Location = new System.Drawing.Point(18, 110);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(36, 34);
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			this.checkBoxSpotControl.AutoEllipsis = true;
			this.checkBoxSpotControl.Checked = true;
			this.checkBoxSpotControl.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSpotControl.Location = new System.Drawing.Point(74, 115);
			this.checkBoxSpotControl.Name = "checkBoxSpotControl";
			this.checkBoxSpotControl.Size = new System.Drawing.Size(214, 19);
			this.checkBoxSpotControl.TabIndex = 13;
			this.checkBoxSpotControl.Text = "Show spot control";
			this.checkBoxSpotControl.UseVisualStyleBackColor = true;
			this.checkBoxSpotControl.CheckedChanged += new System.EventHandler(this.checkBoxSpotControl_CheckedChanged);
			this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox6.BackgroundImage = VV.Properties.Resources.Text;
			this.pictureBox6.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox6.Location = new System.Drawing.Point(18, 65);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(36, 34);
			this.pictureBox6.TabIndex = 12;
			this.pictureBox6.TabStop = false;
			this.checkBoxEnableVideoCommentIcon.AutoEllipsis = true;
			this.checkBoxEnableVideoCommentIcon.Checked = true;
			this.checkBoxEnableVideoCommentIcon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEnableVideoCommentIcon.Location = new System.Drawing.Point(74, 73);
			this.checkBoxEnableVideoCommentIcon.Name = "checkBoxEnableVideoCommentIcon";
			this.checkBoxEnableVideoCommentIcon.Size = new System.Drawing.Size(214, 19);
			this.checkBoxEnableVideoCommentIcon.TabIndex = 11;
			this.checkBoxEnableVideoCommentIcon.Text = "Show video comment icon";
			this.checkBoxEnableVideoCommentIcon.UseVisualStyleBackColor = true;
			this.checkBoxEnableVideoCommentIcon.CheckedChanged += new System.EventHandler(this.checkBoxEnableVideoCommentIcon_CheckedChanged);
			this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox5.BackgroundImage = VV.Properties.Resources.picture;
			this.pictureBox5.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox5.Location = new System.Drawing.Point(17, 20);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(36, 33);
			this.pictureBox5.TabIndex = 8;
			this.pictureBox5.TabStop = false;
			this.checkBoxCapture.AutoSize = true;
			this.checkBoxCapture.Checked = true;
			this.checkBoxCapture.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCapture.Location = new System.Drawing.Point(74, 28);
			this.checkBoxCapture.Name = "checkBoxCapture";
			this.checkBoxCapture.Size = new System.Drawing.Size(197, 19);
			this.checkBoxCapture.TabIndex = 7;
			this.checkBoxCapture.Text = "Show capture image to PC icon";
			this.checkBoxCapture.UseVisualStyleBackColor = true;
			this.checkBoxCapture.CheckedChanged += new System.EventHandler(this.checkBoxCapture_CheckedChanged);
			this.analyticInfoGroupBox.BackColor = System.Drawing.SystemColors.Control;
			this.analyticInfoGroupBox.Controls.Add(this.checkBoxShowDetectedFaceInPlayback);
			this.analyticInfoGroupBox.Controls.Add(this.checkBoxShowObjectUnknown);
			this.analyticInfoGroupBox.Controls.Add(this.checkBoxShowObjectFace);
			this.analyticInfoGroupBox.Controls.Add(this.checkBoxShowObjectMotorcycle);
			this.analyticInfoGroupBox.Controls.Add(this.checkBoxShowObjectCar);
			this.analyticInfoGroupBox.Controls.Add(this.checkBoxShowObjectPeople);
			this.analyticInfoGroupBox.Controls.Add(this.checkBoxShowOnlyTriggerObject);
			this.analyticInfoGroupBox.Controls.Add(this.checkBoxShowObjectExtraInfo);
			this.analyticInfoGroupBox.Controls.Add(this.checkBoxShowDetectedFace);
			this.analyticInfoGroupBox.Controls.Add(this.showAnalyticInfoCheckBox);
			this.analyticInfoGroupBox.Controls.Add(this.groupBox6);
			this.analyticInfoGroupBox.Controls.Add(this.groupBox7);
			this.analyticInfoGroupBox.Location = new System.Drawing.Point(341, 437);
			this.analyticInfoGroupBox.Name = "analyticInfoGroupBox";
			this.analyticInfoGroupBox.Size = new System.Drawing.Size(571, 226);
			this.analyticInfoGroupBox.TabIndex = 21;
			this.analyticInfoGroupBox.TabStop = false;
			this.analyticInfoGroupBox.Text = "Video Analytic information";
			this.checkBoxShowDetectedFaceInPlayback.AutoSize = true;
			this.checkBoxShowDetectedFaceInPlayback.Checked = true;
			this.checkBoxShowDetectedFaceInPlayback.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowDetectedFaceInPlayback.Location = new System.Drawing.Point(15, 164);
			this.checkBoxShowDetectedFaceInPlayback.Name = "checkBoxShowDetectedFaceInPlayback";
			this.checkBoxShowDetectedFaceInPlayback.Size = new System.Drawing.Size(232, 19);
			this.checkBoxShowDetectedFaceInPlayback.TabIndex = 13;
			this.checkBoxShowDetectedFaceInPlayback.Text = "Pop up detected face/LPR in playback";
			this.checkBoxShowDetectedFaceInPlayback.UseVisualStyleBackColor = true;
			this.checkBoxShowDetectedFaceInPlayback.CheckedChanged += new System.EventHandler(this.checkBoxShowDetectedFaceInPlayback_CheckedChanged);
			this.checkBoxShowObjectUnknown.AutoSize = true;
			this.checkBoxShowObjectUnknown.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxShowObjectUnknown.Checked = true;
			this.checkBoxShowObjectUnknown.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowObjectUnknown.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxShowObjectUnknown.Location = new System.Drawing.Point(446, 52);
			this.checkBoxShowObjectUnknown.Name = "checkBoxShowObjectUnknown";
			this.checkBoxShowObjectUnknown.Size = new System.Drawing.Size(78, 19);
			this.checkBoxShowObjectUnknown.TabIndex = 12;
			this.checkBoxShowObjectUnknown.Text = "Unknown";
			this.checkBoxShowObjectUnknown.UseVisualStyleBackColor = false;
			this.checkBoxShowObjectUnknown.CheckedChanged += new System.EventHandler(this.checkBoxShowObjectUnknown_CheckedChanged);
			this.checkBoxShowObjectFace.AutoSize = true;
			this.checkBoxShowObjectFace.Checked = true;
			this.checkBoxShowObjectFace.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowObjectFace.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxShowObjectFace.Location = new System.Drawing.Point(371, 52);
			this.checkBoxShowObjectFace.Name = "checkBoxShowObjectFace";
			this.checkBoxShowObjectFace.Size = new System.Drawing.Size(53, 19);
			this.checkBoxShowObjectFace.TabIndex = 11;
			this.checkBoxShowObjectFace.Text = "Face";
			this.checkBoxShowObjectFace.UseVisualStyleBackColor = true;
			this.checkBoxShowObjectFace.CheckedChanged += new System.EventHandler(this.checkBoxShowObjectFace_CheckedChanged);
			this.checkBoxShowObjectMotorcycle.AutoSize = true;
			this.checkBoxShowObjectMotorcycle.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxShowObjectMotorcycle.Checked = true;
			this.checkBoxShowObjectMotorcycle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowObjectMotorcycle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxShowObjectMotorcycle.Location = new System.Drawing.Point(229, 52);
			this.checkBoxShowObjectMotorcycle.Name = "checkBoxShowObjectMotorcycle";
			this.checkBoxShowObjectMotorcycle.Size = new System.Drawing.Size(125, 19);
			this.checkBoxShowObjectMotorcycle.TabIndex = 10;
			this.checkBoxShowObjectMotorcycle.Text = "Motorcycle/bicycle";
			this.checkBoxShowObjectMotorcycle.UseVisualStyleBackColor = false;
			this.checkBoxShowObjectMotorcycle.CheckedChanged += new System.EventHandler(this.checkBoxShowObjectMotorcycle_CheckedChanged);
			this.checkBoxShowObjectCar.AutoSize = true;
			this.checkBoxShowObjectCar.Checked = true;
			this.checkBoxShowObjectCar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowObjectCar.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxShowObjectCar.Location = new System.Drawing.Point(122, 52);
			this.checkBoxShowObjectCar.Name = "checkBoxShowObjectCar";
			this.checkBoxShowObjectCar.Size = new System.Drawing.Size(101, 19);
			this.checkBoxShowObjectCar.TabIndex = 9;
			this.checkBoxShowObjectCar.Text = "Motor Vehicle";
			this.checkBoxShowObjectCar.UseVisualStyleBackColor = true;
			this.checkBoxShowObjectCar.CheckedChanged += new System.EventHandler(this.checkBoxShowObjectCar_CheckedChanged);
			this.checkBoxShowObjectPeople.AutoSize = true;
			this.checkBoxShowObjectPeople.Checked = true;
			this.checkBoxShowObjectPeople.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowObjectPeople.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxShowObjectPeople.Location = new System.Drawing.Point(38, 52);
			this.checkBoxShowObjectPeople.Name = "checkBoxShowObjectPeople";
			this.checkBoxShowObjectPeople.Size = new System.Drawing.Size(67, 19);
			this.checkBoxShowObjectPeople.TabIndex = 8;
			this.checkBoxShowObjectPeople.Text = "Human";
			this.checkBoxShowObjectPeople.UseVisualStyleBackColor = true;
			this.checkBoxShowObjectPeople.CheckedChanged += new System.EventHandler(this.checkBoxShowObjectPeople_CheckedChanged);
			this.checkBoxShowOnlyTriggerObject.AutoSize = true;
			this.checkBoxShowOnlyTriggerObject.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxShowOnlyTriggerObject.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxShowOnlyTriggerObject.Location = new System.Drawing.Point(38, 77);
			this.checkBoxShowOnlyTriggerObject.Name = "checkBoxShowOnlyTriggerObject";
			this.checkBoxShowOnlyTriggerObject.Size = new System.Drawing.Size(170, 19);
			this.checkBoxShowOnlyTriggerObject.TabIndex = 7;
			this.checkBoxShowOnlyTriggerObject.Text = "Show only triggered object";
			this.checkBoxShowOnlyTriggerObject.UseVisualStyleBackColor = false;
			this.checkBoxShowOnlyTriggerObject.CheckedChanged += new System.EventHandler(this.checkBoxShowOnlyTriggerObject_CheckedChanged);
			this.checkBoxShowObjectExtraInfo.AutoSize = true;
			this.checkBoxShowObjectExtraInfo.Location = new System.Drawing.Point(229, 77);
			this.checkBoxShowObjectExtraInfo.Name = "checkBoxShowObjectExtraInfo";
			this.checkBoxShowObjectExtraInfo.Size = new System.Drawing.Size(152, 19);
			this.checkBoxShowObjectExtraInfo.TabIndex = 6;
			this.checkBoxShowObjectExtraInfo.Text = "Show extra information";
			this.checkBoxShowObjectExtraInfo.UseVisualStyleBackColor = true;
			this.checkBoxShowObjectExtraInfo.CheckedChanged += new System.EventHandler(this.checkBoxShowObjectExtraInfo_CheckedChanged);
			this.checkBoxShowDetectedFace.AutoSize = true;
			this.checkBoxShowDetectedFace.Checked = true;
			this.checkBoxShowDetectedFace.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowDetectedFace.Location = new System.Drawing.Point(15, 105);
			this.checkBoxShowDetectedFace.Name = "checkBoxShowDetectedFace";
			this.checkBoxShowDetectedFace.Size = new System.Drawing.Size(229, 19);
			this.checkBoxShowDetectedFace.TabIndex = 1;
			this.checkBoxShowDetectedFace.Text = "Pop up detected face/LPR in realtime";
			this.checkBoxShowDetectedFace.UseVisualStyleBackColor = true;
			this.checkBoxShowDetectedFace.CheckedChanged += new System.EventHandler(this.checkBoxShowDetectedFace_CheckedChanged);
			this.showAnalyticInfoCheckBox.AutoSize = true;
			this.showAnalyticInfoCheckBox.Checked = true;
			this.showAnalyticInfoCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showAnalyticInfoCheckBox.Location = new System.Drawing.Point(16, 27);
			this.showAnalyticInfoCheckBox.Name = "showAnalyticInfoCheckBox";
			this.showAnalyticInfoCheckBox.Size = new System.Drawing.Size(171, 19);
			this.showAnalyticInfoCheckBox.TabIndex = 0;
			this.showAnalyticInfoCheckBox.Text = "Show information on video";
			this.showAnalyticInfoCheckBox.UseVisualStyleBackColor = true;
			this.showAnalyticInfoCheckBox.CheckedChanged += new System.EventHandler(this.showAnalyticInfoCheckBox_CheckedChanged);
			this.groupBox6.Controls.Add(this.radioButtonPopUpFaceOnBottom);
			this.groupBox6.Controls.Add(this.radioButtonPopUpFaceOnOverlay);
			this.groupBox6.Controls.Add(this.label4);
			this.groupBox6.Controls.Add(this.btnTestShowFace);
			this.groupBox6.Location = new System.Drawing.Point(35, 106);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(528, 52);
			this.groupBox6.TabIndex = 18;
			this.groupBox6.TabStop = false;
			this.radioButtonPopUpFaceOnBottom.AutoSize = true;
			this.radioButtonPopUpFaceOnBottom.Checked = true;
			this.radioButtonPopUpFaceOnBottom.Location = new System.Drawing.Point(6, 19);
			this.radioButtonPopUpFaceOnBottom.Name = "radioButtonPopUpFaceOnBottom";
			this.radioButtonPopUpFaceOnBottom.Size = new System.Drawing.Size(130, 19);
			this.radioButtonPopUpFaceOnBottom.TabIndex = 3;
			this.radioButtonPopUpFaceOnBottom.TabStop = true;
			this.radioButtonPopUpFaceOnBottom.Text = "Bottom of live video";
			this.radioButtonPopUpFaceOnBottom.UseVisualStyleBackColor = true;
			this.radioButtonPopUpFaceOnBottom.CheckedChanged += new System.EventHandler(this.radioButtonPopUpFaceOnBottom_CheckedChanged);
			this.radioButtonPopUpFaceOnOverlay.AutoSize = true;
			this.radioButtonPopUpFaceOnOverlay.Location = new System.Drawing.Point(165, 19);
			this.radioButtonPopUpFaceOnOverlay.Name = "radioButtonPopUpFaceOnOverlay";
			this.radioButtonPopUpFaceOnOverlay.Size = new System.Drawing.Size(127, 19);
			this.radioButtonPopUpFaceOnOverlay.TabIndex = 4;
			this.radioButtonPopUpFaceOnOverlay.Text = "On top of live video";
			this.radioButtonPopUpFaceOnOverlay.UseVisualStyleBackColor = true;
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Location = new System.Drawing.Point(315, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(115, 15);
			this.label4.TabIndex = 5;
			this.label4.Text = "(Restart is required)";
			this.btnTestShowFace.Location = new System.Drawing.Point(439, 19);
			this.btnTestShowFace.Name = "btnTestShowFace";
			this.btnTestShowFace.Size = new System.Drawing.Size(75, 23);
			this.btnTestShowFace.TabIndex = 2;
			this.btnTestShowFace.Text = "Test";
			this.btnTestShowFace.UseVisualStyleBackColor = true;
			this.btnTestShowFace.Click += new System.EventHandler(this.btnTestShowFace_Click);
			this.groupBox7.Controls.Add(this.btnTestShowFaceInPlayback);
			this.groupBox7.Controls.Add(this.label5);
			this.groupBox7.Controls.Add(this.radioButtonPopUpFaceOnBottomForPlayback);
			this.groupBox7.Controls.Add(this.radioButtonPopUpFaceOnOverlayForPlayback);
			this.groupBox7.Location = new System.Drawing.Point(33, 164);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(530, 54);
			this.groupBox7.TabIndex = 15;
			this.groupBox7.TabStop = false;
			this.btnTestShowFaceInPlayback.Location = new System.Drawing.Point(441, 20);
			this.btnTestShowFaceInPlayback.Name = "btnTestShowFaceInPlayback";
			this.btnTestShowFaceInPlayback.Size = new System.Drawing.Size(75, 23);
			this.btnTestShowFaceInPlayback.TabIndex = 14;
			this.btnTestShowFaceInPlayback.Text = "Test";
			this.btnTestShowFaceInPlayback.UseVisualStyleBackColor = true;
			this.btnTestShowFaceInPlayback.Click += new System.EventHandler(this.btnTestShowFaceInPlayback_Click);
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Location = new System.Drawing.Point(317, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(115, 15);
			this.label5.TabIndex = 17;
			this.label5.Text = "(Restart is required)";
			this.radioButtonPopUpFaceOnBottomForPlayback.AutoSize = true;
			this.radioButtonPopUpFaceOnBottomForPlayback.Checked = true;
			this.radioButtonPopUpFaceOnBottomForPlayback.Location = new System.Drawing.Point(8, 20);
			this.radioButtonPopUpFaceOnBottomForPlayback.Name = "radioButtonPopUpFaceOnBottomForPlayback";
			this.radioButtonPopUpFaceOnBottomForPlayback.Size = new System.Drawing.Size(130, 19);
			this.radioButtonPopUpFaceOnBottomForPlayback.TabIndex = 15;
			this.radioButtonPopUpFaceOnBottomForPlayback.TabStop = true;
			this.radioButtonPopUpFaceOnBottomForPlayback.Text = "Bottom of live video";
			this.radioButtonPopUpFaceOnBottomForPlayback.UseVisualStyleBackColor = true;
			this.radioButtonPopUpFaceOnBottomForPlayback.CheckedChanged += new System.EventHandler(this.radioButtonPopUpFaceOnBottomForPlayback_CheckedChanged);
			this.radioButtonPopUpFaceOnOverlayForPlayback.AutoSize = true;
			this.radioButtonPopUpFaceOnOverlayForPlayback.Location = new System.Drawing.Point(167, 20);
			this.radioButtonPopUpFaceOnOverlayForPlayback.Name = "radioButtonPopUpFaceOnOverlayForPlayback";
			this.radioButtonPopUpFaceOnOverlayForPlayback.Size = new System.Drawing.Size(127, 19);
			this.radioButtonPopUpFaceOnOverlayForPlayback.TabIndex = 16;
			this.radioButtonPopUpFaceOnOverlayForPlayback.Text = "On top of live video";
			this.radioButtonPopUpFaceOnOverlayForPlayback.UseVisualStyleBackColor = true;
			this.okBTN.BackgroundImage = VV.Properties.Resources._1245751205_ok;
			this.okBTN.BackgroundImageLayout = ImageLayout.Zoom;
			this.okBTN.Cursor = System.Windows.Forms.Cursors.Default;
			this.okBTN.FlatAppearance.BorderSize = 0;
			this.okBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.okBTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.okBTN.Location = new System.Drawing.Point(915, 615);
			this.okBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.okBTN.Name = "okBTN";
			this.okBTN.Size = new System.Drawing.Size(40, 40);
			this.okBTN.TabIndex = 3;
			this.okBTN.UseVisualStyleBackColor = true;
			this.okBTN.Click += new System.EventHandler(this.okBTN_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			base.ClientSize = new System.Drawing.Size(967, 667);
			base.Controls.Add(this.analyticInfoGroupBox);
			base.Controls.Add(this.groupBoxOthers);
			base.Controls.Add(this.groupBox8);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.groupBox5);
			base.Controls.Add(this.okBTN);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox3);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "OnScreenSettingsForm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "On screen display settings";
			base.Shown += new System.EventHandler(this.OnScreenSettingsForm_Shown);
			this.fontSizeGroupBox.ResumeLayout(false);
			this.colorGroupBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.posTToolStrip.ResumeLayout(false);
			this.posTToolStrip.PerformLayout();
			this.posTextRegionToolStrip.ResumeLayout(false);
			this.posTextRegionToolStrip.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.cameraNameColorGroupBox.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox3).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox4).EndInit();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBoxOthers.ResumeLayout(false);
			this.groupBoxOthers.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox7).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox5).EndInit();
			this.analyticInfoGroupBox.ResumeLayout(false);
			this.analyticInfoGroupBox.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
