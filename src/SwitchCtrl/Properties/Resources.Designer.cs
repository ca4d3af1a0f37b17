namespace SwitchCtrl.Properties {
    /// <summary>
    ///   The strongly-typed resource class of this control: its images, embedded as SwitchCtrl.Properties.Resources.resources.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SwitchCtrl.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap new_switch_dim {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("new_switch_dim", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap new_switch_off {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("new_switch_off", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap new_switch_on {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("new_switch_on", resourceCulture)));
            }
        }
    }
}
