/*
 * Holds one licence record (an application id, a user id and the licence bytes) in a form
 * XmlSerializer can read and write. Each property is its own element, and the byte array is
 * written as base64.
 */
using System.Xml.Serialization;

namespace Ixsato.Licence.Common.DB
{
    public class ApplicationLicence
    {
        private int _appId;
        private string _userId;
        private byte[] _licence;

        [XmlElement]
        public int AppId
        {
            get => _appId;
            set => _appId = value;
        }

        [XmlElement]
        public string UserId
        {
            get => _userId;
            set => _userId = value;
        }

        [XmlElement]
        public byte[] Licence
        {
            get => _licence;
            set => _licence = value;
        }

        public ApplicationLicence(int appId, string userId, byte[] licence)
        {
            AppId = appId;
            UserId = userId;
            Licence = licence;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when reading.
        /// </summary>
        public ApplicationLicence() { }
    }
}
