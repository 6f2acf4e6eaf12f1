/*
 * Computes MD5, SHA-1, SHA-256, SHA-384 and SHA-512 digests of strings or byte arrays, returned
 * either as lowercase hex text or as raw bytes. Each string overload turns the text into bytes and
 * passes them to its byte-array overload. That overload creates a fresh algorithm instance,
 * hashes, and releases the instance in finally. Errors inside the byte-array overloads become an
 * empty string or an empty array instead of an exception, so callers must treat those results as
 * failure. The Hash class keeps no state between calls.
 */
using System;
using System.Linq;
using System.Text;

namespace CalneFen
{
    public class Tools
    {
        public enum HardwareType { None }
        /// <summary>
        /// Instance methods only, so callers create a Hash object to use them; the object holds no
        /// fields.
        /// </summary>
        public class Hash
        {
            public string md5(string input)
            {
                // UTF8Encoding.Default is the static Encoding.Default reached through a derived
                // class, not a UTF-8 encoder: on .NET Framework it is the system ANSI code page,
                // on .NET Core UTF-8, so hashes of non-ASCII text can differ between runtimes. A
                // null input throws here, outside any catch.
                return md5(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// Hashes the text in a code page the caller chooses. An unknown or unavailable code
            /// page, or a null input, makes GetEncoding or GetBytes throw, and the method returns
            /// an empty string.
            /// </summary>
            public string md5(string input, int codepage)
            {
                try
                {
                    Encoding encoding = Encoding.GetEncoding(codepage);
                    return md5(encoding.GetBytes(input));
                }
                catch (Exception e)
                {
                    return "";
                }
            }

            /// <summary>
            /// Each byte becomes two lowercase hex digits, so the 16-byte MD5 digest gives 32
            /// characters; a byte of value 10 appends 0a.
            /// </summary>
            public string md5(byte[] input)
            {
                System.Security.Cryptography.MD5 md5 = null;
                try
                {
                    md5 = System.Security.Cryptography.MD5.Create();
                    byte[] hashBytes = md5.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        sb.Append(hashBytes[i].ToString("x2"));
                    }

                    // Clear releases the algorithm. The finally block repeats it, so the instance
                    // is also released when hashing throws.
                    md5.Clear();
                    return sb.ToString();
                }
                catch (Exception ex)
                {
                    // A null array makes ComputeHash throw, so null input to a byte-array overload
                    // gives an empty string here.
                    return "";
                }
                finally
                {
                    if (md5 != null)
                        md5.Clear();
                }
            }

            /// <summary>
            /// Uses the same default-encoding conversion as md5(string), so the hashed bytes depend
            /// on the runtime.
            /// </summary>
            public byte[] md5b(string input)
            {
                return md5b(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// Returns the 16 raw digest bytes, or an empty array on failure, so checking Length
            /// tells the two apart.
            /// </summary>
            public byte[] md5b(byte[] input)
            {
                System.Security.Cryptography.MD5 md5 = null;
                try
                {
                    md5 = System.Security.Cryptography.MD5.Create();
                    var sb = md5.ComputeHash(input);
                    md5.Clear();
                    return sb;
                }
                catch (Exception ex)
                {
                    return (new byte[0]);
                }
                finally
                {
                    if (md5 != null)
                        md5.Clear();
                }
            }

            public string sha1(string input)
            {
                // As with md5(string), a null input throws here before any catch.
                return sha1(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// The 20-byte SHA-1 digest gives 40 hex characters; failure gives an empty string.
            /// </summary>
            public string sha1(byte[] input)
            {
                System.Security.Cryptography.SHA1 sha1 = null;
                try
                {
                    sha1 = new System.Security.Cryptography.SHA1Managed();
                    byte[] hashBytes = sha1.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        sb.Append(hashBytes[i].ToString("x2"));
                    }

                    sha1.Clear();
                    return sb.ToString();
                }
                catch (Exception ex)
                {
                    return "";
                }
                finally
                {
                    if (sha1 != null)
                        sha1.Clear();
                }
            }

            public byte[] sha1b(string input)
            {
                return sha1b(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// Returns 20 raw bytes, or an empty array on failure.
            /// </summary>
            public byte[] sha1b(byte[] input)
            {
                System.Security.Cryptography.SHA1 sha1 = null;
                try
                {
                    sha1 = new System.Security.Cryptography.SHA1Managed();
                    var sb = sha1.ComputeHash(input);
                    sha1.Clear();
                    return sb;
                }
                catch (Exception ex)
                {
                    return (new byte[0]);
                }
                finally
                {
                    if (sha1 != null)
                        sha1.Clear();
                }
            }

            public string sha256(string input)
            {
                // Null input throws here; non-ASCII text hashes according to the runtime's default
                // encoding.
                return sha256(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// The 32-byte SHA-256 digest gives 64 hex characters; failure gives an empty string.
            /// </summary>
            public string sha256(byte[] input)
            {
                System.Security.Cryptography.SHA256 sha256 = null;
                try
                {
                    sha256 = new System.Security.Cryptography.SHA256Managed();
                    byte[] hashBytes = sha256.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        sb.Append(hashBytes[i].ToString("x2"));
                    }

                    sha256.Clear();
                    return sb.ToString();
                }
                catch (Exception ex)
                {
                    return "";
                }
                finally
                {
                    if (sha256 != null)
                        sha256.Clear();
                }
            }

            public byte[] sha256b(string input)
            {
                return sha256b(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// Returns 32 raw bytes, or an empty array on failure.
            /// </summary>
            public byte[] sha256b(byte[] input)
            {
                System.Security.Cryptography.SHA256 sha256 = null;
                try
                {
                    sha256 = new System.Security.Cryptography.SHA256Managed();
                    var sb = sha256.ComputeHash(input);
                    sha256.Clear();
                    return sb;
                }
                catch (Exception ex)
                {
                    return (new byte[0]);
                }
                finally
                {
                    if (sha256 != null)
                        sha256.Clear();
                }
            }

            public string sha384(string input)
            {
                return sha384(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// The 48-byte SHA-384 digest gives 96 hex characters; failure gives an empty string.
            /// </summary>
            public string sha384(byte[] input)
            {
                System.Security.Cryptography.SHA384 sha384 = null;
                try
                {
                    sha384 = new System.Security.Cryptography.SHA384Managed();
                    byte[] hashBytes = sha384.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        sb.Append(hashBytes[i].ToString("x2"));
                    }

                    sha384.Clear();
                    return sb.ToString();
                }
                catch (Exception ex)
                {
                    return "";
                }
                finally
                {
                    if (sha384 != null)
                        sha384.Clear();
                }
            }

            public byte[] sha384b(string input)
            {
                return sha384b(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// Returns 48 raw bytes, or an empty array on failure.
            /// </summary>
            public byte[] sha384b(byte[] input)
            {
                System.Security.Cryptography.SHA384 sha384 = null;
                try
                {
                    sha384 = new System.Security.Cryptography.SHA384Managed();
                    var sb = sha384.ComputeHash(input);
                    sha384.Clear();
                    return sb;
                }
                catch (Exception ex)
                {
                    return (new byte[0]);
                }
                finally
                {
                    if (sha384 != null)
                        sha384.Clear();
                }
            }

            public string sha512(string input)
            {
                return sha512(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// The 64-byte SHA-512 digest gives 128 hex characters; failure gives an empty string.
            /// </summary>
            public string sha512(byte[] input)
            {
                System.Security.Cryptography.SHA512 sha512 = null;
                try
                {
                    sha512 = new System.Security.Cryptography.SHA512Managed();
                    byte[] hashBytes = sha512.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        sb.Append(hashBytes[i].ToString("x2"));
                    }

                    sha512.Clear();
                    return sb.ToString();
                }
                catch (Exception ex)
                {
                    return "";
                }
                finally
                {
                    if (sha512 != null)
                        sha512.Clear();
                }
            }

            public byte[] sha512b(string input)
            {
                return sha512b(UTF8Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// Returns 64 raw bytes, or an empty array on failure, so a zero Length signals that
            /// hashing did not complete.
            /// </summary>
            public byte[] sha512b(byte[] input)
            {
                System.Security.Cryptography.SHA512 sha512 = null;
                try
                {
                    sha512 = new System.Security.Cryptography.SHA512Managed();
                    var sb = sha512.ComputeHash(input);
                    sha512.Clear();
                    return sb;
                }
                catch (Exception ex)
                {
                    return (new byte[0]);
                }
                finally
                {
                    if (sha512 != null)
                        sha512.Clear();
                }
            }
        }
    }

}
