// Stand-in for the maker's cryptography library, namespace BFDX.Cryptography: AES for the radio
// link and the program's files, and the RSA check of the radio's signature. Only the members the
// program calls are here.

using System;
using System.Security.Cryptography;

namespace BFDX.Cryptography
{
    /// <summary>
    /// AES in CBC mode with PKCS7 padding, so that Decrypt(Encrypt(x)) == x for data of any
    /// length. The key length gives the AES size (16 bytes: AES-128).
    /// </summary>
    public class AESsvr
    {
        public byte[] Key { get; set; }

        public byte[] IV { get; set; }

        public byte[] Encrypt(byte[] data)
        {
            using (Aes aes = CreateAes())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return encryptor.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Null when the data does not decrypt (wrong key, length or padding).
        /// </summary>
        public byte[] Decrypt(byte[] data)
        {
            try
            {
                using (Aes aes = CreateAes())
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 0, data.Length);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Key;
            aes.IV = IV;
            return aes;
        }
    }

    /// <summary>
    /// Checks an RSA signature (SHA-1) with the public key it is built with, an RSA key in XML.
    /// The constructor only keeps the key string; a string that is not a
    /// usable key makes every check refuse.
    /// </summary>
    public class RSAsvr
    {
        private readonly string key;

        public RSAsvr(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// True only when signature is a valid signature of data under the key; false, never an
        /// exception, for anything else.
        /// </summary>
        public bool VerifySignature(byte[] data, byte[] signature)
        {
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(key);
                    return rsa.VerifyData(data, "SHA1", signature);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
