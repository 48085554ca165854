/*
 * Turns an XML public RSA key into parameters and checks a PKCS#1 v1.5 signature over the SHA-256
 * hash of the data. Register uses the parsed key to accept a license file only if it was signed
 * for the connected device.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TiltManager.License
{
    public class LicenseHelper
    {
        public static RSAParameters LoadPublicKey(string publicXML)
        {
            using (var rsa = RSA.Create())
            {
                rsa.FromXmlString(publicXML);
                // False exports only the public modulus and exponent.
                return rsa.ExportParameters(false);
            }
        }

        public static bool VerifySignature(string data, string signature, RSAParameters publicKey)
        {
            using (var rsa = RSA.Create())
            {
                rsa.ImportParameters(publicKey);
                byte[] dataHash;
                using (SHA256 sha256 = SHA256.Create())
                {
                    // Encoding.ASCII turns any non-ASCII character into '?' before hashing.
                    dataHash = sha256.ComputeHash(Encoding.ASCII.GetBytes(data));
                }
                var rsaRsaPkcs1SignatureDeformatter = new RSAPKCS1SignatureDeformatter(rsa);
                rsaRsaPkcs1SignatureDeformatter.SetHashAlgorithm("SHA256");
                // Text that is not base64 throws FormatException; a mismatched signature returns
                // false.
                return rsaRsaPkcs1SignatureDeformatter.VerifySignature(dataHash, Convert.FromBase64String(signature));
            }
        }
    }
}
