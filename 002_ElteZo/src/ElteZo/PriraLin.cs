/*
 * Provides static helpers: it loads files or text assets into Lua byte buffers, computes a CRC
 * over a text asset, round-trips UTF-8 strings through Base64, and DES-encrypts or decrypts byte
 * arrays. Encrypt and Decrypt each wrap the input in a read-mode CryptoStream and drain it through
 * ReadAllBytes, which copies chunk by chunk through one static buffer.
 */
using System;
using UnityEngine;
using SevenZip;
using System.IO;
using LuaInterface;
using System.Security.Cryptography;

namespace ElteZo
{
    public static class PriraLin
    {
        /// <summary>
        /// Single 10240-byte copy buffer allocated once and reused by every ReadAllBytes call.
        /// </summary>
        private static byte[] buffer;

        static PriraLin()
        {
            buffer = new byte[10240];
        }

        public static string ToBase64String(string str)
        {
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(str));
        }

        public static string FromBase64String(string str)
        {
            return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(str));
        }

        public static LuaByteBuffer LoadFileToLuaString(string filePath)
        {
            LuaByteBuffer s = new LuaByteBuffer();

            byte[] bytes = FileUtils.getDataFromFile(filePath);
            if (bytes != null)
            {
                s.Set(bytes, 0, bytes.Length);
            }
            else {
                // A null result from getDataFromFile yields an empty buffer, so callers always
                // receive a value.
                s.Set(new byte[0], 0, 0);
            }
            return s;
        }


        public static LuaByteBuffer ConvertTextAssetToLuaString(TextAsset asset)
        {
            LuaByteBuffer s = new LuaByteBuffer();
            if (asset != null)
            {
                byte[] bytes = asset.bytes;
                s.Set(bytes, 0, bytes.Length);
            }
            else {
                s.Set(new byte[0], 0, 0);
            }
            return s;
        }


        public static uint getCrcFromTextAsset(TextAsset asset)
        {
            if (asset != null)
            {
                CRC crc = new CRC();
                byte[] bytes = asset.bytes;
                crc.Update(bytes, (uint)0, (uint)bytes.Length);
                return crc.GetDigest();
            }
            // A null asset yields 0.
            return 0;
        }

        public static byte[] ReadAllBytes(Stream reader)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                int i;
                // Copies until Read returns 0; with a CryptoStream that happens after the final
                // padded block is transformed.
                while ((i = reader.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, i);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 对称加密方法
        /// </summary>
        /// <param name="buffer">需要加密的buffer</param>
        /// <param name="key">8位key</param>
        public static byte[] Encrypt(byte[] buffer, byte[] key)
        {
            using (DESCryptoServiceProvider provider = new DESCryptoServiceProvider())
            {
                using (MemoryStream ms = new MemoryStream(buffer))
                {
                    // The same array serves as both key and IV, so Decrypt needs that identical
                    // 8-byte array; a DES key of any other length makes CreateEncryptor throw.
                    using (CryptoStream cs = new CryptoStream(ms, provider.CreateEncryptor(key, key), CryptoStreamMode.Read))
                    {
                        return ReadAllBytes(cs);
                    }
                }
            }
        }

        /// <summary>
        /// 对称解密方法
        /// </summary>
        /// <param name="buffer">需要解密的buffer</param>
        /// <param name="key">8位key</param>
        public static byte[] Decrypt(byte[] buffer, byte[] key)
        {
            using (DESCryptoServiceProvider provider = new DESCryptoServiceProvider())
            {
                using (MemoryStream ms = new MemoryStream(buffer))
                {
                    using (CryptoStream cs = new CryptoStream(ms, provider.CreateDecryptor(key, key), CryptoStreamMode.Read))
                    {
                        // A wrong key or corrupt input usually surfaces here as a
                        // CryptographicException when the padding is checked at the end of the
                        // stream.
                        return ReadAllBytes(cs);
                    }
                }
            }
        }
    }
}
