/*
 * Converts the central publishing configuration to an XML string and back with XmlSerializer. Both
 * methods wrap any failure in a plain Exception whose text comes from a resource format filled
 * with the original message and stack trace.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class SerializePublishingSettingConfig
    {
        public string Serialize(SerializablePublishingSettingConfiguration config)
        {
            try
            {
                var retVal = string.Empty;
                // StringWriter reports UTF-16 encoding, so the XML declaration written into the
                // string names utf-16.
                using (var sww = new StringWriter())
                {
                    // A new serializer is built on each call; nothing is cached between calls.
                    var ser = new XmlSerializer(typeof(SerializablePublishingSettingConfiguration));
                    ser.Serialize(sww, config);
                    retVal = sww.ToString();
                }
                return retVal;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.ErrorDuringSerializeCentralConfiguration, e.Message, e.StackTrace));
            }
        }

        public SerializablePublishingSettingConfiguration Deserialize(string xmlConfig)
        {
            try
            {
                SerializablePublishingSettingConfiguration retVal = new SerializablePublishingSettingConfiguration();
                using (var stringStream = new MemoryStream(MyEncoding.GetBytes(xmlConfig)))
                {
                    var ser = new XmlSerializer(typeof(SerializablePublishingSettingConfiguration));
                    // Parses the string directly through a StringReader.
                    retVal = ser.Deserialize(new StringReader(xmlConfig)) as SerializablePublishingSettingConfiguration;
                }
                return retVal;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.ErrorDuringDeserializeCentralConfiguration, e.Message, e.StackTrace));
            }
        }

        private static Encoding MyEncoding => Encoding.Unicode;
    }
}
