using System;
using System.IO;
using System.Xml.Serialization;
using Drawing3DGL;

namespace ZALRINIX
{
	/// <summary>
	/// Ansicht eines Eigenform-Bildes für den Bericht: camera, shown parts, mode and scale. Stored
	/// as XML text in a report option (RepGenOption.value).
	/// </summary>
	public class CameraPositionInfo
	{
		public bool deformed = true;
		public bool formed = true;
		public int eigenform;
		public bool showSlab = true;
		public bool showSupport = true;
		public bool showWall = true;
		public float scaleExtern = 1.0f;
		public CameraSettings camera;

		/// <summary>
		/// Reads the XML text; false (and cpi null) if it cannot be read.
		/// </summary>
		public static bool StringToXml(string data, out CameraPositionInfo cpi)
		{
			cpi = (CameraPositionInfo)FromXml(data, typeof(CameraPositionInfo));
			return cpi != null;
		}

		public static bool XmlToString(CameraPositionInfo cpi, out string data)
		{
			data = ToXml(cpi);
			return data != "";
		}

		protected static object FromXml(string data, Type type)
		{
			try
			{
				using (StringReader sr = new StringReader(data))
				{
					return new XmlSerializer(type).Deserialize(sr);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		protected static string ToXml(CameraPositionInfo cpi)
		{
			try
			{
				using (StringWriter sw = new StringWriter())
				{
					new XmlSerializer(cpi.GetType()).Serialize(sw, cpi);
					return sw.ToString();
				}
			}
			catch (Exception)
			{
				return "";
			}
		}
	}

	/// <summary>
	/// Ansicht eines Verformungs-/Ergebnisbildes: adds result type and force type.
	/// </summary>
	public class VerformCameraPositionInfo : CameraPositionInfo
	{
		public int resultType;
		public int forceType;

		public static bool StringToXml(string data, ref VerformCameraPositionInfo cpi)
		{
			VerformCameraPositionInfo read = (VerformCameraPositionInfo)FromXml(data, typeof(VerformCameraPositionInfo));
			if (read == null)
				return false;
			cpi = read;
			return true;
		}

		public static bool XmlToString(VerformCameraPositionInfo cpi, ref string data)
		{
			string text = ToXml(cpi);
			if (text == "")
				return false;
			data = text;
			return true;
		}
	}
}
