/*
 * Encrypts strings to Base64 text and decrypts them back, using Rijndael in the library's default
 * mode and padding with a fixed key and IV held in two properties. The encrypt and decrypt methods
 * are mirror images: UTF-8 text becomes cipher bytes through a CryptoStream, and the reverse path
 * decodes Base64 before decrypting. Any failure is turned into null, and the overloads with a flag
 * can map that null to String.Empty.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EposLoader
{
    /// <summary>
    /// aes加密解密的簡單實現
    /// </summary>
    public static class Aes
    {
        /// <summary>
        /// Key and Iv are UTF-8 encoded on every call, so both directions use identical bytes;
        /// changing either makes earlier ciphertext fail to decrypt, giving null.
        /// </summary>
        private static string Key
        {
            get { return "PLACEHOLDER_KEY_0123456789ABCDEF"; }
        }

        private static string Iv
        {
            get { return "PLACEHOLDER_IV_0"; }
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="plainStr">明文字符串</param>
        /// <returns>密文</returns>
        public static string AesEncrypt(string plainStr)
        {
            var key = Encoding.UTF8.GetBytes(Key);
            var iv = Encoding.UTF8.GetBytes(Iv);
            var plainBytes = Encoding.UTF8.GetBytes(plainStr);
            string result;
            var rijndaelManaged = Rijndael.Create();
            try
            {
                using (var ms = new MemoryStream())
                {
                    // In write mode the CryptoStream pushes transformed bytes into ms.
                    using (var cs = new CryptoStream(ms, rijndaelManaged.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                    {
                        cs.Write(plainBytes, 0, plainBytes.Length);
                        // FlushFinalBlock pads and writes the last block; reading ms before it
                        // would drop the tail.
                        cs.FlushFinalBlock();
                        result = Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
            catch(Exception)
            {
                // A null input, or key or IV lengths the algorithm rejects, throw and end up here
                // as null.
                return null;
            }            
            rijndaelManaged.Clear();
            return result;
        }

        public static string AesEncrypt(string plainStr, bool returnNull)
        {
            var encryptStr = AesEncrypt(plainStr);
            // With returnNull false, a failed encryption yields String.Empty; with true, null
            // passes through.
            return returnNull ? encryptStr : (encryptStr == null ? String.Empty : encryptStr);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encryptStr">密文字符串</param>
        /// <returns>返回解密後的字符串</returns>
        public static string AesDecrypt(string encryptStr)
        {
            var key = Encoding.UTF8.GetBytes(Key);
            var iv = Encoding.UTF8.GetBytes(Iv);
            string result;
            var rijndaelManaged = Rijndael.Create();
            try
            {
                // Text that is not valid Base64 throws FormatException here, which becomes null.
                var cipherBytes = Convert.FromBase64String(encryptStr);
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, rijndaelManaged.CreateDecryptor(key, iv), CryptoStreamMode.Write))
                    {
                        cs.Write(cipherBytes, 0, cipherBytes.Length);
                        // A wrong key or damaged ciphertext can fail the padding check here, also
                        // giving null.
                        cs.FlushFinalBlock();
                        result = Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
            }
            catch (Exception)
            {
                return null;   
            }         
            rijndaelManaged.Clear();
            return result;
        }

        public static string AesDecrypt(string encryptStr, bool returnNull)
        {
            var result = AesDecrypt(encryptStr);
            return returnNull ? result : (result == null ? String.Empty : result);
        }
    }
}
