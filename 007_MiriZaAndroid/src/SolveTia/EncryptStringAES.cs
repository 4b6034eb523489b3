/*
 * Encrypts bytes or UTF-8 text with AES into a Base64 string, and turns such a string back into
 * text. Each call builds a new AesManaged from the same stored key and IV, so any instance can
 * decrypt what another produced. Data in both directions passes through a CryptoStream into a
 * MemoryStream.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols; 
using System.IO;
using System.Security.Cryptography;

namespace SolveTia
{
    public class EncryptStringAES
    {
        private byte[] m_IV = new byte[]{0x69, 0xb2, 0xd8, 0xac, 0x5b, 0x68, 0x11, 0x2e, 0x59, 0x82, 0xd0, 0xc6, 0xad, 0xea, 0xae, 0xa3};
        /// <summary>
        /// Both arrays must stay 16 bytes to match the 128-bit sizes set below.
        /// </summary>
        private byte[] m_Key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private AesManaged GetAesManaged()
        {
            AesManaged aesM = new AesManaged();
            aesM.KeySize = 128;
            aesM.BlockSize = 128;
            aesM.IV = m_IV;
            // Key is assigned after KeySize, because setting KeySize discards any key already set.
            aesM.Key = m_Key;
            return aesM;
        }
        private ICryptoTransform GetEncryptor()
        {
            return GetAesManaged().CreateEncryptor();
        }
        private ICryptoTransform GetDecryptor()
        {
            return GetAesManaged().CreateDecryptor();
        }

        public string Encrypt(byte[] ba)
        {
            string encText = "";
            using (MemoryStream encMS = new MemoryStream())
            {
                using (CryptoStream encCS = new CryptoStream(encMS, GetEncryptor(), CryptoStreamMode.Write))
                {
                    encCS.Write(ba, 0, ba.Length);
                    // Writes the padded last block; for example, 5 input bytes become 16 cipher
                    // bytes, which is 24 Base64 characters.
                    encCS.FlushFinalBlock();
                    encCS.Close();
                }
                // ToArray still works after closing the CryptoStream has closed the MemoryStream.
                encText = Convert.ToBase64String(encMS.ToArray());
            }
            return encText;

        }
        public string Encrypt(string strText)
        {
            // Null or empty input gives "" rather than a padding-only block.
            if(string.IsNullOrEmpty(strText))
            {
                return "";
            }
            byte[] ba = System.Text.Encoding.UTF8.GetBytes(strText);
            return Encrypt(ba);
        }

        public string Decrypt(string strText)
        {
            if (string.IsNullOrEmpty(strText))
            {
                return "";
            }
            // Invalid Base64 throws FormatException here.
            byte[] ba = Convert.FromBase64String(strText);
            return Decrypt(ba);

        }
        public string Decrypt(byte[] ba)
        {
            string text = "";
            int cnt = 0;
            using (MemoryStream encMS = new MemoryStream())
            {
                using (CryptoStream encCS = new CryptoStream(encMS, GetDecryptor(), CryptoStreamMode.Write))
                {
                    encCS.Write(ba, 0, ba.Length);
                    // Throws CryptographicException if the padding does not check out, such as
                    // with corrupt input.
                    encCS.FlushFinalBlock();
                    // Read after the final flush, so the length excludes the removed padding.
                    cnt = (int)encMS.Length;
                    encCS.Close();
                }
                text = System.Text.Encoding.UTF8.GetString(encMS.ToArray(), 0, cnt);
            }
            return text;

        }
    }
}
