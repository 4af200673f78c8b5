using System.Text;

namespace DrabeTia.Core.Cryptography
{
    /// <summary>
    /// Longitudinal redundancy check: A function used to calculate a further halting check at the end of a message.
    /// </summary>
    public class Lrc
    {
        /// <summary>
        /// Calculate the lrc hash of the string.
        /// Uses <seealso cref="Encoding.ASCII"/>
        /// </summary>
        public static string CalculateAscii(string aString)
        {
            return Calculate(Encoding.ASCII.GetBytes(aString));
        }
        
        /// <summary>
        /// Calculate the lrc hash of the string.
        /// Uses <seealso cref="Encoding.UTF8"/>
        /// </summary>
        public static string CalculateUtf8(string aString)
        {
            return Calculate(Encoding.UTF8.GetBytes(aString));
        }

        /// <summary>
        /// Calculate the lrc hash of the string.
        /// Uses <seealso cref="Encoding.Unicode"/>
        /// </summary>
        public static string CalculateUnicode(string aString)
        {
            return Calculate(Encoding.Unicode.GetBytes(aString));
        }

        /// <summary>
        /// Calculate the lrc hash of the bytes
        /// </summary>
        public static string Calculate(byte[] someBytes)
        {
            var sum = 0;
            foreach (var b in someBytes)
            {
                // The + binds tighter than &, so this is (sum + b) & 0xFF, keeping a running sum
                // modulo 256.
                sum = sum + b & 0xFF;
            }

            // The two's complement of the byte sum, so adding it to the sum gives zero modulo 256.
            // Example: bytes 0x01 and 0x02 sum to 0x03, giving 0xFD. The hex result has no leading
            // zero, so 0x0A becomes "A".
            sum = ((sum ^ 0xFF) + 0x01) & 0xFF;
            return sum.ToString("X");
        }
    }
}
