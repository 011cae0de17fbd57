/*
 * Encodes a string to UTF-8 bytes and decodes them back; unpaired surrogates come back as
 * replacement characters.
 */
using System.Text;

namespace ElteZo
{
    public class CodingUtils
    {
        public static string ConvertToUTF8(string unicodeString)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            byte[] encodedBytes = utf8.GetBytes(unicodeString);
            string decodedString = utf8.GetString(encodedBytes);
            return decodedString;
        }
    }
}
