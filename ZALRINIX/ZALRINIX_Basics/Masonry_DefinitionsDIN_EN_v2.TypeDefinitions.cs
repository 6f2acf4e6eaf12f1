/*
 * Declares the enumerations and a three-level nested structure that records which combinations of
 * material, stone type, second stone type, integer values, bulk densities and mortar types belong
 * together. An AllowedMaterialTypes_v2 holds one MaterialType_v2 and a list of
 * AllowedStoneType_v2. Each AllowedStoneType_v2 holds one StoneType_v2 and a list of
 * AllowedStoneType2_v2. Each AllowedStoneType2_v2 carries one StoneType2_v2 plus sfkList,
 * bulkDensList and mortarList.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
    public partial class Masonry_DefinitionsDIN_EN_v2
    {
        #region Type Definitions

        /// <summary>
        /// Every enum here starts with none, which gets the underlying value 0, so none is what an
        /// unassigned field of that type holds, for example mat in a new AllowedMaterialTypes_v2().
        /// </summary>
        public enum MaterialType_v2
        {
            none,
            Mauerziegel,
            Kalksandsteine,
            Leichtbetonsteine,
            Betonsteine,
            Porenbetonsteine
        }

        public enum StoneType_v2
        {
            none,
            Vollsteine,
            LochHohlblocksteine,
            VollBlocksteine,
            Hohlbloecke,
            Plansteine,
            Planelemente,
            Vollbloecke,
            Vormauersteine,
            Vormauerbloecke,
            Vollziegel,
            Hochlochziegel,
            Leichtlanglochziegel,
            Mauertafelziegel
        }


        public enum StoneType2_v2
        {
            none,
            KS_KS_R,
            KS_L_KS_L_R,
            KS_P_KS_R_P,
            KS_L_P_KS_L_R_P,
            KS_XL,
            KS_XL_E_KS_XL_N,
            PP,
            PPE,
            Mz,
            HLzA,
            HLzB,
            HLzW,
            LLz,
            T1,
            T2,
            T3,
            T4,
            Hbl,
            V,
            VBl,
            VBl_S,
            VBL_SW,
            Hbn,
            Vn,
            VBn,
            Vm,
            Vmb
        }

        public enum MortarType_v2
        {
            none,
            II,
            IIa,
            III,
            IIIa,
            LM21,
            LM36,
            DM
        }

        public enum StoneForm_v2
        {
            none,
            Hohlblock,
            Hochloch,
            Vollstein,
            Porenbetonplanstein
        }

        #endregion
        public class AllowedMaterialTypes_v2
        {
            public MaterialType_v2 mat;
            public List<AllowedStoneType_v2> stoneComb = new List<AllowedStoneType_v2>();
            public AllowedMaterialTypes_v2() { }
            /// <summary>
            /// Stores the passed list reference itself, so later changes to the caller's list show
            /// up here; passing null replaces the default empty list with null.
            /// </summary>
            public AllowedMaterialTypes_v2(MaterialType_v2 mat, List<AllowedStoneType_v2> stoneComb) 
            { 
                this.mat = mat; this.stoneComb = stoneComb; 
            }
        }

        public class AllowedStoneType_v2
        {
            public StoneType_v2 stone;

            public List<AllowedStoneType2_v2> stone2Comb = new List<AllowedStoneType2_v2>();
            
            public AllowedStoneType_v2() { }
            public AllowedStoneType_v2(StoneType_v2 stone, List<AllowedStoneType2_v2> stone2Comb)
            {
                this.stone = stone; this.stone2Comb = stone2Comb;
            }
        }

        public class AllowedStoneType2_v2
        {
            public StoneType2_v2 stone2;

            public List<int> sfkList = new List<int>();
            /// <summary>
            /// These are lists of lists, so each outer entry can hold several densities or mortar
            /// types, while sfkList holds a single int per entry. Nothing here ties the outer
            /// lengths of the three lists together.
            /// </summary>
            public List<List<double>> bulkDensList = new List<List<double>>();
            public List<List<MortarType_v2>> mortarList = new List<List<MortarType_v2>>();

            public AllowedStoneType2_v2() { }
            public AllowedStoneType2_v2(StoneType2_v2 stone2, List<int> sfkList,List<List<double>> bulkDensList, List<List<MortarType_v2>> mortarList)
            {
                this.stone2 = stone2; this.sfkList = sfkList; this.bulkDensList = bulkDensList;
                this.mortarList = mortarList; 
            }
        }

}

}
