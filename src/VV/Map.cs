/*
 * Holds one map record as public fields that XmlSerializer reads and writes under an unqualified,
 * non-nullable Map root element.
 */
using System;
using System.Windows.Forms;
using LangTranslationLib;
using System.Xml.Serialization;

namespace VV
{
    [XmlRoot("Map", Namespace = "", IsNullable = false)]
    public class Map
    {
        public int mapID;
        public string mapName;
        public int type;
        public string description;
        public int locationX;
        public int locationY;
        public int siteID;


        public Map()
        {
            mapName = String.Empty;
            description = "";
            // siteID starts at -1, while mapID, locationX and locationY keep the int default of 0.
            siteID = -1;
            type = 0;

        }
    }
}
