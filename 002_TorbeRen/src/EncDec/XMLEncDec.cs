using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TorbeRen.EncDec
{
    /// <summary>
    /// Encryption of XML profile files. "x" and "x.ENC" name the plain and the encrypted form of one
    /// profile; each call writes the other form beside the source. The encrypted file is a 16-byte
    /// IV followed by the AES-CBC ciphertext of the plain file.
    /// </summary>
    public static class XMLEncDec
    {
        private const string ENC_EXTENSION = ".ENC";
        private static readonly byte[] m_Key = SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes("TorbeRen.XMLProfile"));

        /// <summary>
        /// "x.ENC" gives "x" and "x" gives "x.ENC", so two calls return the name given.
        /// </summary>
        public static string GetReverseName(string strFileName)
        {
            if (strFileName.EndsWith(ENC_EXTENSION, StringComparison.OrdinalIgnoreCase))
                return strFileName.Substring(0, strFileName.Length - ENC_EXTENSION.Length);
            return strFileName + ENC_EXTENSION;
        }

        public static bool EncryptXML(string strPlainFile, bool bDeleteSource)
        {
            return Transform(strPlainFile, true, bDeleteSource);
        }

        /// <summary>
        /// False when the file is missing or is not an encrypted profile; nothing is written then.
        /// </summary>
        public static bool DecryptXML(string strEncFile, bool bDeleteSource)
        {
            return Transform(strEncFile, false, bDeleteSource);
        }

        private static bool Transform(string strSource, bool bEncrypt, bool bDeleteSource)
        {
            try
            {
                byte[] source = File.ReadAllBytes(strSource);
                byte[] result;
                using (Aes aes = Aes.Create())
                {
                    aes.Key = m_Key;
                    if (bEncrypt)
                    {
                        aes.GenerateIV();
                        using (ICryptoTransform enc = aes.CreateEncryptor())
                        {
                            byte[] cipher = enc.TransformFinalBlock(source, 0, source.Length);
                            result = new byte[aes.IV.Length + cipher.Length];
                            Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                            Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                        }
                    }
                    else
                    {
                        byte[] iv = new byte[16];
                        Buffer.BlockCopy(source, 0, iv, 0, iv.Length);
                        aes.IV = iv;
                        using (ICryptoTransform dec = aes.CreateDecryptor())
                        {
                            result = dec.TransformFinalBlock(source, iv.Length, source.Length - iv.Length);
                        }
                    }
                }
                File.WriteAllBytes(GetReverseName(strSource), result);
                if (bDeleteSource)
                    File.Delete(strSource);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return false;
        }
    }
}
