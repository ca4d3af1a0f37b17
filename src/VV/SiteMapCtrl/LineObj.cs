using System.Drawing;
using System.Xml.Serialization;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// A line or a rectangle drawn on a site map: its two corner points, its colour (a
    /// SiteMapEditor.LineColor index), pen width and style index. Public fields form the
    /// serialized element, as with the other map objects.
    /// </summary>
    [XmlRoot("LineObj", Namespace = "", IsNullable = false)]
    public class LineObj
    {
        public Point startPoint;
        public Point endpoint;
        public bool isSelected;
        public int color;
        public int Width;
        public int style;
    }
}
