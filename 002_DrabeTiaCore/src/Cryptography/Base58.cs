/*
 * Encodes bytes as text in a 58-symbol alphabet by treating the whole array as one big-endian
 * BigInteger and writing that number in base 58; Decode reverses the process. The number alone
 * would lose leading zero bytes, so both directions carry them as leading copies of the alphabet's
 * first symbol.
 */
using DrabeTia.Core.Localization;
using System;
using System.Linq;
using System.Numerics;
using System.Text;

using static DrabeTia.Core.Helpers.AssertHelpers;
using static DrabeTia.Core.Helpers.StringExtensions;

namespace DrabeTia.Core.Cryptography
{
    /// <summary> Base58 is binary-to-text encoding traditionally used in Bitcoin applications. Compared to Base64 there are less 
    /// confusable characters, no symbols, no plus sign or slash. This class allows custom alphabets.
    /// Bit efficiency: 5.86: 1 is about 98%.</summary>
    public sealed class Base58
    {
        public string Alphabet { get; }
        private readonly int _base = -1;

        public Base58(string anAlphabet = null)
        {
            if (string.IsNullOrWhiteSpace(anAlphabet))
            {
                anAlphabet = "123456789ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz";
            }

            if (anAlphabet.Length != 58)
            {
                this.Throw<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            Alphabet = anAlphabet;
            _base = anAlphabet.Length;
        }

        public string Encode(byte[] someBytes)
        {
            if (someBytes == null) { this.Throw<ArgumentNullException>(LocStrings.Exception_NullReference); }
            if (someBytes.Length == 0) { return string.Empty; }

            var intValue = (BigInteger)someBytes[0];
            for (int i = 1; i < someBytes.Length; i++) { intValue = (intValue * 256) + (BigInteger)someBytes[i]; }

            var encoded = "";
            // Digits come out least significant first, so the string is built backwards and
            // reversed at the end. An all-zero input leaves intValue at 0 and adds no digit here.
            while (intValue >= _base)
            {
                int remainder = (int)(intValue % _base);
                intValue /= _base;
                encoded += this.Alphabet[remainder];
            }

            if (intValue > 0) { encoded += this.Alphabet[(int)intValue]; }

            // append `Alphabet[0]` for every leading zero byte.
            for (int i = 0; i < someBytes.Length && someBytes[i] == 0; i++) { encoded += this.Alphabet[0]; }

            // Example with the default alphabet: {0x00, 0x01} has value 1, which gives digit '2';
            // one '1' is then added for the leading zero, and reversing yields "12".
            return encoded.Reverse();
        }

        public byte[] Decode(string aString)
        {
            BigInteger intValue = 0;
            for (int i = 0; i < aString.Length; i++)
            {
                int letter = this.Alphabet.IndexOf(aString[i]);
                if (letter < 0) { this.Throw<FormatException>(LocStrings.Exception_InvalidArgument); }

                intValue = (intValue * _base) + letter;
            }

            // ToByteArray is little-endian and may add a 0x00 sign byte. Reversing makes the array
            // big-endian, and SkipWhile drops that byte along with any other zeros at the front;
            // the count of leading symbols then restores the real leading zeros. Decoding "12"
            // gives {0x00, 0x01}, and an empty string gives an empty array.
            var encodedArray = intValue.ToByteArray();

            var leadingChar = this.Alphabet[0];
            var leadingZeros = aString.TakeWhile((c) => c == leadingChar).Count();
            var leadingZerosBytes = Enumerable.Repeat((byte)0, leadingZeros);

            var bytesWithoutLeadingZeros = encodedArray.Reverse().SkipWhile((b) => b == 0);
            return leadingZerosBytes.Concat(bytesWithoutLeadingZeros).ToArray();
        }

        public string DecodeString(string aString)
        {
            var bytes = this.Decode(aString);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
