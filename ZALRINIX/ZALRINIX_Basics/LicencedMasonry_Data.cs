/*
 * Loads licensed masonry products from collection files under the application's Zulassungen folder
 * into a static dictionary keyed by each file's parent folder name. It answers per-product queries
 * against that dictionary. The static constructor fills the dictionary on first use, and
 * UpdateLicenceProducts can rebuild it later. Most queries check the group key, ask that group's
 * collection for a product by name and norm type, and return zero, false, an empty string, an
 * empty list or a "none" value when either lookup fails. Every overload without a norm type passes
 * 0.
 */
namespace ZALRINIX
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// All members are static and share _licenceProducts, which only UpdateLicenceProducts assigns,
    /// so every query sees the latest scan.
    /// </summary>
    public static class LicencedMasonry_Data
    {
        /// <summary>
        /// Runs once before the first member access, so the first query pays for the full directory
        /// scan and file reads.
        /// </summary>
        static LicencedMasonry_Data()
        {
            UpdateLicenceProducts();
        }

        /// <summary>
        /// The dictionary is replaced before scanning, so a rescan drops all earlier groups. Any
        /// exception is swallowed, such as a missing Zulassungen folder, a failure in
        /// ReadLicMasFile or a repeated folder name. The dictionary then holds only the groups
        /// added before the failure, or none.
        /// </summary>
        public static void UpdateLicenceProducts()
        {
            try
            {
                _licenceProducts = new Dictionary<string, LicencedMasonryCollection>();
                // The whole file list is collected before the loop starts, so an exception inside
                // the loop leaves the remaining files unloaded.
                foreach (var path in Directory.GetFiles(Application.StartupPath + @"\Zulassungen", Basics.licencedMasonryDB_File,
                    SearchOption.AllDirectories))
                {
                    var lms = new LicencedMasonryCollection();
                    Basics.ReadLicMasFile(ref lms, path);

                    // Only the last folder segment becomes the group key:
                    // ...\Zulassungen\GroupA\file gives GroupA. A file lying directly in
                    // Zulassungen is keyed "Zulassungen", and deeper files are keyed by their
                    // innermost folder only.
                    var folder = Path.GetDirectoryName(path);
                    var s = folder.Split(new[]
                    {
                        Path.DirectorySeparatorChar
                    }, StringSplitOptions.RemoveEmptyEntries);
                    folder = s.Length > 0 ? s[s.Length - 1] : String.Empty;
                    // Add throws on a repeated key, so two folders with the same name anywhere
                    // under Zulassungen end the scan at the second one.
                    _licenceProducts.Add(folder, lms);
                }
            }
            catch (Exception)
            {
            }
        }

        public static List<string> GetLicenceGroupNames()
        {
            return GetLicenceGroupNames(0);
        }

        /// <summary>
        /// Lists group keys holding at least one product flagged for the norm: 0 checks Is1053_100,
        /// 1 checks Is1053_1 and 2 checks IsDIN_EN. For any other normType the count stays 0 and
        /// the list is empty.
        /// </summary>
        public static List<string> GetLicenceGroupNames(int normType)
        {
            var list = new List<string>();

            foreach (var lmc in _licenceProducts)
            {
                var count = 0;
                if (normType == 0)
                {
                    foreach (LicencedMasonry lm in lmc.Value)
                    {
                        if (lm.Is1053_100)
                        {
                            count++;
                        }
                    }
                }
                else if (normType == 1)
                {
                    foreach (LicencedMasonry lm in lmc.Value)
                    {
                        if (lm.Is1053_1)
                        {
                            count++;
                        }
                    }
                }
                else if (normType == 2)
                {
                    foreach (LicencedMasonry lm in lmc.Value)
                    {
                        if (lm.IsDIN_EN)
                        {
                            count++;
                        }
                    }
                }
                // Only whether any product matched decides inclusion; the count itself is not
                // returned.
                if (count != 0)
                    list.Add(lmc.Key);
            }
            return list;
        }

        public static List<string> GetLicenceNames(string licenceGroup)
        {
            return GetLicenceNames(licenceGroup, 0);
        }

        /// <summary>
        /// Names come from one group and are filtered by the same flag choice as
        /// GetLicenceGroupNames. An unknown group or a normType outside 0 to 2 gives an empty list,
        /// and a null group throws ArgumentNullException from ContainsKey.
        /// </summary>
        public static List<string> GetLicenceNames(string licenceGroup, int normType)
        {
            var list = new List<string>();

            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                foreach (LicencedMasonry lm in _licenceProducts[licenceGroup])
                {
                    if (normType == 0)
                    {
                        if (lm.Is1053_100)
                        {
                            list.Add(lm.Name);
                        }
                    }
                    else if (normType == 1)
                    {
                        if (lm.Is1053_1)
                        {
                            list.Add(lm.Name);
                        }
                    }
                    else if (normType == 2)
                    {
                        if (lm.IsDIN_EN)
                        {
                            list.Add(lm.Name);
                        }
                    }
                }
                
            }
            return list;
        }

        public static double GetFvkFactor(string licenceGroup, string licenseName)
        {
            return GetFvkFactor(licenceGroup, licenseName, 0);
        }
        /// <summary>
        /// All the getters below follow this pattern. ContainsKey is case-sensitive and throws on a
        /// null key. The collection indexer is then queried by product name and norm type, repeated
        /// for the read, and a null result falls through to the default. Here that default is 0,
        /// which looks the same as a stored factor of 0.
        /// </summary>
        public static double GetFvkFactor(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].FvkFactor;
                }
            }

            return 0;
        }

        public static bool GetFvkFactorAlways(string licenceGroup, string licenseName)
        {
            return GetFvkFactorAlways(licenceGroup, licenseName, 0);
        }
        /// <summary>
        /// The &amp;&amp; chain stops at the first false, so an unknown group never reaches the
        /// collection indexer and a missing product yields false.
        /// </summary>
        public static bool GetFvkFactorAlways(string licenceGroup, string licenseName, int normType)
        {
            return _licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName, normType] != null && _licenceProducts[licenceGroup][licenseName, normType].FvkFactorAlways;
        }

        public static List<int> GetPermittedStoneStrengths(string licenceGroup, string licenseName)
        {
            return GetPermittedStoneStrengths(licenceGroup, licenseName, 0);
        }
        /// <summary>
        /// When the product is found, this returns whatever its PermittedStoneStrengths property
        /// holds; otherwise it returns a new empty list on each call.
        /// </summary>
        public static List<int> GetPermittedStoneStrengths(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].PermittedStoneStrengths;
                }
            }

            return new List<int>();
        }
        public static List<int> GetPermittedWidths(string licenceGroup, string licenseName)
        {
            return GetPermittedWidths(licenceGroup, licenseName, 0);
        }
        /// <summary>
        /// Same lookup for widths, with the same empty-list fallback.
        /// </summary>
        public static List<int> GetPermittedWidths(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].PermittedWidths;
                }
            }

            return new List<int>();
        }

        public static List<Masonry_Definitions.MortarGroup> GetPermittedMortars(string licenceGroup, string licenseName)
        {
            return GetPermittedMortars(licenceGroup, licenseName, 0);
        }
        /// <summary>
        /// Same lookup for mortar groups. Positions in this list are the mortarId values that
        /// GetF_m takes.
        /// </summary>
        public static List<Masonry_Definitions.MortarGroup> GetPermittedMortars(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].PermittedMortars;
                }
            }

            return new List<Masonry_Definitions.MortarGroup>();
        }

        public static double GetEModFactor(string licenceGroup, string licenseName)
        {
            return GetEModFactor(licenceGroup, licenseName, 0);
        }
        public static double GetEModFactor(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].EModFactor;
                }
            }

            return 0;
        }

        public static double GetFkValue(string licenceGroup, string licenseName, int stoneStrId, int mortarId)
        {
            return GetFkValue(licenceGroup, licenseName, 0, stoneStrId, mortarId);
        }
        public static double GetFkValue(string licenceGroup, string licenseName, int normType, int stoneStrId, int mortarId)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    // FkVals is indexed by mortar first and stone strength second, although the
                    // parameters list stoneStrId before mortarId; stoneStrId 2 with mortarId 1
                    // reads FkVals[1][2]. Neither index is range-checked here.
                    return _licenceProducts[licenceGroup][licenseName, normType].FkVals[mortarId][stoneStrId];
                }
            }

            return 0;
        }

        public static double GetFvk0Value(string licenceGroup, string licenseName, int mortarId)
        {
            return GetFvk0Value(licenceGroup, licenseName, 0, mortarId);
        }
        public static double GetFvk0Value(string licenceGroup, string licenseName, int normType, int mortarId)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    // mortarId indexes Fvk0Vals directly and is not range-checked here.
                    return _licenceProducts[licenceGroup][licenseName, normType].Fvk0Vals[mortarId];
                }
            }

            return 0;
        }
        public static double GetFx2Value(string licenceGroup, string licenseName, int stoneStrId)
        {
            return GetFx2Value(licenceGroup, licenseName, 0, stoneStrId);
        }
        public static double GetFx2Value(string licenceGroup, string licenseName, int normType, int stoneStrId)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    // stoneStrId indexes Fx2Vals directly and is not range-checked here.
                    return _licenceProducts[licenceGroup][licenseName, normType].Fx2Vals[stoneStrId];
                }
            }

            return 0;
        }


        public static double GetMueValue(string licenceGroup, string licenseName)
        {
            return GetMueValue(licenceGroup, licenseName, 0);
        }
        public static double GetMueValue(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].MueVal;
                }
            }

            return 0;
        }

        public static double GetAlphaTValue(string licenceGroup, string licenseName)
        {
            return GetAlphaTValue(licenceGroup, licenseName, 0);
        }
        public static double GetAlphaTValue(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].AlphaTVal;
                }
            }

            return 0;
        }

        public static string GetShortInfo(string licenceGroup, string licenseName)
        {
            return GetShortInfo(licenceGroup, licenseName, 0);
        }
        public static string GetShortInfo(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].ShortInfo;
                }
            }

            return String.Empty;
        }

        public static double GetFinalCreepValue(string licenceGroup, string licenseName)
        {
            return GetFinalCreepValue(licenceGroup, licenseName, 0);
        }
        public static double GetFinalCreepValue(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].FinalCreepValue;
                }
            }

            return 0;
        }


        public static string GetFileName(string licenceGroup, string licenseName)
        {
            return GetFileName(licenceGroup, licenseName, 0);
        }
        /// <summary>
        /// Joins the group key and the product's FileName with a backslash, so GroupA and data.pdf
        /// give GroupA\data.pdf. This is relative to Zulassungen when the group folder sits
        /// directly inside it. An unknown product gives an empty string.
        /// </summary>
        public static string GetFileName(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return licenceGroup + @"\" + _licenceProducts[licenceGroup][licenseName, normType].FileName;
                }
            }

            return String.Empty;
        }

        public static double GetStoneGripFactor(string licenceGroup, string licenseName)
        {
            return GetStoneGripFactor(licenceGroup, licenseName, 0);
        }
        public static double GetStoneGripFactor(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].StoneGripFactor;
                }
            }

            return 0;
        }

        public static string GetShortName(string licenceGroup, string licenseName)
        {
            return GetShortName(licenceGroup, licenseName, 0);
        }
        public static string GetShortName(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].ShortName;
                }
            }

            return String.Empty;
        }

        public static List<double> GetPermittedBulkDensityClasses(string licenceGroup, string licenseName)
        {
            return GetPermittedBulkDensityClasses(licenceGroup, licenseName, 0);
        }
        public static List<double> GetPermittedBulkDensityClasses(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].PermittedBulkDensityClasses;
                }
            }

            return new List<double>();
        }

        public static List<double> GetPermittedBulkDensities(string licenceGroup, string licenseName)
        {
            return GetPermittedBulkDensities(licenceGroup, licenseName, 0);
        }
        public static List<double> GetPermittedBulkDensities(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].PermittedBulkDensities;
                }
            }

            return new List<double>();
        }

        public static double GetBulkDensity(string licenceGroup, string licenseName, double bulkDensityClass)
        {
            return GetBulkDensity(licenceGroup, licenseName, 0, bulkDensityClass);
        }
        /// <summary>
        /// PermittedBulkDensityClasses and PermittedBulkDensities are used as parallel lists: the
        /// class's position in the first picks the density at the same position in the second.
        /// IndexOf needs an exact double match, so an absent class gives -1 and the list indexer
        /// throws.
        /// </summary>
        public static double GetBulkDensity(string licenceGroup, string licenseName, int normType, double bulkDensityClass)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].PermittedBulkDensities[_licenceProducts[licenceGroup][licenseName, normType].PermittedBulkDensityClasses.IndexOf(bulkDensityClass)];
                }
            }

            return 0;
        }

        public static double GetBulkDensityClass(string licenceGroup, string licenseName, double bulkDensity)
        {
            return GetBulkDensityClass(licenceGroup, licenseName, 0, bulkDensity);
        }
        /// <summary>
        /// Inverse of GetBulkDensity: the density's position in PermittedBulkDensities selects the
        /// class, with the same exact-match requirement.
        /// </summary>
        public static double GetBulkDensityClass(string licenceGroup, string licenseName, int normType, double bulkDensity)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].PermittedBulkDensityClasses[_licenceProducts[licenceGroup][licenseName, normType].PermittedBulkDensities.IndexOf(bulkDensity)];
                }
            }

            return 0;
        }

        public static double GetF_m(string licenceGroup, string licenseName, int normType, int mortarId)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    var mortarType = _licenceProducts[licenceGroup][licenseName, normType].PermittedMortars[mortarId];

                    if (mortarType == Masonry_Definitions.MortarGroup.Dünnbettmörtel)
                    {
                        return 10.0;
                    }
                    else if (mortarType == Masonry_Definitions.MortarGroup.I)
                    {
                        return 0.0;
                    }
                    else if (mortarType == Masonry_Definitions.MortarGroup.II)
                    {
                        return 2.5;
                    }
                    else if (mortarType == Masonry_Definitions.MortarGroup.IIa)
                    {
                        return 5.0;
                    }
                    else if (mortarType == Masonry_Definitions.MortarGroup.III)
                    {
                        return 10.0;
                    }
                    else if (mortarType == Masonry_Definitions.MortarGroup.IIIa)
                    {
                        return 20.0;
                    }
                    else if (mortarType == Masonry_Definitions.MortarGroup.LM_21)
                    {
                        return 5.0;
                    }
                    else if (mortarType == Masonry_Definitions.MortarGroup.LM_36)
                    {
                        return 5.0;
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// Reads FStDinEN at stoneStrId; Get_fbtcal uses this value as its f_b.
        /// </summary>
        public static double GetF_StValue(string licenceGroup, string licenseName, int normType, int stoneStrId)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].FStDinEN[stoneStrId];
                }
            }

            return 0;
        }
        /// <summary>
        /// Only normType 2 yields a value. StoneTypeDIN_EN picks the formula: types 0, 1 and 2
        /// multiply f_b by 0.02, 0.026 and 0.032, so type 0 with f_b 10 gives 0.2. Type 3 uses
        /// 0.0656 / (0.7 + √(f_b / 25)) × f_b, so f_b 25 gives 0.0656 / 1.7 × 25 ≈ 0.965. Any other
        /// stone type returns 0.
        /// </summary>
        public static double Get_fbtcal(string licenceGroup, string licenseName, int normType, int stoneStrId)
        {
            if (normType == 2)
            {
                if (_licenceProducts.ContainsKey(licenceGroup))
                {
                    if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                    {
                        var stoneType = _licenceProducts[licenceGroup][licenseName, normType].StoneTypeDIN_EN;
                        // GetF_StValue repeats the group and product lookup just done before it
                        // reads FStDinEN.
                        var f_b = GetF_StValue(licenceGroup, licenseName, normType, stoneStrId);

                        if (stoneType == 0)
                        {
                            return 0.02 * f_b;
                        }
                        else if (stoneType == 1)
                        {
                            return 0.026 * f_b;
                        }
                        else if (stoneType == 2)
                        {
                            return 0.032 * f_b;
                        }
                        else if (stoneType == 3)
                        {
                            return 0.0656 * (1.0 / (0.7 + Math.Sqrt(f_b / 25.0))) * f_b;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// ShearReduce is returned only for normType 2; every other case, found or not, gives
        /// ShearReduceType.none.
        /// </summary>
        public static ShearReduceType Get_ShearReduceType(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    if (normType == 2)
                    {
                        return _licenceProducts[licenceGroup][licenseName, normType].ShearReduce;
                    }
                }
            }

            return ShearReduceType.none;
        }
        /// <summary>
        /// Same rule as Get_ShearReduceType: only normType 2 reads ReduceFactorsDinEN at
        /// stoneStrId, and every other case returns 0.0.
        /// </summary>
        public static double Get_ReduceFactor(string licenceGroup, string licenseName, int normType, int stoneStrId)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    if (normType == 2)
                    {
                        return _licenceProducts[licenceGroup][licenseName, normType].ReduceFactorsDinEN[stoneStrId];
                    }
                }
            }

            return 0.0;
        }

        /// <summary>
        /// Unlike the two methods above, BrickType is returned for any norm type as long as the
        /// product is found.
        /// </summary>
        public static Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 Get_BrickType(string licenceGroup, string licenseName, int normType)
        {
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                if (_licenceProducts[licenceGroup][licenseName, normType] != null)
                {
                    return _licenceProducts[licenceGroup][licenseName, normType].BrickType;
                }
            }

            return Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
        }

        /// <summary>
        /// Keyed by folder name. Each UpdateLicenceProducts call assigns a new instance, which all
        /// queries then read.
        /// </summary>
        private static Dictionary<string, LicencedMasonryCollection> _licenceProducts;
    }
}
