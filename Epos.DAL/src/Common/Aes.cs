using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Epos.DAL.Common
{
    /// <summary>
    /// aes加密的簡單實現（與 EposLoader.Aes 同一密鑰與算法，後台以其解密）
    /// </summary>
    public static class Aes
    {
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
                    using (var cs = new CryptoStream(ms, rijndaelManaged.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                    {
                        cs.Write(plainBytes, 0, plainBytes.Length);
                        cs.FlushFinalBlock();
                        result = Convert.ToBase64String(ms.ToArray());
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

        /// <summary>
        /// 解密（Common 以其解密 ConnenctionString）
        /// </summary>
        public static string AesDecrypt(string encryptStr)
        {
            var key = Encoding.UTF8.GetBytes(Key);
            var iv = Encoding.UTF8.GetBytes(Iv);
            var cipherBytes = Convert.FromBase64String(encryptStr);
            string result;
            var rijndaelManaged = Rijndael.Create();
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, rijndaelManaged.CreateDecryptor(key, iv), CryptoStreamMode.Write))
                {
                    cs.Write(cipherBytes, 0, cipherBytes.Length);
                    cs.FlushFinalBlock();
                    result = Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            rijndaelManaged.Clear();
            return result;
        }
    }
}
