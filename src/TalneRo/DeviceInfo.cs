/*
 * Keeps the manufacturer, model and serial number a device reports. ReadCallbackData loads each
 * reply string into the instance's own OnvifDataParser and reads fixed positions from it. The
 * properties start as empty strings until a reply or a setter changes them.
 */
using System;
using MelveTix;

namespace TalneRo
{
    /// <summary>
    /// The identity a device reports for "DeviceInformation". Reply layout: index 0 is the status,
    /// then the manufacturer, the model, the firmware version (not kept) and the serial number.
    /// </summary>
    public class DeviceInfo
    {
        private string m_manufacturer;
        private string m_model;
        private string m_serialNumber;

        OnvifDataParser parser;

        public DeviceInfo()
        {
            m_manufacturer = string.Empty;
            m_model = string.Empty;
            m_serialNumber = string.Empty;
            parser = new OnvifDataParser();
        }

        public string Manufacturer
        {
            get { return m_manufacturer; }
            set { m_manufacturer = value; }
        }

        public string Model
        {
            get { return m_model; }
            set { m_model = value; }
        }

        public string SerialNumber
        {
            get { return m_serialNumber; }
            set { m_serialNumber = value; }
        }

        public void ReadCallbackData(string callbackData)
        {
            parser.SetData(callbackData);
            int index = 1;
            try
            {
                m_manufacturer = parser.GetDataString(index++);
                m_model = parser.GetDataString(index++);
                // Steps over the firmware version at index 3, so the serial number is read from
                // index 4.
                index++;
                m_serialNumber = parser.GetDataString(index++);
            }
            catch (Exception exMes)
            {
                AsyncLogWriter.logCatch(this, exMes);
            }
        }
    }
}
