/*
 * Holds a static table of the allowed masonry unit combinations: material type, then unit type,
 * then unit subtype, each subtype carrying its strength classes, a density list per strength and a
 * mortar list per strength. The leaf lists are built once and reused across matComb. For any
 * subtype, the density and mortar lists are looked up by the position of the chosen strength in
 * its strength list. Their outer lists therefore hold exactly as many slots as that strength list:
 * twelve for sfkAlle and four for sfkPorenbeton. For example, strength 20 in sfkAlle is index 6,
 * so a hollow clay unit at 20 gets dichteZiegel[6] and moertelLochsteine[6].
 */
using System.Collections.Generic;
using OpenTK;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class Masonry_DefinitionsDIN_EN_v2
    {
       
        #region Material gruppen

        // Lists that several entries of matComb share. Static fields start in the order of the
        // text, so these stand above matComb. The strength classes follow the SFKIndex order of
        // the edit control; each entry has one density list and one mortar list per strength,
        // which the control picks by the strength's index. The mortars are those for which
        // DIN_EN_1996_1_1_NA_DE_Tables_v2.GetFkValue gives a value at that strength.
        static List<int> sfkAlle = new List<int>() { 2, 4, 6, 8, 10, 12, 16, 20, 28, 36, 48, 60 };
        /// <summary>
        /// Strength classes for aerated concrete units, 2 to 8. With only four entries,
        /// dichtePorenbeton and moertelPorenbeton need four slots each; strength 8 maps to index 3.
        /// </summary>
        static List<int> sfkPorenbeton = new List<int>() { 2, 4, 6, 8 };

        // Density classes of GetBulkDens in the range of each brick type's product standard
        static List<double> rohdichteZiegel = new List<double>() { 0.55, 0.60, 0.65, 0.70, 0.75, 0.80, 0.90, 1.00, 1.20, 1.40, 1.60, 1.80, 2.00, 2.20, 2.40 };
        /// <summary>
        /// Calcium silicate density classes: six values from 1.20 to 2.20, in ascending order.
        /// </summary>
        static List<double> rohdichteKs = new List<double>() { 1.20, 1.40, 1.60, 1.80, 2.00, 2.20 };
        /// <summary>
        /// Lightweight concrete density classes: fifteen values from 0.45 to 2.00, in ascending
        /// order.
        /// </summary>
        static List<double> rohdichteLeichtbeton = new List<double>() { 0.45, 0.50, 0.55, 0.60, 0.65, 0.70, 0.75, 0.80, 0.90, 1.00, 1.20, 1.40, 1.60, 1.80, 2.00 };
        /// <summary>
        /// Normal concrete density classes: six values from 1.40 to 2.40. This list starts higher
        /// than the lightweight concrete one.
        /// </summary>
        static List<double> rohdichteBeton = new List<double>() { 1.40, 1.60, 1.80, 2.00, 2.20, 2.40 };
        /// <summary>
        /// Aerated concrete density classes: twelve values from 0.35 to 1.00, in ascending order.
        /// </summary>
        static List<double> rohdichtePorenbeton = new List<double>() { 0.35, 0.40, 0.45, 0.50, 0.55, 0.60, 0.65, 0.70, 0.75, 0.80, 0.90, 1.00 };

        /// <summary>
        /// One slot per strength in sfkAlle, twelve in all, and every slot is the same
        /// rohdichteZiegel object. So every density class is offered at every strength. Changing
        /// rohdichteZiegel changes all twelve slots at once, so narrowing the densities for one
        /// strength needs a separate list placed in that slot.
        /// </summary>
        static List<List<double>> dichteZiegel = new List<List<double>>() { rohdichteZiegel, rohdichteZiegel, rohdichteZiegel, rohdichteZiegel, rohdichteZiegel, rohdichteZiegel, rohdichteZiegel, rohdichteZiegel, rohdichteZiegel, rohdichteZiegel, rohdichteZiegel, rohdichteZiegel };
        /// <summary>
        /// Twelve slots, each the same rohdichteKs object, so the six calcium silicate densities
        /// apply at every strength from 2 to 60.
        /// </summary>
        static List<List<double>> dichteKs = new List<List<double>>() { rohdichteKs, rohdichteKs, rohdichteKs, rohdichteKs, rohdichteKs, rohdichteKs, rohdichteKs, rohdichteKs, rohdichteKs, rohdichteKs, rohdichteKs, rohdichteKs };
        /// <summary>
        /// Twelve slots, each the same rohdichteLeichtbeton object. The V, VBl, VBl S, VBl SW and
        /// Hbl entries use it.
        /// </summary>
        static List<List<double>> dichteLeichtbeton = new List<List<double>>() { rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton, rohdichteLeichtbeton };
        /// <summary>
        /// Twelve slots, each the same rohdichteBeton object, shared by all five normal concrete
        /// unit types.
        /// </summary>
        static List<List<double>> dichteBeton = new List<List<double>>() { rohdichteBeton, rohdichteBeton, rohdichteBeton, rohdichteBeton, rohdichteBeton, rohdichteBeton, rohdichteBeton, rohdichteBeton, rohdichteBeton, rohdichteBeton, rohdichteBeton, rohdichteBeton };
        /// <summary>
        /// Only four slots, matching sfkPorenbeton rather than sfkAlle. Pairing this list with
        /// sfkAlle would leave strengths 10 to 60 without a density slot.
        /// </summary>
        static List<List<double>> dichtePorenbeton = new List<List<double>>() { rohdichtePorenbeton, rohdichtePorenbeton, rohdichtePorenbeton, rohdichtePorenbeton };

        /// <summary>
        /// Light mortars LM21 and LM36 only. In moertelLochsteine this is slot 0, so strength 2 for
        /// hollow units allows no normal mortar. In moertelVblS it is slot 11, so strength 60
        /// allows light mortar only.
        /// </summary>
        static List<MortarType_v2> lm = new List<MortarType_v2>() { MortarType_v2.LM21, MortarType_v2.LM36 };
        /// <summary>
        /// Normal mortar groups II to IIIa without light mortar. The strength 36, 48 and 60 slots
        /// of the hollow and solid unit tables use it.
        /// </summary>
        static List<MortarType_v2> nm = new List<MortarType_v2>() { MortarType_v2.II, MortarType_v2.IIa, MortarType_v2.III, MortarType_v2.IIIa };
        /// <summary>
        /// Union of nm and lm. It is the list most slots use, covering every strength from 2 to 28
        /// for solid units and all twelve strengths for concrete units.
        /// </summary>
        static List<MortarType_v2> nmLm = new List<MortarType_v2>() { MortarType_v2.II, MortarType_v2.IIa, MortarType_v2.III, MortarType_v2.IIIa, MortarType_v2.LM21, MortarType_v2.LM36 };
        /// <summary>
        /// Same as nmLm but without group II. moertelVblS uses it for strengths 8 to 48, so VBl S
        /// at strength 12 (index 5) allows IIa, III, IIIa, LM21 and LM36.
        /// </summary>
        static List<MortarType_v2> nmAbIIaLm = new List<MortarType_v2>() { MortarType_v2.IIa, MortarType_v2.III, MortarType_v2.IIIa, MortarType_v2.LM21, MortarType_v2.LM36 };
        /// <summary>
        /// Light mortars plus DM, used by the KS plan units for strengths 2 to 28 (indices 0 to 8).
        /// </summary>
        static List<MortarType_v2> lmDm = new List<MortarType_v2>() { MortarType_v2.LM21, MortarType_v2.LM36, MortarType_v2.DM };
        /// <summary>
        /// DM alone. It covers the KS plan strengths 36 to 60 and every aerated concrete slot.
        /// </summary>
        static List<MortarType_v2> dm = new List<MortarType_v2>() { MortarType_v2.DM };

        // HLzA, HLzB, HLzW, T1 to T4, LLz and KS L: normal mortar from strength 4, light mortar up to 28
        static List<List<MortarType_v2>> moertelLochsteine = new List<List<MortarType_v2>>() { lm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nm, nm, nm };
        // Mz and KS: normal mortar from strength 2, light mortar up to 28
        static List<List<MortarType_v2>> moertelVollsteine = new List<List<MortarType_v2>>() { nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nm, nm, nm };
        // KS plan units and elements: light mortar up to 28, thin-bed mortar for all strengths
        static List<List<MortarType_v2>> moertelKsPlan = new List<List<MortarType_v2>>() { lmDm, lmDm, lmDm, lmDm, lmDm, lmDm, lmDm, lmDm, lmDm, dm, dm, dm };
        // Lightweight and normal concrete units: normal and light mortar for all strengths
        static List<List<MortarType_v2>> moertelBeton = new List<List<MortarType_v2>>() { nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm, nmLm };
        // VBl S and VBl SW: mortar II up to strength 6, no normal mortar at 60
        static List<List<MortarType_v2>> moertelVblS = new List<List<MortarType_v2>>() { nmLm, nmLm, nmLm, nmAbIIaLm, nmAbIIaLm, nmAbIIaLm, nmAbIIaLm, nmAbIIaLm, nmAbIIaLm, nmAbIIaLm, nmAbIIaLm, lm };
        /// <summary>
        /// Four slots, each the same dm list, matching the four entries of sfkPorenbeton. Aerated
        /// concrete plan units and elements therefore offer only DM at every strength. The PP and
        /// PPE entries in matComb use this list together with sfkPorenbeton and dichtePorenbeton.
        /// </summary>
        static List<List<MortarType_v2>> moertelPorenbeton = new List<List<MortarType_v2>>() { dm, dm, dm, dm };

        /// <summary> <para>Erlaubte Steinmaterial Kombinationen</para>  
        /// </summary>
        public static List<AllowedMaterialTypes_v2> matComb = new List<AllowedMaterialTypes_v2>()
        {
            new AllowedMaterialTypes_v2(MaterialType_v2.Mauerziegel, new List<AllowedStoneType_v2>()
            {
                new AllowedStoneType_v2(StoneType_v2.Hochlochziegel, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.HLzA, sfkAlle, dichteZiegel, moertelLochsteine),
                    new AllowedStoneType2_v2(StoneType2_v2.HLzB, sfkAlle, dichteZiegel, moertelLochsteine),
                    new AllowedStoneType2_v2(StoneType2_v2.HLzW, sfkAlle, dichteZiegel, moertelLochsteine)
                }),
                new AllowedStoneType_v2(StoneType_v2.Mauertafelziegel, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.T1, sfkAlle, dichteZiegel, moertelLochsteine),
                    new AllowedStoneType2_v2(StoneType2_v2.T2, sfkAlle, dichteZiegel, moertelLochsteine),
                    new AllowedStoneType2_v2(StoneType2_v2.T3, sfkAlle, dichteZiegel, moertelLochsteine),
                    new AllowedStoneType2_v2(StoneType2_v2.T4, sfkAlle, dichteZiegel, moertelLochsteine)
                }),
                new AllowedStoneType_v2(StoneType_v2.Leichtlanglochziegel, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.LLz, sfkAlle, dichteZiegel, moertelLochsteine)
                }),
                new AllowedStoneType_v2(StoneType_v2.Vollziegel, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.Mz, sfkAlle, dichteZiegel, moertelVollsteine)
                })
            }),
            new AllowedMaterialTypes_v2(MaterialType_v2.Kalksandsteine, new List<AllowedStoneType_v2>()
            {
                new AllowedStoneType_v2(StoneType_v2.Vollsteine, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.KS_KS_R, sfkAlle, dichteKs, moertelVollsteine)
                }),
                new AllowedStoneType_v2(StoneType_v2.VollBlocksteine, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.KS_KS_R, sfkAlle, dichteKs, moertelVollsteine)
                }),
                new AllowedStoneType_v2(StoneType_v2.LochHohlblocksteine, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.KS_L_KS_L_R, sfkAlle, dichteKs, moertelLochsteine)
                }),
                new AllowedStoneType_v2(StoneType_v2.Plansteine, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.KS_P_KS_R_P, sfkAlle, dichteKs, moertelKsPlan),
                    new AllowedStoneType2_v2(StoneType2_v2.KS_L_P_KS_L_R_P, sfkAlle, dichteKs, moertelKsPlan)
                }),
                new AllowedStoneType_v2(StoneType_v2.Planelemente, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.KS_XL, sfkAlle, dichteKs, moertelKsPlan),
                    new AllowedStoneType2_v2(StoneType2_v2.KS_XL_E_KS_XL_N, sfkAlle, dichteKs, moertelKsPlan)
                })
            }),
            new AllowedMaterialTypes_v2(MaterialType_v2.Leichtbetonsteine, new List<AllowedStoneType_v2>()
            {
                new AllowedStoneType_v2(StoneType_v2.Vollsteine, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.V, sfkAlle, dichteLeichtbeton, moertelBeton)
                }),
                new AllowedStoneType_v2(StoneType_v2.Vollbloecke, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.VBl, sfkAlle, dichteLeichtbeton, moertelBeton),
                    new AllowedStoneType2_v2(StoneType2_v2.VBl_S, sfkAlle, dichteLeichtbeton, moertelVblS),
                    new AllowedStoneType2_v2(StoneType2_v2.VBL_SW, sfkAlle, dichteLeichtbeton, moertelVblS)
                }),
                new AllowedStoneType_v2(StoneType_v2.Hohlbloecke, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.Hbl, sfkAlle, dichteLeichtbeton, moertelBeton)
                })
            }),
            new AllowedMaterialTypes_v2(MaterialType_v2.Betonsteine, new List<AllowedStoneType_v2>()
            {
                new AllowedStoneType_v2(StoneType_v2.Vollsteine, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.Vn, sfkAlle, dichteBeton, moertelBeton)
                }),
                new AllowedStoneType_v2(StoneType_v2.Vollbloecke, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.VBn, sfkAlle, dichteBeton, moertelBeton)
                }),
                new AllowedStoneType_v2(StoneType_v2.Hohlbloecke, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.Hbn, sfkAlle, dichteBeton, moertelBeton)
                }),
                new AllowedStoneType_v2(StoneType_v2.Vormauersteine, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.Vm, sfkAlle, dichteBeton, moertelBeton)
                }),
                new AllowedStoneType_v2(StoneType_v2.Vormauerbloecke, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.Vmb, sfkAlle, dichteBeton, moertelBeton)
                })
            }),
            new AllowedMaterialTypes_v2(MaterialType_v2.Porenbetonsteine, new List<AllowedStoneType_v2>()
            {
                new AllowedStoneType_v2(StoneType_v2.Plansteine, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.PP, sfkPorenbeton, dichtePorenbeton, moertelPorenbeton)
                }),
                new AllowedStoneType_v2(StoneType_v2.Planelemente, new List<AllowedStoneType2_v2>()
                {
                    new AllowedStoneType2_v2(StoneType2_v2.PPE, sfkPorenbeton, dichtePorenbeton, moertelPorenbeton)
                })
            })
        };
    }
    #endregion
}
