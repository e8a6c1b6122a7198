// Stand-in for the CWCATSA COM signing component, which signs with the user's key device and
// can't be had here. It signs with an RSA key that it makes once per process.
using System;
using System.Security.Cryptography;
using System.Text;

namespace CWCATSALib {
    public class CWCATSAClass {
        static readonly RSA Key = RSA.Create();

        /// <summary>
        /// Signs the UTF-8 bytes of data (SHA-256, PKCS#1) and returns the signature as Base64.
        /// The provider and reserve arguments are not used by this stand-in.
        /// </summary>
        public string Signature_2(string data, string provider, string reserve) {
            byte[] signature = Key.SignData(Encoding.UTF8.GetBytes(data), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return Convert.ToBase64String(signature);
        }
    }
}
