/*
 * Offers static helpers for symmetric encryption, hashing and Base64 conversion, all turning
 * strings into Base64 or hex text and back. The DES and AES pairs each shape any key string into a
 * fixed byte length, fall back to a class-wide default key when none is given, and share one
 * class-wide IV per algorithm, so text only decrypts with the same key string used to encrypt it.
 * The MD5 overloads all produce the same uppercase 32-digit hex format, and the Base64 helpers
 * pair an Encoding with the conversion.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
/// <summary>
///安全加密保证机制
/// </summary>
namespace TaldaFen.Utility
{
    public class SecurityEncryption
    {
        /// <summary>
        /// Shapes any string into exactly 8 ASCII bytes for DES: null or empty uses the default
        /// key, longer input is cut to 8 characters and shorter input is padded with '0', so "abc"
        /// becomes "abc00000". Non-ASCII characters become '?' under ASCII encoding, so different
        /// keys can map to the same bytes.
        /// </summary>
        private static byte[] Get8Byte(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                s = keyStr; 
            }
            if (s.Length > 8)
            {
                s = s.Substring(0, 8);
            }
            else if (s.Length < 8)
            {
                s = s.PadRight(8, '0');
            }
            return Encoding.ASCII.GetBytes(s);
        }

        /// <summary>
        /// Default DES key; it is declared before iv, so it is already set when static
        /// initialisation runs Get8Byte.
        /// </summary>
        private static string keyStr="DES_KEY_PLACEHOLDER";


        /// <summary>
        /// One IV shared by every DES call in both directions, which is what lets DESDecrypt
        /// reverse DESEncrypt.
        /// </summary>
        private static byte[] iv = Get8Byte("DES_IV_PLACEHOLDER");
        /// <summary>
        /// DES对称密钥加密（使用默认密钥）
        /// 
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string DESEncrypt(string inputString)
        {
            return DESEncrypt(inputString, keyStr);
        }
        /// <summary>
        /// DES对称密钥加密
        /// </summary>
        /// <param name="keyString"></param>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string DESEncrypt(string inputString, string keyString)
        {
            MemoryStream stream = null;
            CryptoStream stream2 = null;
            StreamWriter writer = null;
            // The provider's defaults (CBC mode, PKCS7 padding) apply, and DESDecrypt relies on
            // the same defaults.
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            try
            {
                byte[] rgbKey = Get8Byte(keyString);
                stream = new MemoryStream();
                ICryptoTransform transform = provider.CreateEncryptor(rgbKey, iv);
                stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
                // StreamWriter's default encoding is UTF-8 without a byte-order mark, which
                // StreamReader in DESDecrypt reads back.
                writer = new StreamWriter(stream2);
                writer.Write(inputString);
                // Order matters: the writer must flush its characters into the crypto stream
                // before FlushFinalBlock pads and writes the last block, or trailing text would be
                // lost.
                writer.Flush();
                stream2.FlushFinalBlock();
                // GetBuffer can be longer than the data written, so only the first Length bytes
                // are encoded.
                return Convert.ToBase64String(stream.GetBuffer(), 0, (int)stream.Length);
            }
            finally
            {
                if (writer != null)
                {
                    // Closing the writer also closes the crypto stream and memory stream it wraps.
                    writer.Close();
                }
                if (stream2 != null)
                {
                    stream2.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// DES对称密钥解密（使用默认密钥）
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string DESDecrypt(string inputString)
        {
            return DESDecrypt(inputString, keyStr);
        }
        /// <summary>
        /// DES对称密钥解密
        /// </summary>
        /// <param name="keyString"></param>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string DESDecrypt(string inputString, string keyString)
        {
            MemoryStream stream = null;
            CryptoStream stream2 = null;
            StreamReader reader = null;
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            try
            {
                byte[] rgbKey = Get8Byte(keyString);
                // Input that is not valid Base64 throws FormatException here, before any
                // decryption.
                stream = new MemoryStream(Convert.FromBase64String(inputString));
                ICryptoTransform transform = provider.CreateDecryptor(rgbKey, iv);
                stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Read);
                reader = new StreamReader(stream2);
                // A wrong key or damaged ciphertext normally fails the padding check and throws
                // CryptographicException rather than returning text.
                return reader.ReadToEnd();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close(); 
                }
                if (stream2 != null)
                {
                    stream2.Close(); 
                }
                if (stream != null)
                {
                    stream.Close(); 
                }
            }
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string EncodeMD5(string inputString)
        {
            // Encoding.Default depends on the runtime (the system ANSI code page on .NET
            // Framework, UTF-8 on .NET Core), so the same string can hash differently across
            // platforms.
            byte[] bytValue = Encoding.Default.GetBytes(inputString);
            return EncodeMD5(bytValue);
        }
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="inputBytes"></param>
        /// <returns></returns>
        public static string EncodeMD5(byte[] inputBytes)
        {
            MD5 md5 = MD5.Create();
            byte[] bytValue = md5.ComputeHash(inputBytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bytValue.Length;i++ )
            {
                // "X2" gives two uppercase hex digits per byte, so the 16-byte hash becomes 32
                // characters.
                sb.Append(bytValue[i].ToString("X2"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 文件流做MD5
        /// </summary>
        /// <param name="fileStream"></param>
        /// <returns></returns>
        public static string EncodeMD5(FileStream fileStream)
        {
            try
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(fileStream);
                md5.Clear();
                return BitConverter.ToString(retVal).Replace("-","");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// UTF8编码Base64
        /// </summary>
        /// <param name="encode"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string EncodeBase64(Encoding encode, string source)
        {
            string strResult = "";
            // GetBytes runs outside the try, so a null source throws instead of falling back; the
            // catch only covers the conversion and returns the source unchanged.
            byte[] outputb = encode.GetBytes(source);
            try
            {
                strResult = Convert.ToBase64String(outputb);
            }
            catch 
            {
                strResult = source;
            }
            return strResult;
        }


        /// <summary>
        /// UTF8编码Base64
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string EncodeBase64(string source)
        {
            return EncodeBase64(Encoding.UTF8, source);
        }
        /// <summary>
        /// 将UTF8编码的Base64转Bytes
        /// </summary>
        /// <param name="encode"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static string DecodeBase64(Encoding encode, string result)
        {
            string decode = "";
            // Invalid Base64 throws here, outside the try; only a failure in GetString falls back
            // to returning the input as is.
            byte[] bytes = Convert.FromBase64String(result);
            try
            {
                decode = encode.GetString(bytes);
            }
            catch 
            { 
                decode = result; 
            }
            return decode;
        }

        /// <summary>
        /// 将UTF8编码的Base64转Bytes
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static string DecodeBase64(string result)
        {
            return DecodeBase64(Encoding.UTF8, result);
        }
        #region 高级对称加密AES
        private static string AES_KEY = "AES_KEY_PLACEHOLDER";

        /// <summary>
        /// One IV shared by both AES directions, so encryption with a given key is repeatable and
        /// decryption uses the same value.
        /// </summary>
        private static byte[] AES_IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// AES 密钥处理，密钥不足16位，补足16位，超出16位，截取16位
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static byte[] GetAESKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                key = AES_KEY;
            }
            if (key.Length < 16)
            {
                key = key.PadRight(16, '0');
            }
            if(key.Length > 16)
            {
                key = key.Substring(0, 16);
            }

            return System.Text.Encoding.UTF8.GetBytes(key);
        }

        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="plainText">明文</param>
        /// <returns>密文</returns>
        public static string AESEncrypt(string plainText)
        {
            return AESEncrypt(plainText, AES_KEY);
        }

        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="plainText">明文</param>
        /// <param name="key">密钥</param>
        /// <returns>密文</returns>
        public static string AESEncrypt(string plainText, string key)
        {
            // Rijndael.Create defaults to a 128-bit block, CBC mode and PKCS7 padding, so 5
            // plaintext bytes give 16 cipher bytes and 24 Base64 characters.
            SymmetricAlgorithm aes = Rijndael.Create();
            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
            aes.Key = GetAESKey(key);
            aes.IV = AES_IV;

            byte[] cipherBytes = null;
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(plainBytes, 0, plainBytes.Length);
                    cs.FlushFinalBlock();
                    // The array is taken after FlushFinalBlock so it holds the padded last block.
                    cipherBytes = ms.ToArray();
                    cs.Close();
                    ms.Close();
                }
            }
            return Convert.ToBase64String(cipherBytes);
        }

        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="cipherText">密文</param>
        /// <returns>明文</returns>
        public static string AESDecrypt(string cipherText)
        {
            return AESDecrypt(cipherText, AES_KEY);
        }

        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="cipherText">密文</param>
        /// <param name="key">密钥</param>
        /// <returns>明文</returns>
        public static string AESDecrypt(string cipherText, string key)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            SymmetricAlgorithm aes = Rijndael.Create();
            aes.Key = GetAESKey(key);
            aes.IV = AES_IV;

            // Ciphertext is never shorter than the padded plaintext, so a buffer of its length is
            // large enough; unused bytes stay zero.
            byte[] plainBytes = new byte[cipherBytes.Length];
            using (MemoryStream ms = new MemoryStream(cipherBytes))
            {
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    // The result depends on this single Read; for a 16-byte cipher of "hello" it
                    // fills 5 bytes and leaves 11 zeros.
                    cs.Read(plainBytes, 0, plainBytes.Length);
                    cs.Close();
                    ms.Close();
                }
            }
            // Removing "\0" strips the unused zero bytes of the buffer, but it also removes any
            // NUL characters that were in the original plaintext.
            return Encoding.UTF8.GetString(plainBytes).Replace("\0", "");
        }

        #endregion
    }
}
