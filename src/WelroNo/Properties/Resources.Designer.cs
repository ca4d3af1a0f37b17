namespace WelroNo.Properties
{
    /// <summary>
    /// The pictures of WelroNo's controls, read from WelroNo.Properties.Resources.resources.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("WelroNo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The picture beside the title of the reference pictures.
        /// </summary>
        internal static System.Drawing.Bitmap updateRefImage
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("updateRefImage");
            }
        }
    }
}
