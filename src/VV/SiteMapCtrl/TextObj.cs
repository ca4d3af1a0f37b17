/*
 * Holds one text item's location, color, size, dimensions and string, serialized by XmlSerializer
 * under an unnamespaced TextObj root.
 */
namespace VV.SiteMapCtrl
{
    using System.Drawing;
    using System.Xml.Serialization;

    [XmlRoot("TextObj", Namespace="", IsNullable=false)]
    public class TextObj
    {
        public System.Drawing.Point location;
        public int color;
        public float size;
        public int width;
        public int heigh;
        public string text;
    }
}
