/*
 * Maps each product type to a license class, then derives from a stored license record which
 * modules and features it unlocks, until when it counts as valid, and which program version it may
 * run. LicenseTypes builds the product-to-class table once in its static constructor, and
 * GetLicenseType creates a fresh instance of the matching class on every call. Each class supplies
 * fixed module and feature lists. Expiration and version rules come from LicenseType unless a
 * subclass overrides them. The day and month limits declared in LicenseType are read each time the
 * date rules run, so a change to them affects every later call.
 */
using de.brasavik.melvolin.shoplizenzsystem.LicenseData;
using System;
using System.Collections.Generic;

namespace CalneFen
{
    /// <summary>
    /// Factory from ProductType to a LicenseType subclass; callers must handle a null result for
    /// any product type that has no entry in the table.
    /// </summary>
    public static class LicenseTypes
    {
        /// <summary>
        /// Holds Type objects rather than instances, so each lookup yields a new LicenseType that
        /// no other caller shares.
        /// </summary>
        private static Dictionary<ProductType, Type> licenseTypes;

        /// <summary>
        /// Runs once before the first use of the class. Add throws on a duplicate key and the catch
        /// swallows it, so only the entries added before the failing line would remain in the
        /// table.
        /// </summary>
        static LicenseTypes()
        {
            licenseTypes = new Dictionary<ProductType, Type>();
            try
            {
                licenseTypes.Clear();
                licenseTypes.Add(ProductType.MINEA_Demo, typeof(DemoLicense));
                licenseTypes.Add(ProductType.MINEA_Research, typeof(ResearchLicense));
                licenseTypes.Add(ProductType.MINEA_Din4149_DinEn, typeof(DIN4149_DIN_EN_License));
                licenseTypes.Add(ProductType.MINEA_DinEn, typeof(DIN_EN_License));
                licenseTypes.Add(ProductType.MINEA_Din4149, typeof(DIN4149_License));
                licenseTypes.Add(ProductType.MINEA_NonLinear_Demo, typeof(NonLinearDemoLicense));
                licenseTypes.Add(ProductType.MINEA_NonLinear, typeof(NonLinearLicense));
                licenseTypes.Add(ProductType.MASONRYCURVES_ADMIN, typeof(MasonryCurves_Admin));
                licenseTypes.Add(ProductType.MASONRYCURVES_EDITOR, typeof(MasonryCurves_Editor));
                licenseTypes.Add(ProductType.MASONRYCURVES_VIEWER, typeof(MasonryCurves_Viewer));
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns null for an unmapped product type, and also when creating the instance throws,
        /// for example if a mapped type is abstract or has no public parameterless constructor,
        /// which Activator.CreateInstance needs.
        /// </summary>
        public static LicenseType GetLicenseType(ProductType productType)
        {
            try
            {
                if (licenseTypes.ContainsKey(productType) == false)
                    return null;

                return (LicenseType)Activator.CreateInstance(licenseTypes[productType]);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// License type to determine the available / licensed modules / features and licensed version
    /// </summary>
    public abstract class LicenseType
    {
        /// <summary>
        /// Demo length in days, counted from the license's DateAdded when the license has no
        /// explicit expiry.
        /// </summary>
        public static int DEMO_DAYS = 31;
        /// <summary>
        /// Furthest a computed expiration may lie ahead of today; it is also the whole expiration
        /// offset of the LicenseType default rule.
        /// </summary>
        public static int MAX_DAYS_WITHOUT_VERIFICATION = 30;
        public static int SERVICE_CONTRACT_DURATION_IN_MONTHS = 12;
        /// <summary>
        /// Minimum service period after DateAdded that GetLicensedVersion grants when there is no
        /// active service contract.
        /// </summary>
        public static int REGULAR_SERVICE_DURATION_IN_MONTHS = 1;

        /// <summary>
        /// Each override here builds and returns a new list, so a caller may change it without
        /// affecting any other call.
        /// </summary>
        public abstract List<MODULE> GetModules();
        /// <summary>
        /// Takes the license because several types add a feature only while the license has an
        /// active service contract.
        /// </summary>
        public abstract List<FEATURE> GetFeatures(License license);

        /// <summary>
        /// Default for every type that does not override it: the license counts as valid until 30
        /// days from today, independent of any date stored in the license, so the result moves
        /// forward each day it is evaluated.
        /// </summary>
        public virtual DateTime GetExpirationDate(License license)
        {
            return DateTime.Today.AddDays(MAX_DAYS_WITHOUT_VERIFICATION);
        }

        /// <summary>
        /// Chooses the date that decides the licensed version, then looks the version up in
        /// ReleaseVersions by LicenseTypeName and that date.
        /// </summary>
        public virtual MELVOLINVersion GetLicensedVersion(License license)
        {
            if (license.ActiveServiceContract == false)
            {
                // Without an active contract the date is the latest of DateAdded plus one month,
                // the maintenance contract end and the free-update end, skipping nulls. Example:
                // free updates ending six months after DateAdded and no maintenance date give
                // DateAdded plus six months.
                DateTime regularServiceEndDate = license.DateAdded.AddMonths(LicenseType.REGULAR_SERVICE_DURATION_IN_MONTHS);
                if (license.MaintenanceContractValidUntil != null)
                    if (license.MaintenanceContractValidUntil.Value > regularServiceEndDate)
                        regularServiceEndDate = license.MaintenanceContractValidUntil.Value;
                if (license.FreeUpdatesUntil != null)
                    if (license.FreeUpdatesUntil.Value > regularServiceEndDate)
                        regularServiceEndDate = license.FreeUpdatesUntil.Value;

                return ReleaseVersions.GetVersionNumber(this.LicenseTypeName(), regularServiceEndDate);
            }
            else
            {
                // With an active contract ActiveServiceDate is used as it is; the stored
                // maintenance and free-update dates play no part.
                return ReleaseVersions.GetVersionNumber(this.LicenseTypeName(), license.ActiveServiceDate);
            }
        }

        /// <summary>
        /// Name passed to ReleaseVersions. All MINEA classes share one name and all MasonryCurves
        /// classes another, so the version lookup cannot tell the classes within a family apart.
        /// </summary>
        public virtual string LicenseTypeName()
        {
            return "LicenseType";
        }
    }

    /// <summary>
    /// Groups the MINEA product classes so they share the MINEA name for version lookups.
    /// </summary>
    public abstract class BaseMineaLicense : LicenseType
    {
        public override string LicenseTypeName()
        {
            return "MINEA";
        }
    }

    /// <summary>
    /// Time-limited demo: the demo feature flag plus the same seven modules as
    /// DIN4149_DIN_EN_License, with its own expiration and version rules.
    /// </summary>
    public class DemoLicense : BaseMineaLicense
    {
        public override List<FEATURE> GetFeatures(License license)
        {
            return new List<FEATURE>() { FEATURE.MINEA_DEMO_LIZENZ };
        }

        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {
                 MODULE.MINEA_DIN_4149_DIN_1053_100_2D
                , MODULE.MINEA_DIN_4149_DIN_1053_100_3D
                , MODULE.MINEA_DIN_4149_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_4149_DIN_1053_1_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D
            };
        }

        /// <summary>
        /// Without an explicit expiry the demo ends DEMO_DAYS after DateAdded, which may already
        /// lie in the past; a license added 10 days ago gives 21 days from today. With Expires set,
        /// ExpireDate must have a value or .Value throws, and it is capped at today plus 30: an
        /// ExpireDate 90 days ahead yields 30 days ahead, one 10 days ahead stays as it is.
        /// </summary>
        public override DateTime GetExpirationDate(License license)
        {
            DateTime demoExpirationDate = license.DateAdded.AddDays(LicenseType.DEMO_DAYS);
            if (license.Expires == true)
            {
                demoExpirationDate = license.ExpireDate.Value;
                if (demoExpirationDate > DateTime.Today.AddDays(LicenseType.MAX_DAYS_WITHOUT_VERIFICATION))
                    demoExpirationDate = DateTime.Today.AddDays(LicenseType.MAX_DAYS_WITHOUT_VERIFICATION);
            }
            return demoExpirationDate;
        }

        /// <summary>
        /// Demos always get the current version for the MINEA name, whatever dates or contracts the
        /// license holds.
        /// </summary>
        public override MELVOLINVersion GetLicensedVersion(License license)
        {
            return ReleaseVersions.GetCurrentVersionNumber(this.LicenseTypeName());
        }
    }

    /// <summary>
    /// Research license: the seven modules of the combined license plus the pushover and CSM
    /// modules, nine in all.
    /// </summary>
    public class ResearchLicense : BaseMineaLicense
    {
        public override List<FEATURE> GetFeatures(License license)
        {
            List<FEATURE> result = new List<FEATURE>();
            // The research flag is always present, so this list is never empty, unlike the lists
            // of the regular MINEA licenses.
            result.Add(FEATURE.MINEA_RESEARCH_LIZENZ);

            if (license.ActiveServiceContract == true)
                result.Add(FEATURE.MINEA_ACTIVE_SERVICE_CONTRACT);

            return result;
        }

        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {
                 MODULE.MINEA_DIN_4149_DIN_1053_100_2D
                , MODULE.MINEA_DIN_4149_DIN_1053_100_3D
                , MODULE.MINEA_DIN_4149_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_4149_DIN_1053_1_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D
                , MODULE.MINEA_DIN_EN_1998_DIN_EN_1996_Pushover_2D
                , MODULE.MINEA_DIN_4149_CSM
            };
        }
    }

    /// <summary>
    /// Combined DIN 4149 and DIN EN license; expiration and version follow the LicenseType rules.
    /// </summary>
    public class DIN4149_DIN_EN_License : BaseMineaLicense
    {
        /// <summary>
        /// No base feature is added, so without an active service contract the result is an empty
        /// list.
        /// </summary>
        public override List<FEATURE> GetFeatures(License license)
        {
            List<FEATURE> result = new List<FEATURE>();
            if (license.ActiveServiceContract == true)
                result.Add(FEATURE.MINEA_ACTIVE_SERVICE_CONTRACT);
            return result;
        }

        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {
                 MODULE.MINEA_DIN_4149_DIN_1053_100_2D
                , MODULE.MINEA_DIN_4149_DIN_1053_100_3D
                , MODULE.MINEA_DIN_4149_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_4149_DIN_1053_1_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D
            };
        }
    }

    public class DIN_EN_License : BaseMineaLicense
    {
        public override List<FEATURE> GetFeatures(License license)
        {
            List<FEATURE> result = new List<FEATURE>();
            if (license.ActiveServiceContract == true)
                result.Add(FEATURE.MINEA_ACTIVE_SERVICE_CONTRACT);
            return result;
        }

        /// <summary>
        /// Only the three DIN EN modules, a subset of the combined license.
        /// </summary>
        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {
                 MODULE.MINEA_DIN_EN_1998_1_NA_DE_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D
            };
        }
    }

    public class DIN4149_License : BaseMineaLicense
    {
        public override List<FEATURE> GetFeatures(License license)
        {
            List<FEATURE> result = new List<FEATURE>();
            if (license.ActiveServiceContract == true)
                result.Add(FEATURE.MINEA_ACTIVE_SERVICE_CONTRACT);
            return result;
        }

        /// <summary>
        /// Only the four DIN 4149 modules, the other subset of the combined license.
        /// </summary>
        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {
                 MODULE.MINEA_DIN_4149_DIN_1053_100_2D
                , MODULE.MINEA_DIN_4149_DIN_1053_100_3D
                , MODULE.MINEA_DIN_4149_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_4149_DIN_1053_1_2D
            };
        }
    }

    /// <summary>
    /// Non-linear demo: the ResearchLicense modules without CSM, with the same feature, date and
    /// version rules as DemoLicense.
    /// </summary>
    public class NonLinearDemoLicense : BaseMineaLicense
    {
        public override List<FEATURE> GetFeatures(License license)
        {
            return new List<FEATURE>() { FEATURE.MINEA_DEMO_LIZENZ };
        }

        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {
                 MODULE.MINEA_DIN_4149_DIN_1053_100_2D
                , MODULE.MINEA_DIN_4149_DIN_1053_100_3D
                , MODULE.MINEA_DIN_4149_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_4149_DIN_1053_1_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_EN_1998_DIN_EN_1996_Pushover_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D
            };
        }

        /// <summary>
        /// Same rule as DemoLicense.GetExpirationDate; a change to the demo rules has to be made in
        /// both places.
        /// </summary>
        public override DateTime GetExpirationDate(License license)
        {
            DateTime demoExpirationDate = license.DateAdded.AddDays(LicenseType.DEMO_DAYS);
            if (license.Expires == true)
            {
                demoExpirationDate = license.ExpireDate.Value;
                if (demoExpirationDate > DateTime.Today.AddDays(LicenseType.MAX_DAYS_WITHOUT_VERIFICATION))
                    demoExpirationDate = DateTime.Today.AddDays(LicenseType.MAX_DAYS_WITHOUT_VERIFICATION);
            }
            return demoExpirationDate;
        }

        public override MELVOLINVersion GetLicensedVersion(License license)
        {
            return ReleaseVersions.GetCurrentVersionNumber(this.LicenseTypeName());
        }
    }

    /// <summary>
    /// Same eight modules as NonLinearDemoLicense; features hold only the contract flag, and expiry
    /// and version follow the LicenseType rules.
    /// </summary>
    public class NonLinearLicense : BaseMineaLicense
    {
        public override List<FEATURE> GetFeatures(License license)
        {
            List<FEATURE> result = new List<FEATURE>();
            if (license.ActiveServiceContract == true)
                result.Add(FEATURE.MINEA_ACTIVE_SERVICE_CONTRACT);
            return result;
        }

        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {
                 MODULE.MINEA_DIN_4149_DIN_1053_100_2D
                , MODULE.MINEA_DIN_4149_DIN_1053_100_3D
                , MODULE.MINEA_DIN_4149_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_4149_DIN_1053_1_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_Vereinfachter_Nachweis
                , MODULE.MINEA_DIN_EN_1998_DIN_EN_1996_Pushover_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_2D
                , MODULE.MINEA_DIN_EN_1998_1_NA_DE_DIN_EN_1996_1_1_NA_DE_3D
            };
        }
    }

    /// <summary>
    /// MasonryCurves classes unlock no modules and share the MasonryCurves name; each one overrides
    /// GetLicensedVersion with a fixed value.
    /// </summary>
    public abstract class BaseMasonryCurvesLicense : LicenseType  
    {
        public override string LicenseTypeName()
        {
            return "MasonryCurves";
        }
    }

    public class MasonryCurves_Admin : BaseMasonryCurvesLicense
    {
        public override List<FEATURE> GetFeatures(License license)
        {
            // Admin gets all four MasonryCurves features; Editor lacks export and Viewer has view
            // only.
            return new List<FEATURE>() { FEATURE.MASONRYCURVES_EDIT, FEATURE.MASONRYCURVES_EXPORT, FEATURE.MASONRYCURVES_SCRIPT, FEATURE.MASONRYCURVES_VIEW };
        }

        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {
                
            };
        }

        /// <summary>
        /// Fixed version (100, 100), whatever the license holds and without asking ReleaseVersions;
        /// expiration still uses the LicenseType rule of today plus 30 days.
        /// </summary>
        public override MELVOLINVersion GetLicensedVersion(License license)
        {
            return new MELVOLINVersion(100, 100);
        }
    }
    public class MasonryCurves_Editor : BaseMasonryCurvesLicense
    {
        public override List<FEATURE> GetFeatures(License license)
        {
            // The same three features as Admin except MASONRYCURVES_EXPORT.
            return new List<FEATURE>() { FEATURE.MASONRYCURVES_EDIT, FEATURE.MASONRYCURVES_SCRIPT, FEATURE.MASONRYCURVES_VIEW };
        }

        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {

            };
        }

        /// <summary>
        /// Same fixed version as the Admin and Viewer classes.
        /// </summary>
        public override MELVOLINVersion GetLicensedVersion(License license)
        {
            return new MELVOLINVersion(100, 100);
        }
    }

    public class MasonryCurves_Viewer : BaseMasonryCurvesLicense
    {
        public override List<FEATURE> GetFeatures(License license)
        {
            // View only; edit, export and script are withheld.
            return new List<FEATURE>() { FEATURE.MASONRYCURVES_VIEW };
        }

        public override List<MODULE> GetModules()
        {
            return new List<MODULE>()
            {

            };
        }

        public override MELVOLINVersion GetLicensedVersion(License license)
        {
            return new MELVOLINVersion(100, 100);
        }
    }
}
