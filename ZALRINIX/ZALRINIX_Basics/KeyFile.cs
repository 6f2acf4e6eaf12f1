using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace tools
{
	public class Tools
	{
		/// <summary>
		/// One named value of a key file. The value is kept as text; the salt only enters the
		/// hash and is never written to the file.
		/// </summary>
		public class KeyProperty
		{
			public string name = "";
			public string value = "";
			[XmlIgnore]
			public string salt = "";
		}

		/// <summary>
		/// Schlüsseldatei: named values plus a SHA-256 hash over them and their salt. It is stored
		/// as XML (XmlSerializer of the actual class, so derived classes store their own public
		/// data too). A file whose hash does not match the data with the given salt is refused.
		/// </summary>
		[XmlInclude(typeof(KeyProperty))]
		public class KeyFile
		{
			private static readonly CultureInfo ci = new CultureInfo("de-DE");
			private const string dateFormat = "dd.MM.yyyy HH:mm:ss";

			public List<KeyProperty> properties = new List<KeyProperty>();
			public string hash = "";

			/// <summary>
			/// Text the hash is computed over, built by GenString2Hash.
			/// </summary>
			protected string str2hash = "";

			public virtual void Clear()
			{
				properties.Clear();
				hash = "";
				str2hash = "";
			}

			public virtual void SetSalt(string salt)
			{
				foreach (KeyProperty p in properties)
				{
					p.salt = salt;
				}
			}

			/// <summary>
			/// Adds the value, or overwrites an existing one of the same name in place.
			/// </summary>
			public void AddProperty(string name, string salt, string value)
			{
				KeyProperty p = properties.Find(x => x.name == name);
				if (p == null)
				{
					p = new KeyProperty();
					p.name = name;
					properties.Add(p);
				}
				p.salt = salt;
				p.value = value ?? "";
			}

			public void AddProperty(string name, string salt, bool value)
			{
				AddProperty(name, salt, value.ToString(ci));
			}

			public void AddProperty(string name, string salt, DateTime value)
			{
				AddProperty(name, salt, value.ToString(dateFormat, ci));
			}

			/// <summary>
			/// Value of the named property, or "" if the file has none.
			/// </summary>
			public string GetString(string name)
			{
				KeyProperty p = properties.Find(x => x.name == name);
				return p == null ? "" : p.value;
			}

			public bool GetBool(string name)
			{
				return GetString(name) == true.ToString(ci);
			}

			/// <summary>
			/// DateTime.MinValue if the property is missing or no date.
			/// </summary>
			public DateTime GetDateTime(string name)
			{
				DateTime d;
				if (DateTime.TryParseExact(GetString(name), dateFormat, ci, DateTimeStyles.None, out d))
					return d;
				return DateTime.MinValue;
			}

			/// <summary>
			/// Copies the values (as new objects) and the hash of kf.
			/// </summary>
			public virtual void UpdateDataFrom(KeyFile kf)
			{
				properties.Clear();
				foreach (KeyProperty p in kf.properties)
				{
					AddProperty(p.name, p.salt, p.value);
				}
				hash = kf.hash;
			}

			protected virtual void GenString2Hash()
			{
				str2hash = "";
				foreach (KeyProperty p in properties)
				{
					str2hash += p.name + p.salt + p.value;
				}
			}

			protected string ComputeHash()
			{
				GenString2Hash();
				using (SHA256 sha = SHA256.Create())
				{
					return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(str2hash)));
				}
			}

			/// <summary>
			/// Writes the data with its hash (computed with the salts now set).
			/// </summary>
			public bool Write(string path)
			{
				try
				{
					hash = ComputeHash();
					using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
					{
						new XmlSerializer(GetType()).Serialize(sw, this);
					}
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}

			/// <summary>
			/// Reads the file, sets the salt and checks the hash. Only a file of this class whose hash
			/// matches is taken over (UpdateDataFrom); otherwise this key file stays as it was and
			/// false is returned.
			/// </summary>
			public bool Read(string path, string salt)
			{
				if (salt == null)
					return false;
				try
				{
					KeyFile read;
					using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
					{
						read = (KeyFile)new XmlSerializer(GetType()).Deserialize(sr);
					}
					read.SetSalt(salt);
					if (string.IsNullOrEmpty(read.hash) || read.hash != read.ComputeHash())
						return false;
					UpdateDataFrom(read);
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}
		}
	}
}
