/*
 * Gathers each kind of map item into its own ArrayList so XmlSerializer can read and write a whole
 * map as one document. Each attributed list names its XML wrapper element, its item element and
 * the type its items are serialized as.
 */
using System.Collections;
using System.Xml.Serialization; 
using GarraRex.Objects;

namespace VV.SiteMapCtrl
{
    [XmlRoot("DataFileObj", Namespace="", IsNullable=false)]
    public class DataFileObj
    {
        public int colorIndex;
        [XmlArray("XMLCameras"), XmlArrayItem("XMLCamera", typeof(XMLCameraObj))]
        public ArrayList cameras = new ArrayList();
        [XmlArray("Sensors"), XmlArrayItem("Sensor", typeof(SensorObj))]
        public ArrayList sensors = new ArrayList();
        /// <summary>
        /// globalSensor, lines and motions carry no XmlArray attributes, so XmlSerializer names
        /// their elements after the fields themselves.
        /// </summary>
        public ArrayList globalSensor = new ArrayList();
        [XmlArray("Switches"), XmlArrayItem("Switch", typeof(SwitchObj))]
        public ArrayList switches = new ArrayList();
        [XmlArray("Audios"), XmlArrayItem("Audio", typeof(AudioObj))]
        public ArrayList audios = new ArrayList();
        [XmlArray("GoTos"), XmlArrayItem("GoTo", typeof(GoToObj))]
        public ArrayList goTos = new ArrayList();
        /// <summary>
        /// rectangles is stored under the Lines wrapper with LineObj items, while the separate
        /// lines field below has no array attributes.
        /// </summary>
        [XmlArray("Lines"), XmlArrayItem("Line", typeof(LineObj))]
        public ArrayList rectangles = new ArrayList();
        public ArrayList lines = new ArrayList();
        [XmlArray("Textes"), XmlArrayItem("Text", typeof(TextObj))]
        public ArrayList Textes = new ArrayList();
        [XmlArray("PresetPoints"), XmlArrayItem("PresetPoint", typeof(PresetPointObj))]
        public ArrayList presetPoints = new ArrayList();
        /// <summary>
        /// Transmitters, custom images and global indicators all use SensorObj items with the
        /// Sensor element name. Only their wrapper element tells them apart in the file.
        /// </summary>
        [XmlArray("Transmitters"),XmlArrayItem("Sensor",typeof(SensorObj))]
        public ArrayList transmitters = new ArrayList();
        [XmlArray("CustomImages"), XmlArrayItem("Sensor", typeof(SensorObj))]
        public ArrayList customImages = new ArrayList();
        [XmlArray("GlobalIndicator"), XmlArrayItem("Sensor", typeof(SensorObj))]        
        public ArrayList globalIndicators = new ArrayList();
        public ArrayList motions = new ArrayList();
        [XmlArray("VideoViews"), XmlArrayItem("VideoView", typeof(XMLVideoViewObj))]
        public ArrayList VideoViewObj = new ArrayList();

        public DataFileObj()
        {
        }
    }
}
