/*
 * Builds fixed lookup tables once, in the static constructor, before any static member is first
 * used. stoneComb nests three levels: material, then stone type, then the mortar types listed for
 * that pair. The other static lists group StoneType2 values. All lists are public and mutable, so
 * anything that changes them changes what every other reader sees.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
  public class Masonry_DefinitionsDIN_EN
  {
    /// <summary>
    /// Pairs one material with its per-stone mortar entries. The parameterless and one-argument
    /// constructors leave mortarComb as a new empty list rather than null.
    /// </summary>
    public class AllowedStoneTypes
    {
      public MaterialType mat;
      public List<AllowedMortarType> mortarComb = new List<AllowedMortarType>();

      public AllowedStoneTypes() { }

      public AllowedStoneTypes(MaterialType mat)
      {
        this.mat = mat;
      }

      /// <summary>
      /// Stores the caller's list reference itself, so later edits to that list appear here. A null
      /// argument is stored as null.
      /// </summary>
      public AllowedStoneTypes(MaterialType mat, List<AllowedMortarType> mortarComb)
      {
        this.mat = mat;
        this.mortarComb = mortarComb;
      }
    }

    /// <summary>
    /// Lists the mortar types accepted for one stone type within a material entry. The
    /// parameterless constructor leaves stone at none and mortarList empty.
    /// </summary>
    public class AllowedMortarType
    {
      public StoneType stone;
      public List<MortarType> mortarList = new List<MortarType>();

      public AllowedMortarType() { }

      public AllowedMortarType(StoneType stone, List<MortarType> mortarList)
      {
        this.stone = stone;
        this.mortarList = mortarList;
      }
    }

    /// <summary>
    /// none is the zero value, so a parameterless AllowedStoneTypes reports mat == none.
    /// </summary>
    public enum MaterialType
    {
      none,
      Mauerziegel,
      Kalksandsteine,
      Leichtbetonsteine,
      Betonsteine,
      Porenbetonsteine
    }

    public enum StoneType
    {
      none,
      Vollstein,
      Lochstein,
      Blockstein,
      Hohlblockstein
    }

    public enum MortarType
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

    /// <summary>
    /// This enum has no link in code to StoneType or MaterialType. Membership comes only from which
    /// of the static lists below a value was added to.
    /// </summary>
    public enum StoneType2
    {
      none,
      KS_XL,
      KS_XL_N,
      KS_XL_E,
      KS_P,
      KS_L_P,
      HLzA,
      HLzB,
      HLzW,
      MZ_T1,
      MZ_T2,
      MZ_T3,
      MZ_T4,
      V,
      Vbl,
      Vbl_S,
      Vbl_SW,
      Vn,
      Vbn,
      Vm,
      Vmb,
      Hbl,
      Hbn
    }

    /// <summary>
    /// Entries are added in the order Kalksandsteine, Leichtbetonsteine, Betonsteine,
    /// Porenbetonsteine, Mauerziegel, which differs from the enum order. A lookup must match on
    /// mat, not on list index. Index 0 is Kalksandsteine although that enum value is 2. No entry is
    /// added for none.
    /// </summary>
    public static List<AllowedStoneTypes> stoneComb = new List<AllowedStoneTypes>();
    public static List<StoneType2> ZiegelLochsteinList = new List<StoneType2>();
    public static List<StoneType2> KsDm = new List<StoneType2>();
    public static List<StoneType2> KsDmLoch = new List<StoneType2>();
    public static List<StoneType2> KsDmPlan = new List<StoneType2>();
    public static List<StoneType2> BetonVollNm = new List<StoneType2>();
    public static List<StoneType2> BetonHohlNm = new List<StoneType2>();
    public static List<StoneType2> LeichtBetonHohlNm = new List<StoneType2>();

    static Masonry_DefinitionsDIN_EN()
    {
      // Every stone type for this material accepts all seven non-none mortar values, DM included.
      stoneComb.Add(new AllowedStoneTypes(MaterialType.Kalksandsteine, new List<AllowedMortarType>(){
        new AllowedMortarType(StoneType.Vollstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36, MortarType.DM }),
        new AllowedMortarType(StoneType.Lochstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36, MortarType.DM }),
        new AllowedMortarType(StoneType.Blockstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36, MortarType.DM }),
        new AllowedMortarType(StoneType.Hohlblockstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36, MortarType.DM })
      }));
      // This entry has no Blockstein item, so a search for Leichtbetonsteine with Blockstein finds
      // no mortar list at all. Hohlblockstein here drops LM21 and LM36.
      stoneComb.Add(new AllowedStoneTypes(MaterialType.Leichtbetonsteine, new List<AllowedMortarType>(){
        new AllowedMortarType(StoneType.Vollstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36 }),
        new AllowedMortarType(StoneType.Lochstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36 }),
        new AllowedMortarType(StoneType.Hohlblockstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa })
      }));
      // This entry has the same mortar sets as Leichtbetonsteine: no Blockstein item, and no LM
      // mortars for Hohlblockstein.
      stoneComb.Add(new AllowedStoneTypes(MaterialType.Betonsteine, new List<AllowedMortarType>(){
        new AllowedMortarType(StoneType.Vollstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36 }),
        new AllowedMortarType(StoneType.Lochstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36 }),
        new AllowedMortarType(StoneType.Hohlblockstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa })
      }));
      // The only combination for this material is Vollstein with DM.
      stoneComb.Add(new AllowedStoneTypes(MaterialType.Porenbetonsteine, new List<AllowedMortarType>(){
        new AllowedMortarType(StoneType.Vollstein, new List<MortarType>(){ MortarType.DM })
      }));
      // None of this material's stone types lists DM. Blockstein and Hohlblockstein accept only
      // LM21 and LM36.
      stoneComb.Add(new AllowedStoneTypes(MaterialType.Mauerziegel, new List<AllowedMortarType>(){
        new AllowedMortarType(StoneType.Vollstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36 }),
        new AllowedMortarType(StoneType.Lochstein, new List<MortarType>(){ MortarType.II, MortarType.IIa, MortarType.III, MortarType.IIIa, MortarType.LM21, MortarType.LM36 }),
        new AllowedMortarType(StoneType.Blockstein, new List<MortarType>(){ MortarType.LM21, MortarType.LM36 }),
        new AllowedMortarType(StoneType.Hohlblockstein, new List<MortarType>(){ MortarType.LM21, MortarType.LM36})
      }));

      ZiegelLochsteinList.Add(StoneType2.HLzA);
      ZiegelLochsteinList.Add(StoneType2.HLzB);
      ZiegelLochsteinList.Add(StoneType2.HLzW);
      ZiegelLochsteinList.Add(StoneType2.MZ_T1);
      ZiegelLochsteinList.Add(StoneType2.MZ_T2);
      ZiegelLochsteinList.Add(StoneType2.MZ_T3);
      ZiegelLochsteinList.Add(StoneType2.MZ_T4);

      // Kalksandsteine KS DM
      KsDm.Add(StoneType2.KS_P);

      // KS_P and KS_L_P also go into KsDmPlan below, so one StoneType2 value can belong to more
      // than one list.
      KsDmLoch.Add(StoneType2.KS_L_P);

      KsDmPlan.Add(StoneType2.KS_XL);
      KsDmPlan.Add(StoneType2.KS_XL_N);
      KsDmPlan.Add(StoneType2.KS_XL_E);
      KsDmPlan.Add(StoneType2.KS_P);
      KsDmPlan.Add(StoneType2.KS_L_P);

      // Beton Vollstein
      BetonVollNm.Add(StoneType2.V);
      BetonVollNm.Add(StoneType2.Vbl);
      BetonVollNm.Add(StoneType2.Vbl_S);
      BetonVollNm.Add(StoneType2.Vbl_SW);
      BetonVollNm.Add(StoneType2.Vn);
      BetonVollNm.Add(StoneType2.Vbn);
      BetonVollNm.Add(StoneType2.Vm);
      BetonVollNm.Add(StoneType2.Vmb);

      // Beton Hohlstein Nm
      BetonHohlNm.Add(StoneType2.Hbn);

      // Leichtbeton Hohlstein Nm
      LeichtBetonHohlNm.Add(StoneType2.Hbl);
    }
  }
}
