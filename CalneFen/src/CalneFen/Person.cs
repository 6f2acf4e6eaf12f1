/*
 * Builds the client licence that is signed and later checked. The CalneFen constructor turns a
 * shop License record into module and feature lists, hardware hashes, an expiry date and a
 * licensed version. ToString flattens those into the exact text that SignHash signs and verifies.
 * ToJson and FromJson move the object, signedHash included, to and from JSON with UTC dates. Only
 * the fields that ToString writes are covered by the signature.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Text;
using de.brasavik.melvolin.shoplizenzsystem.LicenseData;
using Newtonsoft.Json;

namespace CalneFen
{
    /// <summary>
    /// Numeric module ids are written into the signed licence text by CalneFen.ToString, so existing
    /// values must not be renumbered.
    /// </summary>
    public enum MODULE
    {
        MINEA_DIN_4149_Vereinfachter_Nachweis = 1101,
        MINEA_DIN_4149_DIN_1053_100_2D = 1102,
        MINEA_DIN_4149_DIN_1053_100_3D = 1103,
        MINEA_DIN_4149_DIN_1053_1_2D = 1104,
        MINEA_DIN_4149_CSM = 1105,
        MINEA_DIN_EN_1998_1_NA_DE_Vereinfachter_Nachweis = 1201,
        MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D = 1202,
        MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D = 1203,
        MINEA_DIN_EN_1998_DIN_EN_1996_Pushover_2D = 1204,
    }

    public enum FEATURE
    {
        MINEA_RESEARCH_LIZENZ = 1101,
        MINEA_DEMO_LIZENZ = 1102,
        MINEA_ACTIVE_SERVICE_CONTRACT = 1103,
        MINEA_LIZENZ_DEAKTIVIERT = 1104,

        MASONRYCURVES_EDIT = 2001,
        MASONRYCURVES_VIEW = 2002,
        MASONRYCURVES_EXPORT = 2003,
        MASONRYCURVES_SCRIPT = 2004,
    }

    /// <summary>
    /// The shop stores this value as a string in License.LicenseType, and the CalneFen constructor
    /// parses it back into this enum.
    /// </summary>
    public enum ProductType
    {
        None = 0,

        // MINEA
        MINEA_Demo = 1101,            // Demolizenz
        MINEA_Din4149_DinEn = 1102,
        MINEA_DinEn = 1103,
        MINEA_Din4149 = 1104,

        MINEA_NonLinear_Demo = 1201,
        MINEA_NonLinear = 1202,
        MINEA_Research = 1301,

        // MasonryCurves
        MASONRYCURVES_ADMIN = 2001,
        MASONRYCURVES_EDITOR = 2002,
        MASONRYCURVES_VIEWER = 2003,
    }

    public enum SignLicenseStatus
    {
        None,
        Ok,
        InputNull,
        RsaError,
        CryptoException,
    }

    public class CalneFen
    {
        /// <summary>
        /// Json.NET writes and reads these public fields. The order of entries in modules and
        /// features is part of the signed text, so reordering them invalidates a signature.
        /// </summary>
        public List<MODULE> modules = new List<MODULE>();
        public List<FEATURE> features = new List<FEATURE>();
        public bool hardwareCheck = true;
        public string hwHash1 = "";
        public string hwHash2 = "";

        public bool expires = true;
        /// <summary>
        /// Defaults to local midnight of the day the object is created, stored as UTC.
        /// </summary>
        public DateTime expireDate = DateTime.Today.ToUniversalTime();
        public MELVOLINVersion melvolinVersion = new MELVOLINVersion(0, 0);
        public string company = "";
        public string serial = "";
        /// <summary>
        /// ToString leaves this out, as it does licenceTypeName and signedHash, so it travels in
        /// the JSON without being covered by the signature.
        /// </summary>
        public int version = 2;
        public string licenceTypeName = "";
        public string signedHash = "";

        [JsonIgnore]
        public DateTime ExpireDate
        {
            get { return expireDate.ToLocalTime(); }
            set { expireDate = value.ToUniversalTime(); }
        }

        /// <summary>
        /// Returns the same instance as melvolinVersion, so a change made through either one is
        /// seen by both.
        /// </summary>
        public MELVOLINVersion mineaVersion
        {
            get { return melvolinVersion; }
        }

        /// <summary>
        /// Invariant culture keeps the numbers, booleans and date in ToString the same on every
        /// machine, which the signature check depends on; as a protected field, Json.NET does not
        /// serialize it.
        /// </summary>
        protected System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;

        public CalneFen()
        {
        }

        /// <summary>
        /// Maps a description to a MODULE number by exact, case-sensitive comparison. Several
        /// spellings share one module; for example, the "(2D) - 2020" text also gives 1202.
        /// Unmatched or null input returns -1.
        /// </summary>
        public static int GetModuleNumber(string normDesc)
        {
            if (normDesc == "DIN 4149 - DIN 1053-100 (2D)")
            {
                return (int)MODULE.MINEA_DIN_4149_DIN_1053_100_2D;
            }
            if (normDesc == "DIN 4149 - DIN 1053-100 (3D)")
            {
                return (int)MODULE.MINEA_DIN_4149_DIN_1053_100_3D;
            }
            if (normDesc == "DIN 4149 - Vereinfachter Nachweis")
            {
                return (int)MODULE.MINEA_DIN_4149_Vereinfachter_Nachweis;
            }
            if (normDesc == "DIN 4149 - DIN 1053-1 (2D)")
            {
                return (int)MODULE.MINEA_DIN_4149_DIN_1053_1_2D;
            }
            if (normDesc == "DIN EN 1998-1/NA-DE - Vereinfachter Nachweis")
            {
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_Vereinfachter_Nachweis;
            }
            if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (2D)")
            {
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D;
            }
            if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (2D) - 2020")
            {
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D;
            }
            if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (3D)")
            {
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D;
            }
            if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (3D) EasyFEM")
            {
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D;
            }
            if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (3D) [x64]")
            {
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D;
            }
            if (normDesc == "DIN EN 1998-1 - DIN EN 1996-1-1 - Pushover (2D)")
            {
                return (int)MODULE.MINEA_DIN_EN_1998_DIN_EN_1996_Pushover_2D;
            }
            if (normDesc == "DIN 4149 - CSM")
            {
                return (int)MODULE.MINEA_DIN_4149_CSM;
            }

            return -1;
        }

        /// <summary>
        /// Builds an unsigned licence with expires and hardwareCheck set to true. A null company or
        /// hash keeps the empty-string default, so ToString does not fail on it; license.Customer
        /// must not be null.
        /// </summary>
        public CalneFen(License license)
        {
            if (license.Customer.Company != null)
            {
                this.company = license.Customer.Company;
            }
            this.serial = license.LicenseKey.ToString();
            this.expires = true;
            this.hardwareCheck = true;
            if (license.HardwareHash1 != null)
            {
                this.hwHash1 = license.HardwareHash1;
            }
            if (license.HardwareHash2 != null)
            {
                this.hwHash2 = license.HardwareHash2;
            }

            ProductType prodType = ProductType.None;
            try
            {
                // Convert.ToInt32 returns 0 for a null string and throws on non-numeric text,
                // which is swallowed here, so both cases fall back to ProductType.None. A number
                // with no enum member is still cast unchanged.
                prodType = (ProductType)Convert.ToInt32(license.LicenseType);
            }
            catch (Exception)
            {
            }

            var lt = LicenseTypes.GetLicenseType(prodType);
            if (lt != null)
            {
                this.licenceTypeName = lt.LicenseTypeName();
                this.modules  = lt.GetModules();
                this.features = lt.GetFeatures(license);
                this.ExpireDate = lt.GetExpirationDate(license);
                this.melvolinVersion = lt.GetLicensedVersion(license);
                // Deactivation runs after the lists are filled, so a deactivated licence carries
                // no modules and only the MINEA_LIZENZ_DEAKTIVIERT feature, whatever its type
                // granted.
                if (license.Deactivated)
                {
                    this.modules.Clear();
                    this.features.Clear();
                    this.features.Add(FEATURE.MINEA_LIZENZ_DEAKTIVIERT);
                }
            }
            else
            {
                // With no type found, modules, features, licenceTypeName and the default expiry
                // stay as initialised, and the version becomes 0.0.
                this.melvolinVersion = ReleaseVersions.generalErrorVersion;
            }
        }

        // copy ctor
        public CalneFen(CalneFen orig)
        {
            this.modules.Clear();
            this.modules.Clear();
            // The lists are rebuilt element by element so the copy owns its own lists, while
            // melvolinVersion is copied by reference and shared with orig.
            foreach (var m in orig.modules)
            {
                this.modules.Add(m);
            }
            this.features.Clear();
            foreach (var f in orig.features)
            {
                this.features.Add(f);
            }
            this.hardwareCheck = orig.hardwareCheck;
            this.hwHash1 = orig.hwHash1;
            this.hwHash2 = orig.hwHash2;
            this.expires = orig.expires;
            this.expireDate = orig.expireDate;
            this.melvolinVersion = orig.melvolinVersion;
            this.company = orig.company;
            this.serial = orig.serial;
            this.version = orig.version;
            this.licenceTypeName = orig.licenceTypeName;
            this.signedHash = orig.signedHash;
        }

        /// <summary>
        /// Writes the signed text in this order: each module as m plus its number, each feature as
        /// f plus its number, then hc, h1, h2, e, ed, ve, c and s with their values. For example,
        /// module 1102, feature 1103 and hardwareCheck true begin "m1102f1103hcTrue". The date uses
        /// the invariant MM/dd/yyyy HH:mm:ss form, and the version appears as "4.9".
        /// </summary>
        public override string ToString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (var m in modules)
                {
                    int num = (int)m;
                    sb.Append("m" + num.ToString(ci));
                }
                foreach (var f in features)
                {
                    int num = (int)f;
                    sb.Append("f" + num.ToString(ci));
                }

                sb.Append("hc" + hardwareCheck.ToString(ci));
                sb.Append("h1" + hwHash1.ToString(ci));
                sb.Append("h2" + hwHash2.ToString(ci));
                sb.Append("e" + expires.ToString(ci));
                sb.Append("ed" + expireDate.ToString(ci));
                sb.Append("ve" + melvolinVersion.ToString());
                sb.Append("c" + company.ToString(ci));
                sb.Append("s" + serial.ToString(ci));
                return sb.ToString();
            }
            catch (Exception)
            {
                // Any exception, such as a string field set to null by FromJson, gives an empty
                // string instead of propagating.
                return "";
            }
        }

        /// <summary>
        /// Writes the public fields and the properties not marked JsonIgnore, signedHash included,
        /// with dates in UTC; returns an empty string on failure.
        /// </summary>
        public string ToJson()
        {
            try
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
                string output = JsonConvert.SerializeObject(this, settings);
                return output;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Unlike ToJson this does not catch, so malformed JSON throws to the caller; fields absent
        /// from the JSON keep their initialiser values.
        /// </summary>
        public static CalneFen FromJson(string json)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
            var lic = JsonConvert.DeserializeObject<CalneFen>(json, settings);
            return lic;
        }
    }
}
