/*
 * Handles RSA keys and licence signing with RSACryptoServiceProvider. Keys are created, and saved
 * and loaded in the provider's XML form. Text is signed and verified as UTF-8 with SHA-512, and
 * the signature is carried as Base64. CreateSignLicense signs a new CalneFen's ToString text into
 * signedHash, and VerifyLicense recomputes that text to check it, so both sides must format the
 * licence identically. CreateRSAKeyPair, SaveKey, SignData, VerifyData and VerifyLicense report
 * failure as false, while LoadKey lets exceptions through.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using de.brasavik.melvolin.shoplizenzsystem.LicenseData;

using Newtonsoft.Json;
using System.Net.Http;
using Newtonsoft.Json.Linq;


namespace CalneFen
{
    public static class SignHash
    {
        /// <summary>
        /// Exports the private parameters as well, so keyPair can sign and can be saved as either a
        /// private or a public key; an unsupported keySize returns false.
        /// </summary>
        public static bool CreateRSAKeyPair(int keySize, ref RSAParameters keyPair)
        {
            try
			{
				using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(keySize))
				{
					keyPair = rsa.ExportParameters(true);
				}
				return true;
            }
			catch (Exception)
			{
                return false;
			}
        }
        /// <summary>
        /// With isPrivateKey true, the XML includes the private parameters, which key must then
        /// contain; false writes only the modulus and exponent.
        /// </summary>
        public static bool SaveKey(RSAParameters key, string filename, bool isPrivateKey)
        {
            try
			{
				// Write key values to permanent storage
				string keyToAdd;
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
				{
                    rsa.ImportParameters(key);
					keyToAdd = rsa.ToXmlString(isPrivateKey);
				}
				// Open a file stream for writing
				File.WriteAllText(filename, keyToAdd);
                return true;
            }
            catch (Exception)
			{
                return false;
			}
        }
        /// <summary>
        /// Opens an existing file, throwing if it is missing; the stream overload disposes its
        /// StreamReader, which also closes this stream.
        /// </summary>
        public static RSAParameters LoadKey(string filename, bool isPrivateKey)
        {
			using(FileStream stream = new FileStream(filename, FileMode.Open))
            { 
                return LoadKey(stream, isPrivateKey);
            }
        }

        /// <summary>
        /// Does not catch: malformed XML, or isPrivateKey true with a public-only key, throws.
        /// </summary>
        public static RSAParameters LoadKey(Stream stream, bool isPrivateKey)
        {
			string savedKey;
			using (TextReader reader = new StreamReader(stream))
			{
				savedKey = reader.ReadToEnd();
			}

			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
			{
				rsa.FromXmlString(savedKey);
				return rsa.ExportParameters(isPrivateKey);
            }
        }
        /// <summary>
        /// Signs the UTF-8 bytes of hashToSign with SHA-512 and PKCS#1 v1.5 padding and returns the
        /// signature as Base64 in signedHash. On failure, signedHash keeps its old value.
        /// </summary>
        public static bool SignData(RSAParameters privKey, string hashToSign, ref string signedHash)
        {
            try
			{
				byte[] dataToSign = Encoding.UTF8.GetBytes(hashToSign);
				byte[] signature;

                using (var rsa = new RSACryptoServiceProvider())
				{
                    rsa.ImportParameters(privKey);
					signature = rsa.SignData(dataToSign, SHA512.Create());
				}
				signedHash = Convert.ToBase64String(signature);
				return true;
            }
			catch (Exception)
			{
                return false;
			}
        }

        /// <summary>
        /// Returns false both for a non-matching signature and for any exception, such as
        /// signedHash not being valid Base64.
        /// </summary>
        public static bool VerifyData(RSAParameters pubKey, string signedHash, string hashToVerify)
        {
            try
			{
				byte[] dataToVerify = Encoding.UTF8.GetBytes(hashToVerify);
				byte[] signature = Convert.FromBase64String(signedHash);

                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(pubKey);

                    bool verfied = rsa.VerifyData(dataToVerify, SHA512.Create(), signature);
					return verfied;
                }
            }
			catch (Exception)
			{
                return false;
			}
        }

        /// <summary>
        /// Hashes the UTF-8 bytes with T and returns uppercase hex, two characters per byte. The
        /// builder capacity HashSize / 4 equals that length, for example 512 / 4 = 128 characters
        /// for SHA-512.
        /// </summary>
        public static string HashString<T>(string input)
	    where T : HashAlgorithm, new()
        {
            // convert string to bytes
            var bytes = Encoding.UTF8.GetBytes(input);

            using (var hash = new T())
            {
                // hash bytes
                byte[] hashBytes = hash.ComputeHash(bytes);

                // convert back to string
                var builder = new StringBuilder(hash.HashSize / 4);
                foreach (var b in hashBytes)
                    builder.Append(b.ToString("X2"));

                return builder.ToString();
            }
        }

        public static string GetUID()
        {
            return Guid.NewGuid().ToString().ToUpper();
        }

        /// <summary>
        /// Takes six-character slices at offsets 0, 8 and 16 of the SHA-512 hex of a fresh GUID and
        /// joins them with hyphens, giving the form XXXXXX-XXXXXX-XXXXXX.
        /// </summary>
        public static string CreateSerial()
        {
            string hash = HashString<SHA512Managed>(GetUID());
            string s1 = hash.Substring(0, 6);
            string s2 = hash.Substring(8, 6);
            string s3 = hash.Substring(16, 6);
            return (s1 + "-" + s2 + "-" + s3).ToUpper();
        }

        /// <summary>
        /// Wraps the CalneFen overload and serializes the result; jsonString is empty for every
        /// status other than Ok.
        /// </summary>
        public static void CreateSignLicense(RSAParameters privateKey, License license, ref string jsonString, ref SignLicenseStatus status)
        {
            CalneFen tempLicense = null;
            CreateSignLicense(privateKey, license, ref tempLicense, ref status);
            if (status == SignLicenseStatus.Ok)
            {
                jsonString = tempLicense.ToJson();
            }
            else
            {
                jsonString = "";
            }
        }

        public static void CreateSignLicense(RSAParameters privateKey, License license, ref CalneFen mineaLicense, ref SignLicenseStatus status)
        {
            try
			{
				// On InputNull and RsaError, only the local parameter is cleared, so the caller's
				// mineaLicense keeps whatever it held before.
				if (license == null || license.Customer == null) 
                {
                    status = SignLicenseStatus.InputNull;
                    license = null;
                    return;
				}
                // A key without P and Q, such as one loaded with isPrivateKey false, has no
                // private part and cannot sign.
                if (privateKey.P == null || privateKey.Q == null)
                {
                    status = SignLicenseStatus.RsaError;
                    license = null;
                    return;
                }
				CalneFen minea = new CalneFen(license);
				string dataToSign = minea.ToString();

				// Sign data
				SignData(privateKey, dataToSign, ref minea.signedHash);
                mineaLicense = minea;
                status = SignLicenseStatus.Ok;
            }
			catch (Exception )
			{
                status = SignLicenseStatus.CryptoException;
                mineaLicense = null;
            }

        }

        /// <summary>
        /// Re-signs in place, so call this after changing any field that ToString writes.
        /// </summary>
        public static void SignLicense(RSAParameters privateKey, ref CalneFen license)
        {
            string dataToSign = license.ToString();
            // Sign data
            SignData(privateKey, dataToSign, ref license.signedHash);
        }

        /// <summary>
        /// Fails after any change to a field that ToString writes, while fields it leaves out, such
        /// as licenceTypeName or version, can differ without affecting the result.
        /// </summary>
        public static bool VerifyLicense(RSAParameters publicKey, CalneFen license)
        {
            try
            {
                string dataToVerify = license.ToString();
                var verified = VerifyData(publicKey, license.signedHash, dataToVerify);
                return verified;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
