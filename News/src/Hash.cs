/*
 * Hashes text or bytes with SHA-1 and returns lowercase hex, or an empty string on failure; text
 * is first encoded with the platform default encoding.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace News
{
	public class Hash
	{
		public static string sha1(string input)
		{
			return sha1(Encoding.Default.GetBytes(input));
		}
		public static string sha1(byte[] input)
		{
			SHA1 sha1 = null;
			try
			{
				sha1 = new SHA1Managed();
				var hash = sha1.ComputeHash(input);
				var sb = new StringBuilder();
				for (int idx = 0; idx < hash.Length; ++idx)
					sb.Append(hash[idx].ToString("x2"));
				sha1.Clear();
				return sb.ToString();
			}
			catch (Exception)
			{
				return "";
			}
			finally
			{
				if (sha1 != null)
					sha1.Clear();
			}
		}
	}
}
