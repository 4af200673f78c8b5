/*
 * Recovers text from a Base58 string by RSA-decrypting it, with PKCS#1 padding, using a public key
 * stored as an embedded PEM resource. Decode runs the steps in order: Base58 to bytes, key load,
 * block-wise decryption, then UTF-8 decoding.
 */
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace DrabeTia.Core.Cryptography
{
    /// <summary>
    /// Class that contains different methods used to de- and encrypt strings
    /// </summary>
    public sealed class PTCryptography
    {
        /// <summary>
        /// Manifest resource name, resolved against the executing assembly.
        /// </summary>
        private const string PublicPemKeyPath = "DrabeTia.Core.Resources.ProductLicensing.public_key.pem";
        private readonly IRoot _root;
        public PTCryptography(IRoot aRoot) => _root = aRoot;

        public string Decode(string aBase58String)
        {
            Base58 base58 = new Base58();
            byte[] byteArray = base58.Decode(aBase58String);
            // Because decryption uses the public key, the input must have been produced with the
            // matching private key.
            RsaKeyParameters publicKeyParam = GetRsaKeyParams<RsaKeyParameters>(PublicPemKeyPath);
            byte[] encryptedBytes = RsaDecrypt(byteArray, publicKeyParam);
            return Encoding.UTF8.GetString(encryptedBytes);
        }

        private byte[] RsaDecrypt(byte[] someBytes, AsymmetricKeyParameter aKey) => ProcessRsaBytes(someBytes, aKey, false);

        private T GetRsaKeyParams<T>(string aPath)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(aPath))
            {
                using (var textReader = new StreamReader(stream))
                {
                    // The PEM object is cast straight to T, so the resource must hold a key of
                    // that type, which here is an RSA public key.
                    return (T)(new PemReader(textReader)).ReadObject();
                }
            }
        }

        private byte[] ProcessRsaBytes(byte[] someBytes, AsymmetricKeyParameter aKey, bool shouldEncrypt)
        {
            var Pkcs1Engine = new Pkcs1Encoding(new RsaEngine());
            Pkcs1Engine.Init(shouldEncrypt, aKey);

            var adjustableByteList = new List<byte>();
            var byteLength = someBytes.Length;
            // For decryption, the input block size is the key's modulus size in bytes. A 2048-bit
            // key therefore takes 256-byte blocks, and 512 input bytes are processed as two blocks
            // whose outputs are concatenated.
            var blocksize = Pkcs1Engine.GetInputBlockSize();
            var blockStart = 0;

            while (blockStart < byteLength)
            {
                var length = Math.Min(blocksize, byteLength - blockStart);
                adjustableByteList.AddRange(Pkcs1Engine.ProcessBlock(someBytes, blockStart, length));
                blockStart += blocksize;
            }

            return adjustableByteList.ToArray();
        }
    }
}
