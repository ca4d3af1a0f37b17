using System.Xml.Serialization;


namespace VideoViewXml
{
    /// <summary>
    /// Holds the layout style names that VideoView stores in its Style attribute.
    /// </summary>
    [XmlRootAttribute("VideoViewerStyles", Namespace = "", IsNullable = false)]
    /// <summary>
    /// This class is a container for all sorts of defined Styles Enums.
    /// Use these as a convenance to pass styles, resolutions, and layouts around in a common format.
    /// </summary>
    public class VideoViewStyles
    {   
        public VideoViewStyles() { }
        /// <summary>
        /// XmlSerializer writes these values by name, so renaming a member breaks files that were
        /// already saved.
        /// </summary>
        public enum Style
        {
            /// <summary>
            /// NONE is -1 so that view1x1 starts at 0. Inserting a member shifts the numbers of
            /// every member after it, which matters for code that casts these values to int.
            /// </summary>
            NONE = -1,
            //1x1
            view1x1 = 0,
            //2x2
            view2x2,
            //1xBIG 3xSMALL
            view1b3m,
            //1xBIG 5xSMALL
            view1b5m,
            //2x3
            view2x3,
            //2xBIG 4xSMALL
            view2b4m,

            //3x3
            view3x3,
            view3x4,
            view1b11m,
            //4x4
            view4x4,
            view4x5,
            //5x5
            view5x5,
            view5x7,
            //6x6
            view6x6,
            view6x8,
            //7x7
            view7x7,
            view7x9,
            //8x8
            view8x8,

            view1s5,
            view1s8,
            view1s12,
            view1s16,

            //the styles that IC's request processor copies stored views to, from the older
            //layouts named beside each in getVideoViewXMLFile
            Style2x2,
            Style3x3,
            Style3x3_IR,
            Style3x3P,
            Style4x4,
            Style4x4P,
            Style4x4_IR,
            Style5x5,
            Style5x5_IR,
            Style6x6,
            Style8x6,
            Style7x7_IR,
            //layouts whose group views CommonClass.SiteTreeViewManager moves to view4x4 when their file stands only in an older folder
            view1b10m,
            view1b12m
        };
    }
}
