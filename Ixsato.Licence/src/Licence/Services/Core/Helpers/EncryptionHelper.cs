/*
 * Encrypts and decrypts whole streams with AES in CBC mode and PKCS7 padding, using a key and IV
 * the caller supplies. Both directions configure the algorithm the same way, so DecryptStream
 * reads back what EncryptStream wrote only when given the same key and IV.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Ixsato.Licence.Services.Core.Helpers
{
    public class EncryptionHelper
    {
        public static void EncryptStream(Stream decipherstream, Stream cipherstream, byte[] key, byte[] iv)
        {
            using (var AESalg = new AesCryptoServiceProvider())
            {
                AESalg.Padding = PaddingMode.PKCS7;
                // A 256-bit key size means key must be 32 bytes, and the 128-bit block size means
                // iv must be 16 bytes; the Key and IV setters throw on any other length.
                AESalg.KeySize = 256;
                AESalg.BlockSize = 128;
                AESalg.Mode = CipherMode.CBC;
                AESalg.Key = key;
                AESalg.IV = iv;
                var decryptT = AESalg.CreateEncryptor(AESalg.Key, AESalg.IV);

                // The last argument keeps cipherstream open after the CryptoStream is disposed, so
                // the caller can rewind it and read it.
                using (var cs = new CryptoStream(cipherstream, decryptT, CryptoStreamMode.Write, true))
                {
                    decipherstream.CopyTo(cs);
                    // Pads the last block and writes it before the CryptoStream is disposed.
                    cs.FlushFinalBlock();
                }
            }
        }

        public static void DecryptStream(Stream cipherstream, Stream decipherstream, byte[] key, byte[] iv)
        {
            using (var AESalg = new AesCryptoServiceProvider())
            {
                AESalg.Padding = PaddingMode.PKCS7;
                AESalg.KeySize = 256;
                AESalg.BlockSize = 128;
                AESalg.Mode = CipherMode.CBC;
                AESalg.Key = key;
                AESalg.IV = iv;
                var decryptT = AESalg.CreateDecryptor(AESalg.Key, AESalg.IV);

                // The plaintext is handled as text: StreamReader decodes it and StreamWriter
                // encodes it again into decipherstream, which is disposed together with the
                // writer.
                using (var cs = new CryptoStream(cipherstream, decryptT, CryptoStreamMode.Read))
                using (var csDecrypt = new StreamReader(cs))
                using (var ms = new StreamWriter(decipherstream))
                    ms.Write(csDecrypt.ReadToEnd());
            }
        }
    }
}
