/*
 * XML helpers that build a new XmlSerializer for type T on each call to read or write a root
 * object.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Ixsato.Licence.Common.Utils
{
    public static class SerializeExtension
    {
        public static T Deserialize<T>(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(T));
            
            return (T)serializer.Deserialize(stream);
        }

        public static void Serialize<T>(Stream stream, T rootclass)
        {
            var serializer = new XmlSerializer(typeof(T));

            var settings = new XmlWriterSettings()
            {
                Encoding = new System.Text.UTF8Encoding(encoderShouldEmitUTF8Identifier: false)
            };

            // Output is UTF-8 without a byte order mark. The stream stays open for the caller
            // because CloseOutput is not set, and Flush pushes buffered text into it.
            using (XmlWriter xmlWriter = XmlWriter.Create(stream, settings))
            {

                serializer.Serialize(xmlWriter, rootclass);

                xmlWriter.Flush();
            }
        }
    }
}
