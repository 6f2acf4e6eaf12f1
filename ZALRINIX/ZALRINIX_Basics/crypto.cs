/*
 * Provides hex-encoded MD5 and SHA-1 digests, hex/byte conversion, and DES encryption and
 * decryption of strings and memory streams. setdeskey derives the key and IV from a passphrase and
 * must be called before the Des methods for results to match between runs, because a new provider
 * otherwise uses its own generated key and IV. String encryption writes the text as a line,
 * encrypts it and hex-encodes the bytes; string decryption reverses those steps. The string and
 * hash methods return an empty string on failure, and the stream methods show a message box and
 * return null.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using DevExpress.XtraEditors;


namespace ZALRINIX
{
    public class crypto
    {
        /// <summary>
        /// Excluded from XML serialization; created as a DES provider in the constructor and given
        /// its key and IV only by setdeskey.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SymmetricAlgorithm deskey; 
        /// <summary>
        /// Its 8 characters become the 8-byte IV in setdeskey, so changing its length breaks the IV
        /// assignment there.
        /// </summary>
        private string des_iv = "A53FD10C";//8 byte
        public crypto()
        {
            deskey = new DESCryptoServiceProvider();
        }

        //MD5
        public string getMD5(string input)
        {
            try
            {
                // Input bytes come from Encoding.Default, so the digest of non-ASCII text depends
                // on the machine's default encoding; the result is 32 lowercase hex characters.
                MD5 md5Hash = MD5.Create();
                byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

                StringBuilder sBuilder = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    sBuilder.Append(data[i].ToString("x2"));
                }
                return sBuilder.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "";
            }
        }

        //SHA1
        public string getSHA1(string input)
        {
            try
            {
                // Same steps as getMD5 but with SHA-1, giving 40 lowercase hex characters.
                SHA1 sha1Hash = System.Security.Cryptography.SHA1.Create();
                byte[] data = sha1Hash.ComputeHash(Encoding.Default.GetBytes(input));
                StringBuilder sBuilder = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    sBuilder.Append(data[i].ToString("x2"));
                }
                return sBuilder.ToString();
            }
            catch(Exception ex)
            {
                ex.ToString();
                return "";
            }
        }

        //byte to hex
        public string byte2hex(byte[] input)
        {
            try
            {
                // Two lowercase hex digits per byte; a null array throws inside the try and gives
                // an empty string.
                string result = "";
                for (int i = 0; i < input.Length; i++)
                {
                    result += input[i].ToString("x2");
                }
                return result;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "";
            }
        }

        //hex to byte
        public byte[] hex2byte(String input)
        {
            try
            {
                // Odd-length input drops its last character; for example, "abc" gives one byte
                // 0xab.
                int number = input.Length / 2;
                byte[] result = new byte[number];
                for (int i = 0; i < number; i++)
                {
                    result[i] = Convert.ToByte(input.Substring(i * 2, 2), 16);
                }
                return result;
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Non-hex input yields this one-byte array instead of an exception, so callers get
                // a value they cannot tell apart from a real single zero byte.
                return new byte[] { 0x00 };
            }
        }

        //Set Key
        public void setdeskey(string k)
        {
            try
            {
                // The first 8 characters of the MD5 hex string, as UTF-8, make the 8-byte DES key;
                // hex digits are ASCII, so 8 characters always give 8 bytes.
                string key = getMD5(k);
                byte[] input = System.Text.Encoding.UTF8.GetBytes(key.ToCharArray(), 0, 8);
                byte[] iv = System.Text.Encoding.UTF8.GetBytes(des_iv);
                deskey.Key = input;
                deskey.IV = iv;
            }
            catch (Exception ex)
            {
                // Failures are swallowed, leaving the previous key and IV in place.
                ex.ToString();
            }
        }

        //Encrypt(STRING)
        public string DesEncrypt(string PlainText)
        {
            try
            {
                // WriteLine adds a line terminator to the plaintext, which DesDecrypt(string)
                // later strips with ReadLine.
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, deskey.CreateEncryptor(), CryptoStreamMode.Write);
                StreamWriter writer = new StreamWriter(cs);
                writer.WriteLine(PlainText);
                // Closing the writer closes the crypto stream as well, which writes the final
                // padded block; ToArray is read only afterwards so the output is complete.
                writer.Close();
                cs.Close();
                byte[] r = ms.ToArray();
                ms.Close();

                return byte2hex(r);
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "";
            }
        }

        //Encrypt(BYTE[])
        public byte[] DesEncrypt(MemoryStream PlainText)
        {
            MemoryStream ms;
            CryptoStream cs;
            try
            {
                // PlainText.ToArray copies the whole stream whatever its current position, so
                // every byte is encrypted.
                ms = new MemoryStream();
                cs = new CryptoStream(ms, deskey.CreateEncryptor(), CryptoStreamMode.Write);
                //Write the byte array into the crypto stream   
                //(It will end up in the memory stream)   
                cs.Write(PlainText.ToArray(), 0, (int)PlainText.Length);
                //Flush the data through the crypto stream into the memory stream   

                cs.Close();
                //You want the data in a byte[]   
                byte[] encrypted = ms.ToArray();
                ms.Close();

                return encrypted;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error:");
                return null;
            }


        }

        //decrypt
        public string DesDecrypt(string input)
        {
            MemoryStream ms;
            CryptoStream cs;
            StreamReader writer;
            string DecryptStr;
            try
            {
                // Decryption with a different key or IV usually fails on padding and ends in the
                // catch, giving an empty string.
                ms = new MemoryStream(hex2byte(input));
                cs = new CryptoStream(ms, deskey.CreateDecryptor(), CryptoStreamMode.Read);
                writer = new StreamReader(cs);
                // Only the first line is returned, so text holding line breaks comes back only up
                // to the first one.
                DecryptStr = writer.ReadLine();
                writer.Close();
                cs.Close();
                ms.Close();

                return DecryptStr;

            }
            catch (Exception ex)
            {
                ex.ToString();
                return "";
            }
        }

        //decrypt
        public MemoryStream DesDecrypt(byte[] input)
        {
            MemoryStream ms;
            CryptoStream cs;
            MemoryStream des_ms = new MemoryStream();
            byte[] buffer = new byte[4096];
            int read = 0;

            try
            {
                ms = new MemoryStream(input);
                cs = new CryptoStream(ms, deskey.CreateDecryptor(), CryptoStreamMode.Read);

                // Decrypts in 4096-byte chunks until the crypto stream reports no more data.
                while ((read = cs.Read(buffer, 0, buffer.Length)) > 0)
                {
                    des_ms.Write(buffer, 0, read);
                }

                cs.Close();
                ms.Close();

                //one more time to set the stream to origin
                des_ms.Seek(0, System.IO.SeekOrigin.Begin);

                // Rewound to position 0 so the caller reads the plaintext from its start.
                return des_ms;
            }

            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error:");
                return null;
            }

        }


    }
}
