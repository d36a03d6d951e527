/*
 * Turns an object into an encrypted blob in three stages. XmlSerializer writes it to memory,
 * DeflateStream compresses that XML, and EncryptionHelper.EncryptStream encrypts the compressed
 * bytes with a key and IV derived from GUIDs. Each stage rewinds its stream before the next one
 * reads it. To read the blob back, decrypt it, then inflate it, then deserialize it as T.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Ixsato.Licence.Services.Core.Helpers
{
    public static class SerializationUtils
    {
        public static Stream SerializeCrypt<T>(T rootclass)
        {
            var ser = new XmlSerializer(typeof(T));
            //converting xml file to bytes
            var xmlMemoryStream = new MemoryStream();
            ser.Serialize(xmlMemoryStream, rootclass);
            xmlMemoryStream.Position = 0;

            // compress the xml using deflate
            var ziparchive = new MemoryStream();
            // leaveOpen keeps ziparchive usable afterwards; the compressed bytes are complete only
            // once the DeflateStream is disposed, so the rewind comes after the using block.
            using (var zip = new DeflateStream(ziparchive, CompressionMode.Compress, true))
                xmlMemoryStream.CopyTo(zip);
            ziparchive.Position = 0;

            // encrypt the xml file
            var cryptStream = new MemoryStream();
            EncryptionHelper.EncryptStream(ziparchive, cryptStream, GenerateKeyFromGUID(), GenerateIVFromGUID());

            // reset position
            cryptStream.Position = 0;

            // The caller receives and owns a MemoryStream positioned at zero.
            return cryptStream;
        }

        private static byte[] GenerateKeyFromGUID()
        {
            // Strong GUID can be found it http://www.guidgen.com/
            var guid = new Guid("00000000-0000-0000-0000-000000000000");
            // A GUID is 16 bytes, so repeating it gives the 32 bytes a 256-bit AES key requires.
            byte[] key = guid.ToByteArray().Concat(guid.ToByteArray()).ToArray();
            return key;
        }

        private static byte[] GenerateIVFromGUID()
        {
            // Strong GUID can be found it http://www.guidgen.com/
            var guid = new Guid("00000000-0000-0000-0000-000000000000");
            // 16 bytes, the size of one 128-bit AES block, which is the IV length CBC needs.
            byte[] key = guid.ToByteArray();
            return key;
        }

    }
}
