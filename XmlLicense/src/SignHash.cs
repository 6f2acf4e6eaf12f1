/*
 * Creates and stores RSA keys, signs and checks text with RSA over SHA-512, and builds random
 * serials. The license helpers build a license record and sign the text from its ToString into
 * signedHash. Verification recomputes that text and checks it against the stored signature with
 * the public key. Most methods report failure by returning false or a status rather than throwing,
 * but LoadKey and HashString let exceptions through.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace XmlLicense
{
    public static class SignHash
    {
        /// <summary>
        /// Generates a new key of keySize bits and exports it including the private parts, so the
        /// result can sign and also yields the public key.
        /// </summary>
        public static bool CreateRSAKeyPair(int keySize, ref RSAParameters keyPair)
        {
            try
            {
                using (var rsa = new RSACryptoServiceProvider(keySize))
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
        /// isPrivateKey decides whether the private components go into the XML; false writes only
        /// the public part.
        /// </summary>
        public static bool SaveKey(RSAParameters key, string filename, bool isPrivateKey)
        {
            try
            {
                string keyString;
                using (var rsa = new RSACryptoServiceProvider())
                {

                    rsa.ImportParameters(key);
                    keyString = rsa.ToXmlString(isPrivateKey);
                }
                File.WriteAllText(filename, keyString);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens an existing file; a missing file or bad XML throws to the caller.
        /// </summary>
        public static RSAParameters LoadKey(string filename, bool isPrivateKey)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Open))
                return LoadKey(fs, isPrivateKey);
        }

        /// <summary>
        /// Reads the whole stream, which the reader closes, then parses the XML key; asking for
        /// private parameters from a public-only key throws.
        /// </summary>
        public static RSAParameters LoadKey(Stream stream, bool isPrivateKey)
        {
            string keyString = "";
            using (TextReader reader = new StreamReader(stream))
                keyString = reader.ReadToEnd();
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(keyString);
                return rsa.ExportParameters(isPrivateKey);
            }
        }

        /// <summary>
        /// Signs the UTF-8 bytes of hashToSign using SHA-512 and returns the signature as Base64 in
        /// signedHash. On failure signedHash keeps its old value and false is returned.
        /// </summary>
        public static bool SignData(RSAParameters privKey, string hashToSign, ref string signedHash)
        {
            try
            {
                byte[] originalData = Encoding.UTF8.GetBytes(hashToSign);
                byte[] signedBytes;
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(privKey);
                    signedBytes = rsa.SignData(originalData, SHA512.Create());
                }
                signedHash = Convert.ToBase64String(signedBytes);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Any failure gives false, including a signedHash that isn't valid Base64, so false does
        /// not tell a bad signature from bad input.
        /// </summary>
        public static bool VerifyData(RSAParameters pubKey, string signedHash, string hashToVerify)
        {
            try
            {
                byte[] originalData = Encoding.UTF8.GetBytes(hashToVerify);
                byte[] signedData = Convert.FromBase64String(signedHash);

                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(pubKey);
                    bool isCorrect = rsa.VerifyData(originalData, SHA512.Create(), signedData);
                    return isCorrect;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes with T and returns uppercase hex, two characters per byte. The
        /// capacity HashSize/4 is the hex length, e.g. 512 bits gives 128 characters.
        /// </summary>
        public static string HashString<T>(string input)
           where T : HashAlgorithm, new()
        {
            byte[] toBeHashed = Encoding.UTF8.GetBytes(input);

            //no using statment here becasue algos don't implement idisposable in the DNX version.
            T algo = new T();

            try
            {
                byte[] hash = algo.ComputeHash(toBeHashed);
                var sb = new StringBuilder(algo.HashSize / 4);
                foreach (byte b in hash)
                    sb.Append(b.ToString("X2"));

                return sb.ToString();
            }
            finally
            {
                if (algo != null)
                    algo.Dispose();
            }
        }

        public static string GetUID()
        {
            return Guid.NewGuid().ToString().ToUpper();
        }

        /// <summary>
        /// Takes three 6-character pieces of the SHA-512 hex of a fresh GUID, at offsets 0, 8 and
        /// 16, and joins them into a 20-character serial shaped like AAAAAA-BBBBBB-CCCCCC.
        /// </summary>
        public static string CreateSerial()
        {
            string hash = HashString<SHA512Managed>(GetUID());
            string ret1 = hash.Substring(0, 6);
            string ret2 = hash.Substring(8, 6);
            string ret3 = hash.Substring(16, 6);

            return (ret1 + '-' + ret2 + '-' + ret3).ToUpper();
        }

        /// <summary>
        /// Same as the overload below but returns the signed license as JSON; any status other than
        /// Ok gives an empty string.
        /// </summary>
        public static void CreateSignLicense(
            RSAParameters privateKey, 
            Customer.CustomerData customer, 
            Customer.License license,
            Customer.Activation activation,
            ref string jsonString,
            ref SignLicenseStatus status)
        {
            MineaLicense mineaLicense = null;
            CreateSignLicense(privateKey, customer, license, activation, ref mineaLicense, ref status);
            if (status == SignLicenseStatus.Ok)
                jsonString = mineaLicense.ToJson();
            else
                jsonString = "";
        }

        /// <summary>
        /// A null customer, license or activation gives InputNull. A key without its P and Q
        /// primes, i.e. a public-only key, gives RsaError. Otherwise the record is built and its
        /// ToString text is signed into signedHash.
        /// </summary>
        public static void CreateSignLicense(
            RSAParameters privateKey, 
            Customer.CustomerData customer, 
            Customer.License license, 
            Customer.Activation activation, 
            ref MineaLicense mineaLicense,
            ref SignLicenseStatus status)
        {
            try
            {
                if (customer == null || license == null || activation == null)
                {
                    status = SignLicenseStatus.InputNull;
                    mineaLicense = null;
                    return;
                }

                if (privateKey.P == null || privateKey.Q == null)
                {
                    status = SignLicenseStatus.RsaError;
                    mineaLicense = null;
                    return;
                }

                MineaLicense mLicense = new MineaLicense(customer, license, activation);
                string hash = mLicense.ToString();
                SignHash.SignData(privateKey, hash, ref mLicense.signedHash);

                mineaLicense = mLicense;
                status = SignLicenseStatus.Ok;
            }
            catch(Exception)
            {
                status = SignLicenseStatus.CryptoException;
                mineaLicense = null;
            }
        }

        /// <summary>
        /// Re-signs a record after its fields have changed; any later change to a signed field
        /// makes verification fail.
        /// </summary>
        public static void SignLicense(RSAParameters privateKey, ref MineaLicense license)
        {
            string hash = license.ToString();
            SignHash.SignData(privateKey, hash, ref license.signedHash);
        }

        /// <summary>
        /// Recomputes the signed text from the record's current fields, so a change to any field
        /// covered by ToString makes this return false.
        /// </summary>
        public static bool VerifyLicense(RSAParameters publicKey, MineaLicense license)
        {
            try
            {
                string hash = license.ToString();
                return SignHash.VerifyData(publicKey, license.signedHash, hash);
            }
            catch(Exception)
            {
                return false;
            }
        }

    }

    /// <summary>
    /// Outcome of CreateSignLicense; None is the default zero value.
    /// </summary>
    public enum SignLicenseStatus
    {
        None = 0,
        Ok = 1,
        InputNull = 2,
        RsaError = 3,
        CryptoException = 4
    }
    
}
