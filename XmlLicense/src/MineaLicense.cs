/*
 * Builds the license record that gets signed and shipped. It holds the licensed modules and
 * features, two hardware hashes, expiry data, the licensed version, company and serial. One
 * constructor fills it from customer, license and activation data by looking up a license type
 * from the product ID, and another copies an existing record. ToString joins the signed fields
 * into one fixed text, which SignHash signs into signedHash and later recomputes to verify, so
 * changing any of those fields after signing breaks verification. ToJson and FromJson carry the
 * record as JSON with dates kept in UTC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Globalization;
using CalneFen; // LicenseType, LicenseTypes
using MineaVersion = CalneFen.MELVOLINVersion;

namespace XmlLicense
{
    /// <summary>
    /// ToString writes each module as its integer, so these numbers are part of the signed text and
    /// renumbering breaks existing signatures.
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
        MINEA_DIN_EN_1998_DIN_EN_1996_Pushover = 1204,
    }
    /// <summary>
    /// Shares numeric values with MODULE; ToString tells them apart only by the f prefix instead of
    /// m.
    /// </summary>
    public enum FEATURE 
    {
        MINEA_RESEARCH_LIZENZ = 1101,
        MINEA_DEMO_LIZENZ = 1102,
        MINEA_ACTIVE_SERVICE_CONTRACT = 1103,
        MINEA_LIZENZ_DEAKTIVIERT = 1104,
    }

    public class MineaLicense
    {
        

        public List<MODULE> modules = new List<MODULE>();
        public List<FEATURE> features = new List<FEATURE>();
        public bool hardwareCheck = true;
        /// <summary>
        /// Both hashes come from the activation and are part of the signed text.
        /// </summary>
        public string hwHash1 = "";
        public string hwHash2 = "";
        public bool expires = true;
        /// <summary>
        /// Stored in UTC; the ExpireDate property converts to and from local time, and only this
        /// field is written to JSON.
        /// </summary>
        public DateTime expireDate = DateTime.Today.ToUniversalTime();
        public MineaVersion mineaVersion = new MineaVersion(0,0);
        public string company = "";
        public string serial = "";

        /// <summary>
        /// Maps a norm description to its MODULE number by exact, case-sensitive comparison.
        /// Several texts share a module, e.g. the (3D), (3D) EasyFEM and (3D) [x64] descriptions
        /// all give 1203. Any other text, including null, returns -1.
        /// </summary>
        public static int GetModuleNumber(string normDesc)
        {
            if (normDesc == "DIN 4149 - DIN 1053-100 (2D)")
                return (int)MODULE.MINEA_DIN_4149_DIN_1053_100_2D;
            else if (normDesc == "DIN 4149 - DIN 1053-100 (3D)")
                return (int)MODULE.MINEA_DIN_4149_DIN_1053_100_3D;
            else if (normDesc == "DIN 4149 - Vereinfachter Nachweis")
                return (int)MODULE.MINEA_DIN_4149_Vereinfachter_Nachweis;
            else if (normDesc == "DIN 4149 - DIN 1053-1 (2D)")
                return (int)MODULE.MINEA_DIN_4149_DIN_1053_1_2D;
            else if (normDesc == "DIN EN 1998-1/NA-DE - Vereinfachter Nachweis")
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_Vereinfachter_Nachweis;
            else if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (2D)")
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D;
            else if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (2D) - 2020")
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D;
            else if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (3D)")
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D;
            else if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (3D) EasyFEM")
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D;
            else if (normDesc == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (3D) [x64]")
                return (int)MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D;
            else if (normDesc == "DIN EN 1998-1 - DIN EN 1996-1-1 - Pushover")
                return (int)MODULE.MINEA_DIN_EN_1998_DIN_EN_1996_Pushover;
            else if (normDesc == "DIN 4149 - CSM")
                return (int)MODULE.MINEA_DIN_4149_CSM;

            return -1;
        }

        public MineaLicense()
        {
        }

        /// <summary>
        /// Fills the record from shop data; expires and hardwareCheck are set to true whatever the
        /// input says.
        /// </summary>
        public MineaLicense(Customer.CustomerData customer, Customer.License license, Customer.Activation activation)
        {
            company = customer.company;
            serial = license.Lizenzschluessel;

            expires = true;
            hardwareCheck = true;
            hwHash1 = activation.hwHash1;
            hwHash2 = activation.hwHash2;

            ProductType productType = ProductType.None;
            try
            {
                // A LizenzID that isn't a number throws here; the exception is swallowed and the
                // product type stays None.
                productType = (ProductType)Convert.ToInt32(license.LizenzID);
            }
            catch(Exception)
            {
            }

            // This cast works by numeric value, so it relies on both ProductType enums using the
            // same numbers.
            LicenseType licenseType = LicenseTypes.GetLicenseType((CalneFen.ProductType)productType);

            // With no license type found, modules and features stay empty and the version falls
            // back to ReleaseVersions.ErrorVersion.
            if (licenseType != null)
            {
                // A non-expiring license passes a null ExpireDate; this object is handed to the
                // license type for the feature, expiry and version lookups.
                var shopLicense = new de.brasavik.melvolin.shoplizenzsystem.LicenseData.License { DateAdded = license.dateAdded, ExpireDate = license.expires ? license.expireDate : (DateTime?)null, MaintenanceContractValidUntil = license.wartungsvertragGueltigBis };
                modules = licenseType.GetModules().ConvertAll(m => (MODULE)m);
                features = licenseType.GetFeatures(shopLicense).ConvertAll(f => (FEATURE)f);
                // Goes through the property, so the returned local time is stored as UTC.
                ExpireDate = licenseType.GetExpirationDate(shopLicense);
                mineaVersion = licenseType.GetLicensedVersion(shopLicense);

                // A deactivated license keeps its expiry and version, but its modules and features
                // are replaced by the single deactivated marker.
                if (license.deactivated)
                {
                    modules.Clear();
                    features.Clear();
                    features.Add(FEATURE.MINEA_LIZENZ_DEAKTIVIERT);
                }
            }
            else
                mineaVersion = ReleaseVersions.ErrorVersion;

        }

        /// <summary>
        /// Copies every field, including signedHash, so an unchanged copy still verifies; the lists
        /// are rebuilt element by element, so changing them does not touch the original's lists.
        /// </summary>
        public MineaLicense(MineaLicense orig)
        {
            modules.Clear();

            modules.Clear();
            foreach (var mod in orig.modules)
                modules.Add(mod);
            features.Clear();
            foreach (var feat in orig.features)
                features.Add(feat);
            hardwareCheck = orig.hardwareCheck;
            hwHash1 = orig.hwHash1;
            hwHash2 = orig.hwHash2;
            expires = orig.expires;
            expireDate = orig.expireDate;
            mineaVersion = orig.mineaVersion;
            company = orig.company;
            serial = orig.serial;
            version = orig.version;
            signedHash = orig.signedHash;

        }



        /// <summary>
        /// Excluded from JSON, so only the UTC field is written; reading converts to local time and
        /// writing converts back to UTC.
        /// </summary>
        [JsonIgnore]
        public DateTime ExpireDate { get { return expireDate.ToLocalTime(); } set { expireDate = value.ToUniversalTime(); } }

        /// <summary>
        /// Neither version nor signedHash is part of ToString, which is what lets the signature be
        /// stored inside the record it covers.
        /// </summary>
        public int version = 1;
        public string signedHash = "";

        /// <summary>
        /// Invariant culture keeps the signed text identical on the signing and verifying machines
        /// whatever their locale; being protected, it is not written to JSON.
        /// </summary>
        protected CultureInfo ci = CultureInfo.InvariantCulture;

        /// <summary>
        /// Produces the text that is signed. Each module is written as m plus its number and each
        /// feature as f plus its number, followed by prefixed values for the hardware check, both
        /// hashes, the expiry flag, the expiry date, the version, the company and the serial.
        /// Example: modules 1102 and 1103 with feature 1103 start the text as
        /// m1102m1103f1103hcTrue. Signing and verifying must use the same order and prefixes; an
        /// exception yields an empty string.
        /// </summary>
        public override string ToString()
        {

            try
            {
                StringBuilder sb = new StringBuilder();

                foreach (var mod in modules)
                    sb.Append("m" + ((int)mod).ToString(ci));
                foreach (var feat in features)
                    sb.Append("f" + ((int)feat).ToString(ci));

                sb.Append("hc" + hardwareCheck.ToString(ci));
                sb.Append("h1" + hwHash1.ToString(ci));
                sb.Append("h2" + hwHash2.ToString(ci));
                sb.Append("e" + expires.ToString(ci));
                // Uses the UTC field rather than ExpireDate, so the text does not depend on the
                // machine's time zone.
                sb.Append("ed" + expireDate.ToString(ci));
                sb.Append("ve" + mineaVersion.ToString());
                sb.Append("c" + company.ToString(ci));
                sb.Append("s" + serial.ToString(ci));

                return sb.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public string ToJson()
        {
            try { 
                JsonSerializerSettings settings = new JsonSerializerSettings();
                // UTC handling writes expireDate with a UTC marker and reads it back as UTC, so
                // after a round trip the field holds the same UTC time.
                settings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;

                return JsonConvert.SerializeObject(this, settings);
            } catch(Exception)
            {
                // Serialization errors give an empty string instead of an exception.
                return "";
            }
        }
        
        /// <summary>
        /// Not wrapped in try, so invalid JSON throws to the caller.
        /// </summary>
        public static MineaLicense FromJson(string json)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;

            return  JsonConvert.DeserializeObject<MineaLicense>(json, settings);
        }
    }

}
