/*
 * Serializable record of one view placed on a site map, written as a root element with no
 * namespace. XmlSerializer maps the public fields to elements and calls the parameterless
 * constructor first, so fields absent from the XML keep the defaults set there.
 */
using System;
using System.Xml.Serialization;

namespace VV.SiteMapCtrl
{
    [XmlRootAttribute("XMLVideoViewObj", Namespace = "", IsNullable = false)]
    public class XMLVideoViewObj
    {
        public enum ViewType
        { 
            GROUP_VIEW,
            MY_VIEW,
        }
        public System.Drawing.Point location;
        public int size;
        public int viewID;
        public ViewType viewType;
        public String name;
        public Boolean showReference;
        public String shortForm;
        public int imageID;
        public bool active;

        public XMLVideoViewObj()
        {
            // Default size of 32, used whenever the XML omits it.
            size = 32;
            active = true;
            imageID = 0;
            showReference = true;
            location = new System.Drawing.Point(0, 0);
            name = "";
            shortForm = "";
            viewType = ViewType.GROUP_VIEW;
            viewID = 0;
        }
    }
}
