/*
 * Keeps release histories and fallback versions for each product, keyed by licence type name. It
 * answers which version a support date entitles to and which release is the newest. The static
 * constructor fills both tables once, with each history in ascending release order, and both
 * lookups depend on that order. A lookup for an unknown or null name ends in the catch and returns
 * 0.0.
 */
using System;
using System.Collections.Generic;

namespace CalneFen
{
    public static class ReleaseVersions
    {
        /// <summary>
        /// Returns a new 0.0 instance on each access, so a caller that changes Major or Minor on it
        /// cannot affect other callers.
        /// </summary>
        public static MELVOLINVersion generalErrorVersion { get { return new MELVOLINVersion(0, 0); } }
        /// <summary>
        /// Fallback for a known product when none of its listed releases comes before the support
        /// date.
        /// </summary>
        public static Dictionary<string, MELVOLINVersion> errorVersions;
        /// <summary>
        /// Release histories per product; entries must be appended in ascending release order.
        /// </summary>
        public static Dictionary<string, List<MELVOLINVersion>> versionLists;

        static ReleaseVersions()
        {
            ReleaseVersions.errorVersions = new Dictionary<string, MELVOLINVersion>();
            ReleaseVersions.versionLists = new Dictionary<string, List<MELVOLINVersion>>();

            ReleaseVersions.errorVersions.Clear();
            ReleaseVersions.versionLists.Clear();

            ReleaseVersions.errorVersions.Add("MINEA", new MELVOLINVersion(4, 0));
            ReleaseVersions.errorVersions.Add("MasonryCurves", new MELVOLINVersion(1, 0)); // initial version

            List<MELVOLINVersion> mineaVersions = new List<MELVOLINVersion>();
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2015, 1, 9) , 3, 1));
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2016, 12, 16) , 3, 5));
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2018, 12, 17) , 4, 0));
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2021, 12, 6) , 4, 5));
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2022, 9, 1) , 4, 6));
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2023, 2, 28) , 4, 7));
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2023, 10, 30) , 4, 8));
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2024, 7, 23) , 4, 9));
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2024, 12, 20) , 4, 10));
            mineaVersions.Add(new MELVOLINVersion(new DateTime(2025, 2, 5) , 4, 11));
            ReleaseVersions.versionLists.Add("MINEA", mineaVersions);

            List<MELVOLINVersion> masonryCurvesVersions = new List<MELVOLINVersion>();
            masonryCurvesVersions.Add(new MELVOLINVersion(new DateTime(2024, 10, 7), 1, 0));
            ReleaseVersions.versionLists.Add("MasonryCurves", masonryCurvesVersions);
        }

        /// <summary>
        /// Walks the whole list and keeps the last release whose local release date is strictly
        /// before supportDate; with ascending order, that is the newest such release. For example,
        /// a support date between the 4.8 and 4.9 releases yields 4.8, and a date before every
        /// MINEA release yields the MINEA fallback 4.0.
        /// </summary>
        public static MELVOLINVersion GetVersionNumber(string licenceTypeName, DateTime supportDate)
        {
            try
            {
                MELVOLINVersion bestVersion = null;
                List<MELVOLINVersion> vlist = null;
                MELVOLINVersion errorVersion = null;
                if (ReleaseVersions.versionLists.ContainsKey(licenceTypeName))
                {
                    vlist = ReleaseVersions.versionLists[licenceTypeName];
                }
                if (ReleaseVersions.errorVersions.ContainsKey(licenceTypeName))
                {
                    errorVersion = ReleaseVersions.errorVersions[licenceTypeName];
                }
                else
                {
                    errorVersion = generalErrorVersion;
                }

                // For a name missing from versionLists, vlist stays null, the loop throws, and the
                // catch returns 0.0 even if errorVersions has an entry for that name.
                foreach (var v in vlist)
                {
                    // A release at exactly the supportDate instant does not count.
                    if (v.ReleaseDate < supportDate)
                    {
                        bestVersion = v;
                    }
                }
                if (bestVersion != null)
                {
                    return bestVersion;
                }
                return errorVersion;
            }
            catch (Exception)
            {
                return generalErrorVersion;
            }
        }

        /// <summary>
        /// Returns the last list entry, which is the newest release given ascending order, for
        /// example 4.11 for MINEA. An unknown name throws on list.Count and yields 0.0, and an
        /// empty list yields the product's fallback.
        /// </summary>
        public static MELVOLINVersion GetCurrentVersionNumber(string licenceTypeName)
        {
            try
            {
                List<MELVOLINVersion> list = null;
                MELVOLINVersion errorVersion = null;
                if (ReleaseVersions.versionLists.ContainsKey(licenceTypeName))
                {
                    list = ReleaseVersions.versionLists[licenceTypeName];
                }
                if (ReleaseVersions.errorVersions.ContainsKey(licenceTypeName))
                {
                    errorVersion = ReleaseVersions.errorVersions[licenceTypeName];
                }
                else
                {
                    errorVersion = generalErrorVersion;
                }

                if (list.Count > 0)
                {
                    return list[list.Count - 1];
                }
                return errorVersion;
            }
            catch (Exception)
            {
                return generalErrorVersion;
            }
        }
    }

}
