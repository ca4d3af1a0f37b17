/*
 * A playback control bar that keeps one current state and moves it on stop, pause/play, backward
 * and forward button clicks, or on calls from outside. Each click handler picks the next state
 * from the current one and the support flags, raises OnStateChangedEvent, then calls UpdateGUI to
 * swap button images and enable or disable buttons. The support setters only store flags that
 * later clicks and redraws read, except the backward one, which hides its button. The event
 * carries only the sender, so listeners read the new state through GetPlaybackCtrlState.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
namespace PlaybackCtrl2
{
    /// <summary>
    /// Playback控制栏控件
    /// </summary>
    public partial class PlaybackCtrl2 : UserControl
    {
        /// <summary>
        /// PlaybackCtrl播放控制栏控件当前的状态。
        /// </summary>
        public enum PlaybackCtrlState
        {
            Stopped = 0, //停止回放状态
            Playbacking, //回放中状态
            /// <summary>
            /// Pressing forward walks these speeds in order: FastForwarding1, FastForwarding2, then
            /// FastForwarding3 and FastForwarding4 only when five speeds are supported, then back
            /// to Playbacking.
            /// </summary>
            FastForwarding1,//快放1倍速
            FastForwarding2,//快放2倍速
            FastForwarding3,//快放4倍速||5倍速
            FastForwarding4,//快放8倍速||16倍速
            Backwarding, //倒转回放中状态
            StepForwarding,//逐帧快速回放中状态
            StepBackwarding,//逐帧倒转回放中状态
            Paused, //暂停回放状态
        }
        
        /// <summary>
        /// Handlers get no state argument; they must call GetPlaybackCtrlState on the sender.
        /// </summary>
        public delegate void StateChangedEvent(object sender);
        public event StateChangedEvent OnStateChangedEvent;
        

        //Control当前状态，默认为Stopped状态
        PlaybackCtrlState m_playbackCtrlState = PlaybackCtrlState.Stopped;
        //是否支持5个快放倍速,如果OEM机型，支持5个快放倍速，这个值置为true
        private Boolean m_isSupport5FastForwardSpeed = false;
        /// <summary>
        /// Both step flags default to true, so a pause shows the step-forward icon and forward or
        /// backward from a pause steps frames unless a setter turns them off.
        /// </summary>
        private Boolean m_isSupportStepForward = true; //是否支持逐帧快放
        private Boolean m_isSupportStepBackward = true; //是否支持逐帧倒放
        #region 组件
        /// <summary>
        /// Playback控制栏控件
        /// </summary>
        public PlaybackCtrl2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置是否支持5个快放倍速。如果OEM机型，支持5个快放倍速置为True
        /// </summary>
        /// <param name="support">是否支持5个快放倍速</param>
        public void SetIsSupport5FastForwardSpeed(Boolean support)
        {
            // Read only when forward is pressed in FastForwarding2; nothing is redrawn now.
            m_isSupport5FastForwardSpeed = support;
        }

        /// <summary>
        /// 设置是否支持倒放,OEM机型不支持倒放
        /// </summary>
        /// <param name="support">是否支持倒放</param>
        public void SetIsSupportBackward(Boolean support)
        {
            // Stores no flag: it only hides the button, so Backwarding can still be reached
            // through SetPlaybackCtrlState.
            btnBackwardPlayback.Visible = support;
        }

        /// <summary>
        /// 设置是否支持逐帧倒放
        /// </summary>
        public void SetIsSupportStepBackward(Boolean support)
        {
            // Takes effect on the next backward click; the current images are not redrawn.
            m_isSupportStepBackward = support;
        }

        /// <summary>
        /// 设置是否支持逐帧快放
        /// </summary>
        public void SetIsSupportStepForward(Boolean support)
        {
            // Takes effect on the next forward click or UpdateGUI call.
            m_isSupportStepForward = support;
        }

        /// <summary>
        /// 触发控制栏状态改变事件
        /// </summary>
        private void TriggerStateChangedEvent()
        {
            // With no subscribers the state still changes and the buttons are still redrawn; only
            // the notice is skipped.
            if (OnStateChangedEvent != null)
            {
                OnStateChangedEvent(this);   
            }
        }

        /// <summary>
        /// 外部用户调用接口，改变Control状态，同时触发状态改变事件
        /// </summary>
        /// <param name="state">PlaybackCtrlState类型的状态值</param>
        public void SetPlaybackCtrlState(PlaybackCtrlState state)
        {
            // Playbacking passes even when unchanged, so setting it twice raises the event and
            // redraws twice; any other repeated state is ignored.
            if (m_playbackCtrlState != state ||
                state == PlaybackCtrlState.Playbacking)
            {
                m_playbackCtrlState = state;
                // The event fires before UpdateGUI, so handlers see the new state while the
                // buttons still show the old images.
                TriggerStateChangedEvent();
                UpdateGUI();
            }
        }

        /// <summary>
        /// 外部用户调用接口，改变Control状态，同时不触发状态改变事件。
        /// </summary>
        public void SetPlaybackCtrlStateWithoutTrigger(PlaybackCtrlState state)
        {
            // Unlike SetPlaybackCtrlState, a repeated Playbacking is ignored here too.
            if (m_playbackCtrlState != state)
            {
                m_playbackCtrlState = state;
                UpdateGUI();
            }
        }

        /// <summary>
        /// 外部用户调用接口，获得当前Control的状态
        /// </summary>
        /// <returns>PlaybackCtrlState类型的状态值</returns>
        public PlaybackCtrlState GetPlaybackCtrlState()
        {
            return m_playbackCtrlState;
        }
        #endregion


        #region 事件处理
        /// <summary>
        /// Stop按钮 图标状态、事件状态改变处理
        /// </summary>
        private void btnStopPlayback_Click(object sender, EventArgs e)
        {
            // Raises the event even when already stopped.
            m_playbackCtrlState = PlaybackCtrlState.Stopped;
            TriggerStateChangedEvent();
            UpdateGUI();
        }

        /// <summary>
        /// Pause/Play按钮 图标状态、事件状态改变处理
        /// </summary>
        private void btnPausePlayback_Click(object sender, EventArgs e)
        {
            // Only Playbacking goes to Paused; every other state, such as Stopped, Paused or
            // FastForwarding2, goes to Playbacking.
            if (m_playbackCtrlState == PlaybackCtrlState.Playbacking)
            {
                m_playbackCtrlState = PlaybackCtrlState.Paused;
            }
            else
            {
                m_playbackCtrlState = PlaybackCtrlState.Playbacking;
            }
            TriggerStateChangedEvent();
            UpdateGUI();
        }
        
        /// <summary>
        /// Backward按钮 图标状态、事件状态改变处理
        /// </summary>
        private void btnBackwardPlayback_Click(object sender, EventArgs e)
        {
            // From a pause or either step state, backward steps frames if step backward is
            // supported, else plays backward; from any other state it plays backward.
            if (m_playbackCtrlState == PlaybackCtrlState.Paused ||
                m_playbackCtrlState == PlaybackCtrlState.StepForwarding ||
                m_playbackCtrlState == PlaybackCtrlState.StepBackwarding)
            {
                if (m_isSupportStepBackward)
                {
                    m_playbackCtrlState = PlaybackCtrlState.StepBackwarding;
                }
                else
                {
                    m_playbackCtrlState = PlaybackCtrlState.Backwarding;
                }
            }
            else
            {
                m_playbackCtrlState = PlaybackCtrlState.Backwarding;
            }
            TriggerStateChangedEvent();
            UpdateGUI();
        }

        /// <summary>
        /// Forward按钮 图标状态、事件状态改变处理
        /// </summary>
        private void btnForwardPlayback_Click(object sender, EventArgs e)
        {
            // From a pause or either step state, forward steps frames if supported, else starts at
            // FastForwarding1.
            if (m_playbackCtrlState == PlaybackCtrlState.Paused ||
                m_playbackCtrlState == PlaybackCtrlState.StepBackwarding ||
                m_playbackCtrlState == PlaybackCtrlState.StepForwarding)
            {
                if (m_isSupportStepForward)
                {
                    m_playbackCtrlState = PlaybackCtrlState.StepForwarding;
                }
                else
                {
                    m_playbackCtrlState = PlaybackCtrlState.FastForwarding1;
                }
            }
            else if (m_playbackCtrlState == PlaybackCtrlState.Playbacking)
            {
                m_playbackCtrlState = PlaybackCtrlState.FastForwarding1;
            }
            else if (m_playbackCtrlState == PlaybackCtrlState.FastForwarding1)
            {
                m_playbackCtrlState = PlaybackCtrlState.FastForwarding2;
            }
            else if (m_playbackCtrlState == PlaybackCtrlState.FastForwarding2)
            {
                // Without five speeds the cycle is Playbacking, FastForwarding1, FastForwarding2,
                // Playbacking; with them it adds FastForwarding3 and FastForwarding4 before
                // returning.
                if (m_isSupport5FastForwardSpeed)
                {
                    m_playbackCtrlState = PlaybackCtrlState.FastForwarding3;
                }
                else
                {
                    m_playbackCtrlState = PlaybackCtrlState.Playbacking;
                }
            }
            else if (m_playbackCtrlState == PlaybackCtrlState.FastForwarding3)
            {
                m_playbackCtrlState = PlaybackCtrlState.FastForwarding4;
            }
            else if (m_playbackCtrlState == PlaybackCtrlState.FastForwarding4)
            {
                m_playbackCtrlState = PlaybackCtrlState.Playbacking;
            }
            else if (m_playbackCtrlState == PlaybackCtrlState.Backwarding)
            {
                // Forward while playing backward returns to normal playback.
                m_playbackCtrlState = PlaybackCtrlState.Playbacking;
            }
            // Stopped matches no branch, so the state stays Stopped but the event is still raised
            // and the GUI redrawn.
            TriggerStateChangedEvent();
            UpdateGUI();
        }

        /// <summary>
        /// 转换彩色为灰色
        /// </summary>
        public static Image ConvertToDim(Image image)
        {
            // A null image gives null, which then clears the button's background.
            if (image == null)
            {
                return null;
            }
            // The result has the source's size and pixel format; Graphics.FromImage throws for
            // indexed formats, so the source must not use one.
            Bitmap bmp = new Bitmap(image.Width, image.Height, image.PixelFormat);
            using (Graphics graphics = Graphics.FromImage(bmp))
            {
                // Each of R, G and B becomes 0.299R + 0.587G + 0.114B, and alpha is halved; pure
                // opaque red (255,0,0,255) gives gray about 76 with alpha about 128.
                ColorMatrix dimMatrix = new ColorMatrix(
                    new Single[][] { 
                        new Single[] { 0.299f, 0.299f, 0.299f, 0, 0 },//R  
                        new Single[] { 0.587f, 0.587f, 0.587f, 0, 0 },//G  
                        new Single[] { 0.114f, 0.114f, 0.114f, 0, 0 },//B  
                        new Single[] { 0, 0, 0, 0.5f, 0 },//透明度 
                        new Single[] { 0, 0, 0, 0, 1 } })
                {   
                };

                ImageAttributes imageAttributes = new ImageAttributes();
                imageAttributes.SetColorMatrix(dimMatrix);
                // The whole source is drawn pixel for pixel onto the new bitmap through the
                // matrix.
                graphics.DrawImage(image,
                    new Rectangle(0, 0, bmp.Width, bmp.Height), 
                    0, 
                    0, 
                    bmp.Width, 
                    bmp.Height, 
                    GraphicsUnit.Pixel,
                    imageAttributes);
            }
            return bmp;
        }
        #endregion


        /// <summary>
        /// GUI图标状态更新方法
        /// </summary>
        private void UpdateGUI()
        {
            // Each case sets only some buttons; anything a case leaves alone keeps what an earlier
            // state set.
            switch (m_playbackCtrlState)
            {
                case PlaybackCtrlState.Paused:
                    // While paused the pause button offers play, and the forward icon shows what
                    // the next forward click will do.
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_play;
                    if (m_isSupportStepForward)
                    {
                        btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_step_forward;
                    }
                    else
                    {
                        btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_forward;
                    }
                    break;
                case PlaybackCtrlState.Playbacking:
                    // The only case that enables backward and forward again, so after Stopped they
                    // stay disabled until Playbacking is reached.
                    btnBackwardPlayback.Enabled = true;
                    btnForwardPlayback.Enabled = true;
                    btnBackwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_backward;
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_pause;
                    btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_forward;
                    break;
                case PlaybackCtrlState.Stopped:
                    // Disabled buttons cannot be clicked, so from Stopped only pause/play or stop
                    // respond.
                    btnBackwardPlayback.Enabled = false;
                    btnForwardPlayback.Enabled = false;

                    // A new dimmed bitmap is built from the resource on each entry to Stopped.
                    btnBackwardPlayback.BackgroundImage = ConvertToDim(global::PlaybackCtrl2.Properties.Resources.pb_backward);
                    btnForwardPlayback.BackgroundImage = ConvertToDim(global::PlaybackCtrl2.Properties.Resources.pb_forward);
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_play;
                    break;
                case PlaybackCtrlState.FastForwarding1:
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_play;
                    // The forward icon shows a level one step above the state's own number:
                    // FastForwarding1 shows pb_forwardx2, up to FastForwarding4 with pb_forwardx5.
                    btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_forwardx2;
                    break;
                case PlaybackCtrlState.FastForwarding2:
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_play;
                    btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_forwardx3;
                    break;
                case PlaybackCtrlState.FastForwarding3:
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_play;
                    btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_forwardx4;
                    break;
                case PlaybackCtrlState.FastForwarding4:
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_play;
                    btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_forwardx5;
                    break;
                case PlaybackCtrlState.StepForwarding:
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_play;
                    btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_step_forward;
                    break;
                case PlaybackCtrlState.Backwarding:
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_play;
                    // Backward playback resets the forward icon to plain forward, because the next
                    // forward click returns to Playbacking.
                    btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_forward;
                    break;
                case PlaybackCtrlState.StepBackwarding:
                    btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_play;
                    // StepBackwarding also shows the step-forward icon, because forward from a
                    // step state steps forward when it is supported.
                    btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_step_forward;
                    break;
                    
            }
        }
    }
}
