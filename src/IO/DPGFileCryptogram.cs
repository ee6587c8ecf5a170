/*
 * Shifts every byte of an ASCII string by a one-byte code, down to decode and up to encode, with
 * the byte cast wrapping past 0 and 255; the reader and writer apply it only to lines after the
 * third.
 */
using System.Linq;
using System.Text;

namespace MileNix.IO
{
    // 暗号化のアルゴリズム自体には興味がないので外に出してあります
    public static class DPGFileCryptogram
    {
        public static string DecodeDPGSecureString(this string source, byte code)
        {
            // Example with code 10: 'K' (75) becomes 'A' (65), and EncodeDPGSecureString turns 'A'
            // back into 'K'.
            return Encoding.ASCII.GetBytes(source)
                .Select(b => (byte)(b - code)).ToArray()
                .Pipe(o => Encoding.ASCII.GetString(o));
        }

        public static string EncodeDPGSecureString(this string source, byte code)
        {
            return Encoding.ASCII.GetBytes(source)
                .Select(b => (byte)(b + code)).ToArray()
                .Pipe(o => Encoding.ASCII.GetString(o));
        }
    }
}
