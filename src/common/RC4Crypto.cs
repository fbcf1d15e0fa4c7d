/*
 * Encrypts a string with RC4. The key scheduling loop permutes a 256-entry table by the key bytes,
 * and then each data byte is XORed with the next keystream byte. Running the same key over the
 * Base64-decoded output gives the original bytes back.
 */
using System;
using System.Text;

namespace BelneRel.common
{
    class RC4Crypto
    {
        /// <summary>
        /// RC4 over the UTF-8 bytes of text with the UTF-8 bytes of key, returned as Base64.
        /// </summary>
        public String Encrypt(String text, String key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            byte[] data = Encoding.UTF8.GetBytes(text);
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                s[i] = (byte)i;
            }
            int j = 0;
            for (int i = 0; i < 256; i++)
            {
                // An empty key makes keyBytes.Length zero, so this modulo throws
                // DivideByZeroException.
                j = (j + s[i] + keyBytes[i % keyBytes.Length]) & 255;
                byte t = s[i]; s[i] = s[j]; s[j] = t;
            }
            int x = 0, y = 0;
            byte[] output = new byte[data.Length];
            for (int k = 0; k < data.Length; k++)
            {
                x = (x + 1) & 255;
                y = (y + s[x]) & 255;
                byte t = s[x]; s[x] = s[y]; s[y] = t;
                output[k] = (byte)(data[k] ^ s[(s[x] + s[y]) & 255]);
            }
            return Convert.ToBase64String(output);
        }
    }
}
