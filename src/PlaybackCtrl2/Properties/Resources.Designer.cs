namespace PlaybackCtrl2.Properties {
    /// <summary>
    ///   The strongly-typed resource class of this control: its images, embedded as PlaybackCtrl2.Properties.Resources.resources.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PlaybackCtrl2.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap pb_backward {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_backward", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap pb_forward {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_forward", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap pb_forwardx2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_forwardx2", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap pb_forwardx3 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_forwardx3", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap pb_forwardx4 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_forwardx4", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap pb_forwardx5 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_forwardx5", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap pb_pause {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_pause", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap pb_play {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_play", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap pb_step_forward {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_step_forward", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap pb_stop {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pb_stop", resourceCulture)));
            }
        }
    }
}
