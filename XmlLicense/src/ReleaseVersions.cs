/*
 * Keeps a table of released versions with their release dates. It picks the licensed version for a
 * given support date, or returns the newest release. The static constructor fills the table once
 * in ascending date order, and both lookups rely on that order. Failed lookups return a fixed
 * fallback version.
 */
using System;
using System.Collections.Generic;
using MineaVersion = CalneFen.MELVOLINVersion;

namespace XmlLicense
{
    public static class ReleaseVersions
    {
        public static List<MineaVersion> Releases;

        static ReleaseVersions()
        {
            Releases = new List<MineaVersion>();
            Releases.Clear();
            Releases.Add(new MineaVersion(new DateTime(2015, 1, 9), 3, 1));
            Releases.Add(new MineaVersion(new DateTime(2016, 12, 16), 3, 5));
            Releases.Add(new MineaVersion(new DateTime(2018, 12, 17), 4, 0));
            Releases.Add(new MineaVersion(new DateTime(2021, 12, 6), 4, 5));
            Releases.Add(new MineaVersion(new DateTime(2022, 9, 1), 4, 6));
            Releases.Add(new MineaVersion(new DateTime(2023, 2, 28), 4, 7));
            Releases.Add(new MineaVersion(new DateTime(2023, 10, 30), 4, 8));

        }

        public static MineaVersion ErrorVersion
        {
            get
            {
                return new MineaVersion(4,0);
            }
        }

        /// <summary>
        /// Walks the whole list and keeps the last release dated strictly before supportDate. A
        /// date equal to a release date still gives the previous release, and a date at or before
        /// the first release returns ErrorVersion.
        /// </summary>
        public static MineaVersion GetVersionNumber(DateTime supportDate)
        {

            try
            {
                MineaVersion ret = null;

                foreach (var release in Releases)
                {
                    if (release.ReleaseDate < supportDate)
                        ret = release;
                }

                if (ret != null)
                    return ret;
                return ErrorVersion;
            }
            catch (Exception)
            {
                return ErrorVersion;
            }
        }

        public static MineaVersion GetCurrentVersionNumber()
        {
            try
            {
                // The newest release is the last entry because the list is built in date order.
                if (Releases.Count > 0)
                    return Releases[Releases.Count - 1];
                return ErrorVersion;
            }
            catch (Exception)
            {
                return ErrorVersion;
            }
        }
    }
}
