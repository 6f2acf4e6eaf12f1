/*
 * Provides display values for the building tree, the material types, dialogs and edit controls for
 * this norm, and load-case names, and it imports stored analysis results from disk.
 * GiveBuildingVal matches a tree-entry description against resource strings and hands any
 * unmatched entry to the base class. StartImport runs importThread on a worker thread while it
 * repaints a wait form. The worker reads the mesh files, copies the per-load-case binaries into
 * Globals.calcPath, builds the evidence object on the building and runs its read, combination and
 * dimensioning steps in a fixed sequence. The worker reports back through importOk and the
 * calculation flags, and a failed import resets the calculation state.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ZALRINIX.DataHelpers;
using ZALRINIX.Tools;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM :  DIN_EN_1998_NA_DE_basics
    {

        /// <summary>
        /// The evidence descriptions, rebuilt at the end of each successful import. There is a
        /// simple-evidence entry when simpleEvidenceCompleted is set, a main entry when
        /// computational evidence is done, and a wind entry when wind is also active.
        /// </summary>
        private List<string> _evidDescr; 
        /// <summary>
        /// Set true by importThread once the imported results are wired to the building, and
        /// exposed through ComputationalEvidenceDone.
        /// </summary>
        private bool _computationalEvidenceDone = false;   


        /// <summary>
        /// Compares descr against the localized entry strings one after another, and the first
        /// match decides the result. The return type is object because entries yield numbers,
        /// strings or null. The first line casts b to the EasyFEM building type, so any other
        /// Building subtype throws InvalidCastException before a single entry is checked.
        /// </summary>
        override public object GiveBuildingVal(string descr, Building b)
        {
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bld = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b;

            if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten)
            {
                // A UseType of 0 becomes null, so the tree shows no value instead of a zero.
                if (bld.UseType == 0) return null;
                else return bld.UseType;
            }
            else if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_SapR)
            {
                // The spectrum type chooses the parameter set, and the three entries below follow
                // the same pattern. Type0 shows the general fields, Type1 shows the fields
                // suffixed 4149, Type2 always shows the free-spectrum text whether or not
                // earthquake is activated, and any other type gives an empty string.
                if (bld.SpectrumType == SpectType.Type0)
                {
                    // The format specifier f3 gives three decimals with the current culture's
                    // separator; for example, a Sapr of 0.4 is shown as 0.400.
                    if (EqActivated) return String.Format("{0:f3}", bld.Sapr);
                    else return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
                }
                else if (bld.SpectrumType == SpectType.Type1)
                {
                    // For example, an EQZone of 2 gives the text "DIN 4149 Zone 2".
                    if (EqActivated) return String.Format("DIN 4149 Zone {0}", bld.EQZone);
                    else return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
                }
                else if (bld.SpectrumType == SpectType.Type2)
                {
                    return Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
                }
                else return "";
            }
            else if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp)
            {
                if (bld.SpectrumType == SpectType.Type0)
                {
                    if (EqActivated) return bld.UgData;
                    else return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
                }
                else if (bld.SpectrumType == SpectType.Type1)
                {
                    // The placeholders are swapped, so the subsoil class comes first. For example,
                    // bedrock "A" and subsoil "B" give "B-A".
                    if (EqActivated) return String.Format("{1}-{0}",
                        bld.BedrockClass4149, bld.SubSoilClass4149);
                    else return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
                }
                else if (bld.SpectrumType == SpectType.Type2)
                {
                    return Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
                }
                else return "";
            }
            else if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_viskoseDaempfung)
            {
                if (bld.SpectrumType == SpectType.Type0)
                {
                    // The format specifier p1 multiplies by 100 and adds a percent sign. For
                    // example, a damping of 0.05 is shown as 5.0 percent.
                    if (EqActivated) return String.Format("{0:p1}", bld.ViscousDamping);
                    else return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
                }
                else if (bld.SpectrumType == SpectType.Type1)
                {
                    if (EqActivated) return String.Format("{0:p1}", bld.ViscousDamping4149);
                    else return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
                }
                else if (bld.SpectrumType == SpectType.Type2)
                {	
                    return Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
                }
                else return "";
            }
            else if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwert)
            {
                if (bld.SpectrumType == SpectType.Type0)
                {
                    if (EqActivated) return String.Format("{0}", bld.Factor_q_x, bld.Factor_q_y);
                    else return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
                }
                else if (bld.SpectrumType == SpectType.Type1)
                {
                    if (EqActivated) return String.Format("{0}", bld.Factor_q_x4149,bld.Factor_q_y4149);
                    else return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
                }
                else if (bld.SpectrumType == SpectType.Type2)
                {
                    return Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
                }
                else return "";
            }
            else if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_Windlasten)
            {
                // Wind counts as active if any floor has a nonzero positive force in X or Y.
                // Negative forces count only when UseNegativeWindLoads is set, because && binds
                // tighter than ||.
                bool wind = false;
                foreach (Floor f in (b.floors))
                {
                    wind |= ((f.WindForceX != 0) || (f.WindForceY != 0)) || 
                        b.UseNegativeWindLoads && ((f.WindForceXNeg != 0) || (f.WindForceYNeg != 0));
                }
                // Reading this entry has a side effect: it updates the windActivated field from
                // the current floor loads.
                windActivated = wind;
                if (wind)
                    return Text_DIN_EN_1998_common.BuildingTreeValue_Windlasten_aktiviert;
                else
                    return Text_DIN_EN_1998_common.BuildingTreeValue_Windlasten_deaktiviert;
            }
            
            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_Elementlaenge)
            {
                return ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).maxWallLength;
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuWandKopplung)
            {

                // A temporary options form translates the stored index into the combo box's own
                // display text, so the tree uses the same wording as the dialog. The form is
                // disposed as soon as the text has been read. The four coupling entries below use
                // the same pattern, each with its own combo box and building field.
                MeshFE_options_v2 m_op = new MeshFE_options_v2();
                m_op.comboBoxEditwallCouplingMode.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).wallCouplingModeMasonry;
                string strRet = m_op.comboBoxEditwallCouplingMode.Text;
                m_op.Dispose();
                                
                return strRet;
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuDeckeKopplung)
            {
                MeshFE_options_v2 m_op = new MeshFE_options_v2();
                m_op.comboBoxEditslabCouplingMode.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).slabCouplingModeMasonry;
                string strRet = m_op.comboBoxEditslabCouplingMode.Text;
                m_op.Dispose();
                return strRet;
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuWandKopplung_Concrete)
            {

                MeshFE_options_v2 m_op = new MeshFE_options_v2();
                m_op.comboBoxEditwallCouplingModeConcrete.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).wallCouplingModeConcrete;
                string strRet = m_op.comboBoxEditwallCouplingModeConcrete.Text;
                m_op.Dispose();
                return strRet;
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuDeckeKopplung_Concrete)
            {
                MeshFE_options_v2 m_op = new MeshFE_options_v2();
                m_op.comboBoxEditslabCouplingModeConcrete.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).slabCouplingModeConcrete;
                string strRet = m_op.comboBoxEditslabCouplingModeConcrete.Text;
                m_op.Dispose();
                return strRet;
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuWandKopplung_MasonryConcrete)
            {

                MeshFE_options_v2 m_op = new MeshFE_options_v2();
                m_op.comboBoxEditwallCouplingModeMasonryConcrete.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).wallCouplingModeMasonryConcrete;
                string strRet = m_op.comboBoxEditwallCouplingModeMasonryConcrete.Text;
                m_op.Dispose();
                return strRet;
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_ZufaelligeTorsionseffekte)
            {
                // Random torsion is shown with on/off wording, while the eccentricity entry
                // further down uses yes/no.
                return bool2str(((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).randomTorsion, BoolType.OnOff);
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_AnzahlDerEigenfrequenzen)
            {
                return ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).numberOfEigenmodes; 
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_Ueberlagerungsregel)
            {
                // The combination-rule text comes from the calculation options form's combo box,
                // using the same create, read and dispose pattern as the coupling entries.
                DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm f = new DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm();
                f.comboBoxEditlcCombMode.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).lcCombMode;
                string strRet = f.comboBoxEditlcCombMode.Text;
                f.Dispose();
                return strRet;
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_AnzahlDerKontrollfrequenzen)
            {
                return ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).numberOfControlFreq; 
            }

            else if (descr == Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_ExzentrizitaetenAusVertikallasten)
            {
                return bool2str(((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).excentricityStatic, BoolType.YesNo);
            }

            else return (base.GiveBuildingVal(descr, b));
        }

        /// <summary>
        /// Return a list of usable material types depending on the underlying norm.
        /// User dialogs may only use this material types.
        /// If you extend this class with own materials, please override this function.
        /// </summary>
        /// <returns>
        /// List of material types.
        /// </returns>
        public override List<Type> getUsableMaterialTypes()
        {
            // A new list is built on each call, so callers may modify it without affecting later
            // calls.
            return new List<Type>(new Type[] { typeof(MaterialSupport), typeof(MaterialSlabConcreteDIN_EN_NA_DE), typeof(MaterialRoofConcreteDIN_EN_NA_DE), 
                                               typeof(MaterialCommonMasonryDIN_EN), typeof(MaterialWallConcreteDIN_EN_NA_DE), typeof(MaterialSupportConcreteDIN_EN_NA_DE),
                                               typeof(MaterialWallConcreteArbitrary),typeof(MaterialSlabConcreteArbitrary), typeof(MaterialRoofConcreteArbitrary),
                                               typeof(MaterialDIN_EN_1996_NA_DE_v2), typeof(MaterialJoistArbitrary), typeof(MaterialJoistConcreteDIN_EN_NA_DE),
                                               typeof(MaterialLicencedMasonryDIN_EN), typeof(MaterialSupportRigid), typeof(MaterialSupportConcreteDIN_EN_NA_DERigid)});
        }

        /// <summary>
        /// Maps each of five abstract material base types to this norm's default concrete type. Any
        /// other base type throws an ApplicationException with a localized message.
        /// </summary>
        public override Type getStandardMaterialType(Type baseType)
        {
            if (typeof(MaterialWall) == baseType)
                return typeof(MaterialDIN_EN_1996_NA_DE_v2);
            else if (typeof(MaterialJoist) == baseType)
                return typeof(MaterialJoistConcreteDIN_EN_NA_DE);
            else if (typeof(MaterialSupport) == baseType)
                return typeof(MaterialSupportConcreteDIN_EN_NA_DE);
            else if (typeof(MaterialSlab_intermediate) == baseType)
                return typeof(MaterialSlabConcreteDIN_EN_NA_DE);
            else if (typeof(MaterialSlab_roof) == baseType)
                return typeof(MaterialRoofConcreteDIN_EN_NA_DE);

            else throw new ApplicationException(Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
        }

        /// <summary>
        /// Hides the base Globals and casts the shared settings object to this norm's globals type.
        /// The cast throws if _globalSettings holds a different settings type.
        /// </summary>
        public new DIN_EN_1998_NA_DE_DIN_1996_3D_globals Globals
        {
            get { return (DIN_EN_1998_NA_DE_DIN_1996_3D_globals)_globalSettings; }
        }


        public override Form giveGlobalSettingsDlg()
        {            
            return new DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg(this);         
        }


        /// <summary>
        /// Marks results as present and current. importThread calls it before reading the result
        /// files; if a later step fails, StartImport calls resetCalculationDone, which reverses
        /// both flags.
        /// </summary>
        public void setCalculationDone()
        {
            _newCalculationNeeded = false;
            _resultsAvailable = true;
        }

        /// <summary>
        /// The inverse of setCalculationDone: a new calculation is required and no results are
        /// available.
        /// </summary>
        public void resetCalculationDone()
        {
            _newCalculationNeeded = true;
            _resultsAvailable = false;
        }

        public bool ComputationalEvidenceDone
        {
            get { return _computationalEvidenceDone; }
            set { _computationalEvidenceDone = value; }
        }


     

        private bool _debug = false;
        public bool Debug
        {
            get{ return _debug; }
            set { _debug = value; }
        }

        public override NormWallData_EditControl_Base GiveNormWallDataControl()
        {
            return new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl();
        }

        public override NormSlabData_EditControl_Base GiveNormSlabDataControl()
        {
            return new DIN_EN_1998_NA_DE_DIN_1996_3D_SlabData_EditControl();
        }

        /// <summary>
        /// In single-floor-plan mode only the first floor's walls are checked. Walls made of
        /// MaterialCommonMasonry or MaterialCSM_SE are compared with a minimum length: 74 in EQZone
        /// 1, and 98 in zones 2 and 3. Walls in other zones are not checked. A wall that is too
        /// short is named in s and marked as not supporting. For example, in zone 2 a wall of
        /// length 80 is demoted, while in zone 1 it stays supporting. s is overwritten, not
        /// appended to. The result is false if any wall was demoted, and the closing text depends
        /// on isSE.
        /// </summary>
        protected override bool SingleFPMode_supportingWallCheck(BuildingDIN_EN_1998_NA_DE_base b, ref string s, bool isSE)
        {
            bool retVal = true;
            s = Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Intro;
            foreach (Wall w in b.floors[0].walls)
            {
                if (w.Material is MaterialCommonMasonry || w.Material is MaterialCSM_SE)
                {
                    double len = w.Length;
                    switch (b.EQZone)
                    {
                        case 1:
                            if (len < 74)
                            {
                                s += String.Format(Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                w.IsSupporting = false;
                                retVal = false;
                            }
                            break;
                        case 2:
                            if (len < 98)
                            {
                                s += String.Format(Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                w.IsSupporting = false;
                                retVal = false;
                            }
                            break;
                        case 3:
                            if (len < 98)
                            {
                                s += String.Format(Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                w.IsSupporting = false;
                                retVal = false;
                            }
                            break;
                    }
                }
            }

            if (isSE)
                s += Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Outro_simple_Evid;
            else
                s += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.SupportingWallCheck_SFP_Outro_Wall_as_Support;
       
            return retVal;
        }

        /// <summary>
        /// Applies the same length limits per zone to every floor. The message carries a 1-based
        /// floor number taken from IndexOf, so the first floor is reported as 1. A wall that is too
        /// short is marked as not supporting and the method returns false.
        /// </summary>
        protected bool MultiFPMode_supportingWallCheck(BuildingDIN_EN_1998_NA_DE_base b, ref string s)
        {
            bool retVal = true;
            s = Text_DIN_EN_comp_common.SupportingWallCheck_MFP_Intro;
            foreach (Floor flr in b.floors)
            {
                int flutter = b.floors.IndexOf(flr) + 1;
                foreach (Wall w in flr.walls)
                {
                    if (w.Material is MaterialCommonMasonry || w.Material is MaterialCSM_SE)
                    {
                        double len = w.Length;
                        switch (b.EQZone)
                        {
                            case 1:
                                if (len < 74)
                                {
                                    s += String.Format(Text_DIN_EN_comp_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, flutter);
                                    w.IsSupporting = false;
                                    retVal = false;
                                }
                                break;
                            case 2:
                                if (len < 98)
                                {
                                    s += String.Format(Text_DIN_EN_comp_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, flutter);
                                    w.IsSupporting = false;
                                    retVal = false;
                                }
                                break;
                            case 3:
                                if (len < 98)
                                {
                                    s += String.Format(Text_DIN_EN_comp_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, flutter);
                                    w.IsSupporting = false;
                                    retVal = false;
                                }
                                break;
                        }

                    }
                }
            }

            s += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.SupportingWallCheck_MFP_Outro_Wall_as_Support;

            return retVal;
        }

        
        /// <summary>
        /// For linear cases, the index is shown 1-based: indices 0 to 7 have fixed names, with 2 as
        /// a dash placeholder, and any index of 8 or more is a per-floor load with floor number lc
        /// minus 7, so lc 8 is floor 1. For the modal case, with n eigenmodes, the first n+2
        /// indices form the X block and the rest form the Y block, which is renumbered from 1. The
        /// last two entries of each block are dash placeholders. For example, with n=3, lc 0 to 2
        /// become X modes 1 to 3, lc 3 and 4 become "4" and "5" with dashes, lc 5 to 7 become Y
        /// modes 1 to 3, and lc 8 and 9 become dashed "4" and "5".
        /// </summary>
        public static string GetLoadcaseName(int lc, bool linear, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            string name = "";
            if (linear)
            {
                name = (lc + 1).ToString();
                if (lc == 0)
                    name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_Eigengewicht;
                else if (lc == 1)
                    name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_ZusStLasten;
                else if (lc == 2)
                    name += " --------------------";
                else if (lc == 3)
                    name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_Verkehrslasten2;
                else if (lc == 4)
                    name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_WindX;
                else if (lc == 5)
                    name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_WindY;
                else if (lc == 6)
                    name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_WindX_neg;
                else if (lc == 7)
                    name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_WindY_neg;
                else
					name += String.Format(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_Verkehrslasten1_Stockwerk, lc - 7);
            }
            else
            {
                int start = building.numberOfEigenmodes + 2;
                if (lc < start)
                {
                    if (lc == start - 2)
                        name = (lc + 1).ToString() + " --------------------";
                    else if (lc == start - 1)
                        name = (lc + 1).ToString() + " --------------------";
                    else
                        name = (lc + 1).ToString() + Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_EigenfX;
                }
                else
                {
                    if (lc == building.numberOfEigenmodes * (int)2 + 4 - 2)
                        name = (lc + 1 - start).ToString() + " -------------------";
                    else if (lc == building.numberOfEigenmodes * (int)2 + 4 - 1)
                        name = (lc + 1 - start).ToString() + " -------------------";
                    else
                        name = (lc + 1 - start).ToString() + Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LoadCaseNamePart_EigenfY;
                }
            }
            return name;
        }

        /// <summary>
        /// Uses the same index layout as GetLoadcaseName but the longer texts. Linear names here
        /// carry no number prefix, while modal names still start with their number within the
        /// block.
        /// </summary>
        public static string GetLongLoadcaseName(int lc, bool linear, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            string name = "";
            if (linear)
            {
                if (lc == 0)
					name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_Eigengewicht;
                else if (lc == 1)
					name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_ZusaetzlicheStaendigeLasten;
                else if (lc == 2)
                    name += " --------------------";
                else if (lc == 3)
                    name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_Verkehrslasten2;
                else if (lc == 4)
					name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_WindInXRichtung;
                else if (lc == 5)
					name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_WindInYRichtung;
                else if (lc == 6)
					name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_WindInXRichtung_neg;
                else if (lc == 7)
					name += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_WindInYRichtung_neg;
                else
					name +=  String.Format(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_Verkehrslasten1_Stockwerk, lc - 7);
            }
            else
            {
                int start = building.numberOfEigenmodes + 2;
                if (lc < start)
                {
                    if (lc == start - 2)
                        name = (lc + 1).ToString() + " --------------------";
                    else if (lc == start - 1)
                        name = (lc + 1).ToString() + " --------------------";
                    else
                        name = (lc + 1).ToString() + Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_EigenformX;
                }
                else
                {
                    if (lc == building.numberOfEigenmodes * (int)2 + 4 - 2)
                        name = (lc + 1 - start).ToString() + " -------------------";
                    else if (lc == building.numberOfEigenmodes * (int)2 + 4 - 1)
                        name = (lc + 1 - start).ToString() + " -------------------";
                    else
					    name = (lc + 1 - start).ToString() + Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LongLoadCaseNamePart_EigenformY;
                }

            }
            return name;
        }

        /// <summary>
        /// Always true for this norm, so joists are always offered.
        /// </summary>
        override public bool hasJoist
        {
            get
            {
                return true;
            }
        }


        #region calculation

        /// <summary>
        /// Written only by the worker thread. StartImport reads it after the thread has ended.
        /// </summary>
        private bool importOk = false;
        
        private System.Threading.Thread ImportThread;

		/// <summary>
		/// p must be an object array holding the file name and the building. Any other length ends
		/// the import quietly. Every failure sets importOk to false and returns, and the outer
		/// catch turns any exception into the same result. importOk becomes true only after every
		/// step has succeeded.
		/// </summary>
		private void importThread(Object p)
		{
            try
            {
                importOk = false;
                Object[] t = (Object[])p;
                if (t.Length != 2)
                {
                    importOk = false;
                    return;
                }

                string fileName = (string)t[0];
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bld = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)t[1];
                
                if (bld.SingleFloorPlan == true)
                {
                    SFP_CopyFirstFloor(bld);
                }
                // Strips the extension and keeps the directory, so that each companion file is the
                // base path plus a suffix. For example, "dir\proj.ext" becomes "dir\proj", and the
                // companion files are then "dir\proj.bdpm", "dir\projlc1.bdbin" and so on.
                String selectedFileName = Path.GetDirectoryName(fileName) + @"\" + Path.GetFileNameWithoutExtension(fileName);

                // The prepared mesh and the generated mesh are read by ref straight into the
                // building's pm and gm fields. If either read fails, the import stops before any
                // file is copied.
                if (!PrepareMesh_v2.ReadFromFile(selectedFileName + ".bdpm", ref bld.pm))
                {
                    importOk = false;
                    return;
                }
                if (!GenerateMesh_v2.ReadFromFile(selectedFileName + ".bdgm", ref bld.gm))
                {
                    importOk = false;
                    return;
                }


                // Copies floors.Count plus 8 load-case files, matching the linear layout in
                // GetLoadcaseName: 8 fixed cases plus one per floor. The file numbers are 1-based,
                // and existing files in calcPath are overwritten. For example, 3 floors copy lc1
                // to lc11. A single missing file aborts the import.
                for (int i = 0; i < bld.floors.Count + 8; i++)
                {
                    try
                    {
                        File.Copy(selectedFileName + @"lc" + (i + 1).ToString() + ".bdbin", Globals.calcPath + @"\lc" + (i + 1).ToString() + ".bin", true);
                    }
                    catch (Exception)
                    {
                        importOk = false;
                        return;
                    }


                }


                // Copies one spectrum file per eigenmode. Unlike the load-case files, these are
                // numbered from 0.
                for (int i = 0; i < bld.numberOfEigenmodes; i++)
                {
                    try
                    {
                        File.Copy(selectedFileName + @"spect" + (i).ToString() + ".bdbin", Globals.calcPath + @"\spect" + (i).ToString() + ".bin", true);
                    }
                    catch (Exception)
                    {
                        importOk = false;
                        return;
                    }
                }

                try
                {
                    File.Copy(selectedFileName + @"eigenvalues.bdbin", Globals.calcPath + @"\eigenvalues.bin", true);
                }
                catch (Exception) 
                { 
                    importOk = false;
                    return;
                }

                EasyFEMCalc calcObj = null;

                // SkipStaticSupports chooses the calculator variant. That variant also runs
                // CalcSupportsToSkip once the evidence object has been wired up.
                if (Globals.SkipStaticSupports)
                {
                    calcObj = new EasyFEMCalc_gallebex();
                }
                else
                {
                    calcObj = new EasyFEMCalc();
                }
                calcObj.SetOptions(bld.numberOfEigenmodes, bld.numberOfControlFreq, bld.excentricityStatic, bld.randomTorsion);

                calcObj.pm = bld.pm;
                calcObj.gm = bld.gm;

                // The evidence object is created from the calculator, the calculation path, this
                // norm and the building. The following lines then link the building, the meshes
                // and the evidence object back to one another.
                bld.me = new DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence(calcObj, Globals.calcPath, this, bld, bld.excentricityStatic, null);

                bld.pm.build = bld;
                bld.gm.pm = bld.pm;
                bld.me.b = bld;
                DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me = bld.me;

                if (Globals.SkipStaticSupports)
                {
                    ((EasyFEMCalc_gallebex)calcObj).CalcSupportsToSkip();
                }

                // These flags are set before the results are read. If a read fails, only the
                // calculation flags are reverted, through StartImport.
                setCalculationDone();
                ComputationalEvidenceDone = true;

                // Each wall gets a fresh CalcVals object, which discards values from an earlier
                // run. NormVals is created only if it is missing, so existing wall settings are
                // kept. h_k is then filled with the effective length for the wall's floor.
                base.ResetSupportingWalls(bld);

                foreach (Floor f in bld.floors)
                {

                    foreach (Wall w in f.walls)
                    {                        
                        w.CalcVals = new DIN_EN_EvidenceBase.DINCompSpecifics_Wall_3D_base();
                        if (w.NormVals == null)
                            w.NormVals = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();                        
                        ((DIN_EN_CompSpecifics_Wall)w.CalcVals).h_k = base.calcDIN1053_100_EffectiveLength(bld, f, w);
                    }

                }

                
                // Rebuilds the registry of used masonry types. findMaxValues runs on every floor,
                // but walls are registered only from the first floor when _singleFloorPlan is set,
                // and from all floors otherwise.
                Basics.usedMasonryTypes.Clear();
                
                foreach (Floor f in bld.floors)
                {
                    f.findMaxValues();
                    if ((_singleFloorPlan == false) || (bld.floors.IndexOf(f) == 0))
                    {
                        foreach (Wall w in f.walls)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
                        }
                    }
                }

                // Linear, dynamic and eigenfrequency results are read in this sequence. Any read
                // that returns false aborts the import.
                if (!me.ReadLinear())
                {
                    importOk = false;
                    return;
                }


                if (!me.ReadDynamic())
                {
                    importOk = false;
                    return;
                }

                if (!me.ReadEigenfrequencies())
                {
                    importOk = false;
                    return;
                }

                // The integrated wall results and the support results are saved to calcPath. The
                // seismic chain (SRSS, value check, evidence) then runs, followed by the wind
                // chain and the dimensioning steps, which end with the overall maximum.
                me.SaveWallIntegrateResults(Globals.calcPath);
                me.SaveSupportResults(Globals.calcPath);

                me.CalcSRSS();
                me.CheckForCalcVals();
                me.DoEvidence();
                me.CreateWindComb();
                me.CalcWindComb();
                me.DoWindEvidence();

                me.GetLinearDimensioningResults_optimized();
                me.CalcDimensioningSRSS_optimized();
                me.CalcDimensioning_optimized();
                me.CalcDimensioningWind_optimized();
                me.CalcDimensioningTotalMax();

                FindRelevantLc(bld);
                
                // A capacity of 3 matches the largest possible number of entries added below.
                _evidDescr = new List<string>(3);
                if (this.simpleEvidenceCompleted)
                   _evidDescr.Add(NormDesc.DIN1998_3D_EvDescSE);
                if (this.ComputationalEvidenceDone)
                {
                    _evidDescr.Add(NormDesc.DIN1998_3D_EvDescMain);
                    if (WindActivated)
                        _evidDescr.Add(NormDesc.DIN1998_3D_EvDescWind);
                }

                importOk = true;

            }
            catch (Exception)
            {
                importOk = false;
                return;
            }

		}
        
		/// <summary>
		/// If calcPath is empty, a message box is shown and false is returned without starting a
		/// thread. Otherwise the building is handed to importThread and the caller waits for it to
		/// finish. If importOk is false, the calculation flags are reset. The finally block closes
		/// and disposes the wait form on every path, including the early return and any exception.
		/// </summary>
		public override bool StartImport(Building b, string filename)
		{
            WaitForm wf = new WaitForm(Properties.Text_Common.WaitForm_Text_Ergebnisse_importieren);
			try
			{
                if (Globals.calcPath == "")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcErrorMsg_Pfad_nicht_gesetzt, Properties.Text_Common.ErrMsgHeader_Fehler);
                    return false;
                }

                ImportThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(importThread));
                // The caller's cultures are copied so that the worker formats numbers and loads
                // localized texts the same way as the UI thread.
                ImportThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                ImportThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                Object[] p = new object[2] { filename, b };
                ImportThread.Start(p);

                wf.Show();
				// Only the wait form is repainted while waiting, so no other UI action can touch
				// the building. The caller blocks until the worker finishes, and importOk is read
				// only after the thread has ended.
				while (ImportThread.IsAlive)
				{
                    wf.Refresh();
                    System.Threading.Thread.Sleep(5);
				}
                if (!importOk)
                    resetCalculationDone();
                return importOk;

			}
			catch (Exception)
			{
                return false;
			}
			finally
			{
                wf.Close();
                wf.Dispose();
			}

		}

        /// <summary>
        /// Opens the export dialog modally for this building. Any exception, including a failed
        /// cast of b, is caught and the method simply returns.
        /// </summary>
        public override void StartExport(Building b)
        {
            try
            {
                ExportForm_DIN_EN_3D EF = new ExportForm_DIN_EN_3D((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, this);
                EF.ShowDialog();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// The slab edit button is the only slab control that stays disabled for this norm.
        /// </summary>
        public override List<SlabControls> getSlabControlsNotToEnable()
        {
            return new List<SlabControls>(new SlabControls[] { SlabControls.EditButton});
        }
        #endregion


    }

}
