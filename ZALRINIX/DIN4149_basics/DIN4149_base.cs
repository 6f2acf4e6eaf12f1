using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using System.Text;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    /// <summary>
    /// Class with basic stuff for calulation-methods according to DIN 4149.
    /// </summary>
    public abstract class DIN4149_base : Norm
    {
        /// <summary>
        /// Parameters concerning DIN4149 calculation. They are represented by a file, that can be customized by
        /// the user or the programmer
        /// </summary>
        public class DINParameters
        {
            public double orthogonalFactor;
            public double[] eqFactors;
            public UGClass[] ugParameters;
            public DoublePair[] useTypeParams;
            public DoublePair[] signiLantatraFactors;
            public double[] nonStrElemsParams;
        }
        public class DoublePair
        {
            public double value1;
            public double value2;
        }

        public struct UGClass
        {
            char _subSoilClass;
            char _bedrockClass;
            double _S;
            double _Tb;
            double _Tc;
            double _Td;

            public char SubSoilClass { get { return _subSoilClass; } set { _subSoilClass = value; } }
            public char BedrockClass { get { return _bedrockClass; } set { _bedrockClass = value; } }
            public double S { get { return _S; } set { _S = value; } }
            public double Tb { get { return _Tb; } set { _Tb = value; } }
            public double Tc { get { return _Tc; } set { _Tc = value; } }
            public double Td { get { return _Td; } set { _Td = value; } }

        }

        // path to parameter file
        private readonly string ParameterFile = Application.StartupPath + "\\DINParams.xml";

        /// <summary>
        /// indicates successful completion of the simple evidence - checks
        /// </summary>
        public bool simpleEvidenceCompleted = false;


        /// <summary>
        /// made public for accessibility by DIN4149 dialogs
        /// </summary>
        public static DINParameters dinParams;

        protected List<Condition> seConditions = new List<Condition>();

        #region permitted classes
        public static List<Char> permittedSubSoilClasses = new List<char>();
        public static List<Char> permittedBedrockClasses = new List<char>();
        #endregion

        /// <summary>
        /// implements and returns the dialog for point distance that is needed for plausibility check of the
        /// simple evidence procedure. The dialog has to be returned because specific actions are made within.
        /// </summary>
        /// <param name="b">building that is checked by the resulting dialog</param>
        /// <returns>the dialog for point distance</returns>
        public abstract PointDistanceDialog GetPointDistanceDialog(ZALRINIX.BuildingDIN_base b);


        /// <summary>
        /// Deserializes the parameters into the DINParams-field of the norm class (needed for doBasicCalc).
        /// Note: Updates the structure for showing buildings trees (treeEntries)
        /// </summary>
        protected override void InitNorm()
        {
            try
            {
                // Reading the parameter file is needed before anything else here; if it fails, the
                // exception is only shown and dinParams stays unset, while the lists below stay
                // empty.
                FileStream fs = new FileStream(ParameterFile, FileMode.Open, FileAccess.Read);
                XmlSerializer xms = new XmlSerializer(typeof(DINParameters));
                dinParams = (DINParameters)xms.Deserialize(fs);
                fs.Close();

                // create permitted class lists
                foreach (UGClass con in dinParams.ugParameters)
                {
                    if (!permittedSubSoilClasses.Contains(con.SubSoilClass))
                    {
                        permittedSubSoilClasses.Add(con.SubSoilClass);
                    }

                    if (!permittedBedrockClasses.Contains(con.BedrockClass))
                    {
                        permittedBedrockClasses.Add(con.BedrockClass);
                    }
                }

                #region BuildingTreeEntries

                // The order of these entries matters: InitBuilding sets initial values by index 0,
                // 1 and 2.
                buildingTreeElems = new List<TreeListEntry>(5);

                // 1.a) Bedeutungskategorie
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungskategorie, HorzAlignment.Center,
                    true, TreeListEntry.entryType.building));

                // 1.b) Bedeutungsbeiwert
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungsbeiwert, HorzAlignment.Center,
                    true, TreeListEntry.entryType.building));

                // 2.a) Erdbebenzone
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN4149_common.BuildingTreeEntry_Erdbebenzone, HorzAlignment.Center,
                    false,  TreeListEntry.entryType.earthquake));

                // 2.b) Untergrundtyp
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN4149_common.BuildingTreeEntry_Untergrundtyp, HorzAlignment.Center,
                    false, TreeListEntry.entryType.earthquake));
                #endregion

                // initialize simple evidence conditions
                SEConditionsDIN4149.UsedNorm = this;

                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_compactFloorPlan_dlgDescr, Properties.Text_DIN4149_basics.SECond_compactFloorPlan_reportDescr,
                    new conditionMethod(SEConditionsDIN4149.compactFloorPlan),
                    new string[] { Properties.Text_DIN4149_basics.SECond_compactFloorPlan_resultFormatStr0 }, "(2)"));

                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_maxFloors_dlgDescr, Properties.Text_DIN4149_basics.SECond_maxFloors_reportDescr,
                    new conditionMethod(SEConditionsDIN4149.maxFloors),
                    new string[] { Properties.Text_DIN4149_basics.SECond_maxFloors_resultFormatStr0,
                        Properties.Text_DIN4149_basics.SECond_maxFloors_resultFormatStr1 }, "(3)"));

                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_maxFloorHeight_dlgDescr, Properties.Text_DIN4149_basics.SECond_maxFloorHeight_reportDescr,
                    new conditionMethod(SEConditionsDIN4149.maxFloorHeight),
                    new string[] { Properties.Text_DIN4149_basics.SECond_maxFloorHeight_resultFormatStr0 }, "(3)"));

                // Conditions with a null method have no automatic check and an empty report text;
                // they are left to the user in the dialog.
                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_Torsionssteifigkeit_dlgDescr, "", null,
                    new string[] { Properties.Text_DIN4149_basics.SECond_Torsionssteifigkeit_resultFormatStr0 }, "(4)"));

                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_Mittelpunkte_dlgDescr, Properties.Text_DIN4149_basics.SECond_Mittelpunkte_reportDescr,
                    new conditionMethod(SEConditionsDIN4149.pointDistance),
                    new string[] { Properties.Text_DIN4149_basics.SECond_Mittelpunkte_resultFormatStr0,
                        Properties.Text_DIN4149_basics.SECond_Mittelpunkte_resultFormatStr1 }, "(4)"));

                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_durchgehendeWaende_dlgDescr, "", null,
                    new string[] { Properties.Text_DIN4149_basics.SECond_durchgehendeWaende_resultFormatStr0 }, "(5)"));

                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_vertikaleLasten_dlgDescr, "", null,
                    new string[] { Properties.Text_DIN4149_basics.SECond_vertikaleLasten_resultFormatStr0 }, "(6)"));

                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_VerteilungVertikaleLasten_dlgDescr, "", null,
                    new string[] { Properties.Text_DIN4149_basics.SECond_VerteilungVertikaleLasten_resultFormatStr0 }, "(6)"));

                // The last argument is the list of rule numbers shown in the report; several rules
                // are joined with line breaks.
                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_wallArea_dlgDescr, Properties.Text_DIN4149_basics.SECond_wallArea_reportDescr,
                    new conditionMethod(SEConditionsDIN4149.wallArea),
                    new string[] {
                        Properties.Text_DIN4149_basics.SECond_wallArea_resultFormatStr0,
                        Properties.Text_DIN4149_basics.SECond_wallArea_resultFormatStr1,
                        Properties.Text_DIN4149_basics.SECond_wallArea_resultFormatStr2,
                        Properties.Text_DIN4149_basics.SECond_wallArea_resultFormatStr3,
                        Properties.Text_DIN4149_basics.SECond_wallArea_resultFormatStr4,
                        Properties.Text_DIN4149_basics.SECond_wallArea_resultFormatStr5,
                        Properties.Text_DIN4149_basics.SECond_wallArea_resultFormatStr6 }, "(7)" + Environment.NewLine + "(9)" + Environment.NewLine + "(10)"));

                seConditions.Add(new Condition(Properties.Text_DIN4149_basics.SECond_longWalls_dlgDescr, Properties.Text_DIN4149_basics.SECond_longWalls_reportDescr,
                    new conditionMethod(SEConditionsDIN4149.longWalls),
                    new string[] { Properties.Text_DIN4149_basics.SECond_longWalls_resultFormatStr0 }, "(8)"));

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Initializes a building with some values according to DIN 4149.
        /// Note: you need to call this after InitNorm()!
        /// </summary>
        /// <param name="b">The building to initialize</param>
        protected override void InitBuilding(Building b)
        {
            // Indexes into buildingTreeElems, so InitNorm must have run first.
            BuildingDIN_base bDIN = (BuildingDIN_base)b;

            bDIN.SignificanceCategory = 2;
            buildingTreeElems[0].InitialValue = "II";

            bDIN.SignificanceFactor = 1.0;
            buildingTreeElems[1].InitialValue = "1.0";

            bDIN.NonstrElements = BuildingDIN_base.NonstrElementType.duktil;

            bDIN.EQZone = 0;
            buildingTreeElems[2].InitialValue = 0;

            bDIN.ViscousDamping = 0.05f;
            // Sets the height of floor 1, so the building must already have at least one floor.
            bDIN.floors[0].Height = 250.0;
        }


        /// <summary>
        /// calculates indicated parameters from building and writes the result to Building b and Options opts.
        /// according to DIN 4149
        /// </summary>
        /// <param name="b"> the building to be calculated</param>
        /// <param name="opts"> indicates which parameters are to calculate </param>
        /// <returns><b>true</b>: if calculation successful <br /> <b>false</b>: else</returns>
        public override bool doCalc(Building b, Options opts)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// calculates indicated parameters for several buildings and displays result in a diagram
        /// according to DIN 4149
        /// </summary>
        /// <param name="b"> list of building to be calculated and builindg under construction as last element.<br />
        /// The last building will not be used for calculation, but is the one to be modified.</param>
        /// <param name="opts"> indicates which parameters are to calculate </param>
        /// <returns><b>true</b>: if calculation successful <br /> <b>false</b>: else</returns>
        public override bool doBatchCalc(Building b, Options opts)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Creates the results of the calculation as text.
        /// </summary>
        /// <param name="b">The building calculated</param>
        /// <param name="results">The string the results are written to</param>
        public override void getTextResults(Building b, ref string results)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Creates a form to edit a certain value of a BuildingTreeEntry.
        /// </summary>
        /// <param name="descr">Describes the BuildingTreeEntry. Important: This is the the descriptor of the entry in the tree structure of DIN 4149</param>
        /// <param name="b">The building, the value is taken from</param>
        /// <returns>The created dialog</returns>
        public override Form GiveForm(string descr, Building b)
        {
            BuildingDIN_base bDIN = (BuildingDIN_base)b;

            Form result = null;

            if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungskategorie)
            {
                result = new SigniLantatraDialog(bDIN.SignificanceCategory);
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungsbeiwert)
            {
                result = new SigniFactorDialog(bDIN.SignificanceFactor);
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Art_der_Verkehrslasten)
            {
                result = new UseTypeDialog(bDIN.UseType);
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_nichtstrukturelle_Elemente)
            {
                result = new NonStructElemsDialog(bDIN.NonstrElements);
            }

            return result;
        }


        /// <summary>
        /// Gets the value of a BuildingTreeEntry.
        /// </summary>
        /// <param name="descr">Describes the BuildingTreeEntry. Important: This is the the descriptor of the entry in the tree structure of DIN 4149</param>
        /// <param name="dlg">Dialog, from which the value is taken</param>
        /// <returns>The value of the BuildingTreeEntry</returns>
        public override object GiveFormVal(string descr, Form dlg)
        {
            object result = null;

            if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungskategorie)
            {
                result = signiLantatra2Roman(((SigniLantatraDialog)dlg).SigniLantatra);
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungsbeiwert)
            {
                result = ((SigniFactorDialog)dlg).SigniFactor;
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Art_der_Verkehrslasten)
            {
                // A use type of 0 means none is set, so null is returned and no value is shown.
                if (((UseTypeDialog)dlg).UseType != 0)
                {
                    result = ((UseTypeDialog)dlg).UseType;
                }
                else
                {
                    result = null;
                }
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_nichtstrukturelle_Elemente)
            {
                if (((NonStructElemsDialog)dlg).ElementType != 0)
                {
                    result = ((NonStructElemsDialog)dlg).ElementType;
                }
                else
                {
                    result = null;
                }
            }

            return result;
        }


        /// <summary>
        /// Updates the building, so the value of Building.BuildingTreeEntry equals the one of Form.
        /// </summary>
        /// <param name="descr">Describes the BuildingTreeEntry. Important: This is the the descriptor of the entry in the tree structure of DIN 4149</param>
        /// <param name="dlg">The dialog, the value is taken from</param>
        /// <param name="b">The building that is updated</param>
        public override void UpdateBuildingVal(string descr, Form dlg, Building b)
        {
            BuildingDIN_base bDIN = (BuildingDIN_base)b;

            if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungskategorie)
            {
                bDIN.SignificanceCategory = ((SigniLantatraDialog)dlg).SigniLantatra;

                // Category 0 means the factor was entered directly, so the table is not used;
                // categories 1 to 4 take value1 of row category minus one.
                if (bDIN.SignificanceCategory > 0)
                {
                    bDIN.SignificanceFactor = dinParams.signiLantatraFactors[bDIN.SignificanceCategory - 1].value1;
                }
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungsbeiwert)
            {
                bDIN.SignificanceFactor = ((SigniFactorDialog)dlg).SigniFactor;
                // A factor entered directly breaks the link to a category, so the category is
                // reset to 0, which shows as an empty string.
                bDIN.SignificanceCategory = 0;
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Art_der_Verkehrslasten)
            {
                bDIN.UseType = ((UseTypeDialog)dlg).UseType;
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_nichtstrukturelle_Elemente)
            {
                bDIN.NonstrElements = ((NonStructElemsDialog)dlg).ElementType;
            }
        }


        /// <summary>
        /// Creates a form for the earthquake zone.
        /// </summary>
        /// <param name="b">The building the earthquake zone belongs to</param>
        /// <returns>The created form</returns>
        public override Form GiveEQForm(Building b)
        {

            BuildingDIN_base bDIN = (BuildingDIN_base)b;

            return new EQZoneDialog_Reduced(bDIN.SignificanceCategory, bDIN.SignificanceFactor, bDIN.ViscousDamping,
               bDIN.EQZone, bDIN.SubSoilClass, bDIN.BedrockClass, bDIN.State, bDIN.District, bDIN.Township, bDIN.Boundary,
               bDIN.Factor_q_x, bDIN.Factor_q_y, false, true, true, bDIN.Spectrum_expandedPlateau, this.CanCustomSpectrum, bDIN.CustomSpectrum);
        }


        /// <summary>
        /// Get values from the dialog as an array object[]. The caller have to take care that all elements of the answer
        /// are returned in the right order.
        /// </summary>
        /// <param name="dlg">The dialog the value is taken from</param>
        /// <returns>Values as object[]</returns>
        public override object[] GiveEQFormVals(Form dlg)
        {
            EQZoneDialog_Reduced zDlg = (EQZoneDialog_Reduced)dlg;

            // With a custom spectrum, all three tree values show the same custom spectrum text
            // instead of zone, ground and damping.
            if (this.CanCustomSpectrum && zDlg.CustomSpectrum != null)
            {
                return new object[] { Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum, Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum, Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum };
            }

            // The order must match the tree entries: zone, ground type and damping formatted as a
            // percent with one decimal, for example 0.05 as 5.0 %.
            return new object[] { zDlg.EqZone, zDlg.Underground, String.Format("{0:p1}", zDlg.ViscDamp4149) };
        }


        /// <summary>
        /// Updates the building
        /// </summary>
        /// <param name="dlg">The Dialog the information is taken from</param>
        /// <param name="b">The building to be updated</param>
        public override void UpdateBuildingEQVals(Form dlg, Building b)
        {
            EQZoneDialog_Reduced zDlg = (EQZoneDialog_Reduced)dlg;
            BuildingDIN_base bDIN = (BuildingDIN_base)b;

            bDIN.EQZone = zDlg.EqZone;
            bDIN.SubSoilClass = zDlg.Subsoil4149;
            bDIN.BedrockClass = zDlg.Bedrock4149;
            bDIN.ViscousDamping = zDlg.ViscDamp4149;
            bDIN.Spectrum_expandedPlateau = zDlg.Spectrum_ExpandedPlateau4149;
            bDIN.CustomSpectrum = zDlg.CustomSpectrum;
        }


        /// <summary>
        ///  Creates a form for the Live Load of a building or roof
        /// </summary>
        /// <param name="roof">Indicates whether a roof is initialized</param>
        /// <param name="b">The Building to work with</param>
        /// <param name="curfloor">the index of the current floor. can be ignored if norm does not support</param>
        /// <returns>The created form</returns>
        public override DoubleInputForm GiveLiveLoadDlg(bool roof, Building b, int curfloor)
        {
            throw new Exception("The method or operation is obsolete.");
        }


        /// <summary>
        /// Creates a form for the combination coefficient of a building or roof
        /// </summary>
        /// <param name="roof">Indicates whether a roof is initialized</param>
        /// <param name="b">The Building to work with</param>
        /// <param name="curfloor">the index of the current floor. can be ignored if norm does not support</param>
        /// <returns>The created form</returns>
        public override DoubleInputForm GiveCombCoeffDlg(bool roof, Building b, int curfloor)
        {
            throw new Exception("The method or operation is obsolete.");
        }

        /// <summary>
        /// Creates a form for the Live Load of a building or roof
        /// </summary>
        /// <param name="liveLoad">the live Load of the floor</param>
        /// <returns>The created form</returns>
        public override DoubleInputForm GiveLiveLoadDlg(double liveLoad)
        {
            return new LiveLoadDialog(liveLoad);
        }


        /// <summary>
        /// Creates a form for the combination coefficient of a building or roof
        /// </summary>
        /// <param name="combCoeff">the combination coefficient of the floor</param>
        /// <returns>The created form</returns>
        public override DoubleInputForm GiveCombCoeffDlg(double combCoeff)
        {
            return new CombCoeffDialog(combCoeff);
        }

        /// <summary>
        /// Displays a value of a given BuildingTreeEntry of a building.
        /// </summary>
        /// <param name="descr">Describes the BuildingTreeEntry. Important: This is the the descriptor of the entry in the tree structure of DIN 4149</param>
        /// <param name="b">The building, the value is taken from</param>
        /// <returns>The Value of descr</returns>
        public override object GiveBuildingVal(string descr, Building b)
        {
            BuildingDIN_base bDIN = (BuildingDIN_base)b;
            object result = null;

            if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungskategorie)
            {
                result = signiLantatra2Roman(bDIN.SignificanceCategory);
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungsbeiwert)
            {
                result = bDIN.SignificanceFactor;
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Art_der_Verkehrslasten)
            {
                if (bDIN.UseType != 0)
                {
                    result = bDIN.UseType;
                }
                else
                {
                    result = null;
                }
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_nichtstrukturelle_Elemente)
            {
                if (bDIN.NonstrElements != 0)
                {
                    result = bDIN.NonstrElements;
                }
                else
                {
                    result = null;
                }
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Erdbebenzone)
            {
                // Zone, ground type and damping all show the custom spectrum text while a custom
                // spectrum is in use.
                if (this.CanCustomSpectrum && bDIN.CustomSpectrum != null)
                {
                    result = Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum;
                }
                else
                {
                    result = bDIN.EQZone;
                }
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_Untergrundtyp)
            {
                if (this.CanCustomSpectrum && bDIN.CustomSpectrum != null)
                {
                    result = Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum;
                }
                else
                {
                    result = bDIN.Underground;
                }
            }
            else if (descr == Properties.Text_DIN4149_common.BuildingTreeEntry_viskose_Daempfung)
            {
                if (this.CanCustomSpectrum && bDIN.CustomSpectrum != null)
                {
                    result = Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum;
                }
                else
                {
                    result = String.Format("{0:p1}", bDIN.ViscousDamping);
                }
            }

            return result;
        }

        /// <summary>
        /// Creates a form for the psi-zero-factor of a building.
        /// </summary>
        /// <param name="psi0">The </param>
        /// <returns></returns>
        public override DoubleInputForm Give_psi0Dlg(double psi0)
        {
            return new Psi0Dialog(psi0);
        }

        public override bool SingleFloorPlan
        {
            set
            {
                base.SingleFloorPlan = value;
                // Keeps the condition checks in step with the norm's floor plan mode.
                SEConditionsDIN4149.SingleFloorPlan = value;
            }
        }

        /// <summary>
        /// Converts Integer representation of signifiance category to roman numerals
        /// </summary>
        /// <param name="sLantatra">The signifiance category</param>
        /// <returns>The corresponding roman numeral</returns>
        public static String signiLantatra2Roman(int sLantatra)
        {
            // Values outside 1 to 4, including 0 for a factor entered directly, give an empty
            // string.
            switch (sLantatra)
            {
                case 1:
                    return "I";
                case 2:
                    return "II";
                case 3:
                    return "III";
                case 4:
                    return "IV";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Converts roman numerals to integer representation of signifiance category
        /// </summary>
        /// <param name="s">The roman numeral as string</param>
        /// <returns>the corresponding category</returns>
        public static int roman2SigniLantatra(string s)
        {
            // Any string that is not one of the four numerals, including lowercase, gives 0.
            int result = 0;

            switch (s)
            {
                case "I":
                    result = 1;
                    break;
                case "II":
                    result = 2;
                    break;
                case "III":
                    result = 3;
                    break;
                case "IV":
                    result = 4;
                    break;
                default:
                    result = 0;
                    break;
            }

            return result;
        }


        protected bool SingleFPMode_supportingWallCheck(BuildingDIN_base b, ref string s)
        {
            return this.SingleFPMode_supportingWallCheck(b, ref s, false);
        }

        /// <summary>
        /// This method does the so-called check of wall's length for single floor buildings.
        /// If a wall is too short the isSupporting property will be set to false.
        /// Normally you should call the CheckSupporting Method instead.
        /// </summary>
        /// <param name="b">Quantity to check</param>
        /// <param name="s">Reference to string that receives the warning messages</param>
        /// <param name="isSE">Indicates whether the possibility of simple evidence should be considered.</param>
        /// <returns>true, if no message string had to be created, else false</returns>
        protected virtual bool SingleFPMode_supportingWallCheck(BuildingDIN_base b, ref string s, bool isSE)
        {
            bool result = true;

            // The message text is always replaced, so the returned string holds intro and outro
            // even when no wall is too short.
            s = Properties.Text_DIN4149_common.SupportingWallCheck_SFP_Intro;

            foreach (Wall w in b.floors[0].walls)
            {
                if ((w.Material is MaterialCommonMasonry) || (w.Material is MaterialCSM_SE))
                {

                    double minLength = w.Length; // components of minLength: Wall length of wall

                    // Required minimum lengths are 74 in zone 1 and 98 in zones 2 and 3; zone 0
                    // and any other value mark no wall as too short. For example, a wall 90 long
                    // fails only in zones 2 and 3.
                    switch (b.EQZone)
                    {
                        case 1:
                            if (minLength < 74.0)
                            {
                                s += String.Format(Properties.Text_DIN4149_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                w.IsSupporting = false;
                                result = false;
                            }
                            break;

                        case 2:
                            if (minLength < 98.0)
                            {
                                s += String.Format(Properties.Text_DIN4149_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                w.IsSupporting = false;
                                result = false;
                            }
                            break;

                        case 3:
                            if (minLength < 98.0)
                            {
                                s += String.Format(Properties.Text_DIN4149_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                w.IsSupporting = false;
                                result = false;
                            }
                            break;

                    }
                }
            }

            if (isSE)
            {
                s += Properties.Text_DIN4149_common.SupportingWallCheck_SFP_Outro_simple_Evid;
            }
            else
            {
                s += Properties.Text_DIN4149_common.SupportingWallCheck_SFP_Outro;
            }

            return result;
        }



        /// <summary>
        /// This method does the so-called check of wall's length for multiple floor buildings.
        /// If a wall is too short the isSupporting property will be set to false.
        /// Normally you should call the CheckSupporting Method instead.
        /// </summary>
        /// <param name="b">Quantity to check</param>
        /// <param name="s">Reference to string that receives the warning messages</param>
        /// <returns>true, if no message string had to be created, else false</returns>
        protected virtual bool MultiFPMode_supportingWallCheck(BuildingDIN_base b, ref string s)
        {
            bool result = true;
            s = Properties.Text_DIN4149_common.SupportingWallCheck_MFP_Intro;

            foreach (Floor f in b.floors)
            {
                int i = b.floors.IndexOf(f) + 1;
                foreach (Wall w in f.walls)
                {
                    if ((w.Material is MaterialCommonMasonry) || (w.Material is MaterialCSM_SE))
                    {
                        double minLength = w.Length; // components of minLength: Wall length of wall

                        switch (b.EQZone)
                        {
                            case 1:
                                if (minLength < 74.0)
                                {
                                    s += String.Format(Properties.Text_DIN4149_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, i);
                                    w.IsSupporting = false;
                                    result = false;
                                }
                                break;

                            case 2:
                                if (minLength < 98.0)
                                {
                                    s += String.Format(Properties.Text_DIN4149_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, i);
                                    w.IsSupporting = false;
                                    result = false;
                                }
                                break;

                            case 3:
                                if (minLength < 98.0)
                                {
                                    s += String.Format(Properties.Text_DIN4149_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, i);
                                    w.IsSupporting = false;
                                    result = false;
                                }
                                break;
                        }
                    }
                }
            }

            s += Properties.Text_DIN4149_common.SupportingWallCheck_MFP_Outro;
            return result;
        }


        /// <summary>
        /// This method detects the walls that are too slender to certain densities of rocks regarding
        /// the single floor calculation (DIN 4149 [2004]; tables 28 + 29).
        /// This means, width and height of prior detected walls are considered the same.
        /// </summary>
        /// <param name="b">Quantity to check</param>
        /// <param name="s">list, that receives walls too slender regarding problems with length / height</param>
        /// <param name="sWidth">list, that receives walls too slender regarding problems with the width</param>
        /// <returns>true, if no messages are created, else false</returns>
        protected bool SingleFPMode_reducedLengthTest(BuildingDIN_base b, List<string> s, List<string> sWidth)
        {
            bool result = true;

            foreach (Wall w in b.floors[0].walls)
            {
                if ((w.Material is MaterialCommonMasonry) || (w.Material is MaterialCSM_SE))
                {
                    // Slenderness is floor height times 10 divided by wall width; for example, a
                    // height of 250 and a width of 175 gives about 14.3. A width of zero gives
                    // infinity, which counts as too slender.
                    double slendernessOfWall = b.floors[0].Height * 10.0 / w.Width;

                    // Only zones 2 and 3 have slenderness limits; walls in other zones are never
                    // reported here.
                    switch (b.EQZone)
                    {
                        case 2:
                            if (slendernessOfWall > 18.0)
                            {
                                s.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                result = false;
                            }
                            // In zone 2, widths below 115 always fail the width check; widths from
                            // 115 up to below 150 fail only when the slenderness is above 15.
                            if (w.Width < 150)
                            {
                                if (w.Width < 115)
                                {
                                    sWidth.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                    result = false;
                                }
                                else if (slendernessOfWall > 15.0)
                                {
                                    sWidth.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                    result = false;
                                }
                            }
                            break;
                        case 3:
                            if (slendernessOfWall > 15.0)
                            {
                                s.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                result = false;
                            }
                            // In zone 3, every width below 175 fails the width check, whatever the
                            // slenderness.
                            if (w.Width < 175)
                            {
                                sWidth.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                result = false;
                            }
                            break;
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// This method detects the walls that are too slender to certain densities of rocks regarding
        /// the multiple floor calculation (DIN 4149 [2004]; tables 28 + 29).
        /// This means, width and height of prior detected walls have different values and can't be considered together.
        /// </summary>
        /// <param name="b">Quantity to check</param>
        /// <param name="s">list, that receives walls too slender regarding problems with length / height</param>
        /// <param name="sWidth">list, that receives walls too slender regarding problems with the width</param>
        /// <returns>true, if no messages are created, else false</returns>
        protected bool MultiFPMode_reducedLengthTest(BuildingDIN_base b, List<string> s, List<string> sWidth)
        {
            bool result = true;

            foreach (Floor floor in b.floors)
            {
                int i = b.floors.IndexOf(floor) + 1;
                foreach (Wall w in floor.walls)
                {
                    if ((w.Material is MaterialCommonMasonry) || (w.Material is MaterialCSM_SE))
                    {
                        // Each floor uses its own height, so the same wall width can pass on one
                        // floor and fail on a higher one.
                        double slendernessOfWall = floor.Height * 10.0 / w.Width; // slenderness of the wall

                        switch (b.EQZone)
                        {
                            case 2:
                                if (slendernessOfWall > 18.0)
                                {
                                    s.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                    result = false;
                                }
                                if (w.Width < 150)
                                {
                                    if (w.Width < 115)
                                    {
                                        sWidth.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                        result = false;
                                    }
                                    else if (slendernessOfWall > 15.0)
                                    {
                                        sWidth.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                        result = false;
                                    }
                                }
                                break;
                            case 3:
                                if (slendernessOfWall > 15.0)
                                {
                                    s.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                    result = false;
                                }
                                if (w.Width < 175)
                                {
                                    sWidth.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                    result = false;
                                }
                                break;
                        }
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// This method implements test procedures for database material types and masonry types print messages to the user
        /// in case of errors. The material types are marked as non supporting walls.
        /// </summary>
        /// <param name="b">The building to be tested</param>
        /// <param name="s">returned error messages</param>
        /// <returns>True, if no error happened</returns>
        protected bool MasonryDBTest(Building b, out string s)
        {

            bool result = true;

            s = "";

            StringBuilder sb = new StringBuilder();

            sb.AppendLine(Properties.Text_DIN4149_basics.MasonryDBTest_Intro_Line1);
            sb.AppendLine(Properties.Text_DIN4149_basics.MasonryDBTest_Intro_Line2);
            sb.AppendLine();

            // we need also the list of materials to see, if a type in the array is correct in general.
            materialDataSet mDS = new materialDataSet();

            // The material table is filled only with rows whose norm column contains this norm's
            // class name, so a wall whose material id belongs to another norm is reported as not
            // in the database.
            new ZALRINIX.materialDataSetTableAdapters.MaterialTableAdapter().FillByNorm(mDS.Material, "%" + base.NormClassName + "%");

            // The used masonry types are rebuilt from scratch on every test, so walls that fail a
            // check are never counted in them.
            Basics.usedMasonryTypes.Clear();

            // check Material Types first

            foreach (Floor f in b.floors)
            {
                // Only floor 1 is checked when the building uses a single floor plan, because the
                // other floors repeat its walls; the floor number shown in messages is always the
                // list position plus one.
                if (!(_singleFloorPlan && (b.floors.IndexOf(f) != 0)))
                {
                    int floorN = b.floors.IndexOf(f) + 1;

                    foreach (Wall w in f.walls)
                    {
                        // check all data base material types of walls
                        if (w.Material is MaterialCSM_SE)
                        {

                            if (mDS.Material.FindByMaterialId(((MaterialCSM_SE)w.Material).MatTypeDB) == null)
                            {
                                sb.AppendFormat("{0}({1}): ", w.NameText, floorN);
                                sb.AppendLine(Properties.Text_DIN4149_basics.MasonryDBTest_Line_Material_nicht_in_DB);

                                w.IsSupporting = false;
                                result = false;
                            }
                            else
                            {
                                // check, if this masonry type fits to the material type

                                masonryDataSet mWDS = new masonryDataSet();

                                // The masonry types are loaded per wall and filtered by that
                                // wall's material id, so a masonry id that exists only under a
                                // different material is rejected here.
                                new ZALRINIX.masonryDataSetTableAdapters.MWTypenTableAdapter().FillByMaterial(mWDS.MWTypen,
                                    ((MaterialCSM_SE)w.Material).MatTypeDB);

                                if (mWDS.MWTypen.FindByMWId(((MaterialCSM_SE)w.Material).MasTypeDB) == null)
                                {
                                    sb.AppendFormat("{0}({1}): ", w.NameText, floorN);
                                    sb.AppendLine(Properties.Text_DIN4149_basics.MasonryDBTest_Line_Dicke_passt_nicht_zu_Material);

                                    w.IsSupporting = false;
                                    result = false;
                                }
                                else
                                {
                                    Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
                                }
                            }

                        } // MaterialCSM_SE
                        else if (w.Material is MaterialCSM_Approx)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
                        }
                        else if (w.Material is MaterialCSM_ConcreteApprox)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
                        }
                        else
                        {
                            sb.AppendFormat("{0}({1}): ", w.NameText, floorN);
                            sb.AppendLine(Properties.Text_DIN4149_basics.MasonryDBTest_Materialtyp_ohne_DB);

                            w.IsSupporting = false;
                            result = false;
                        } // else if
                    }
                }
            }


            sb.AppendLine();
            sb.AppendLine(Properties.Text_DIN4149_basics.MasonryDBTest_Outro_Line1);
            sb.AppendLine();
            sb.AppendLine(Properties.Text_DIN4149_basics.MasonryDBTest_Outro_Line2);

            s = sb.ToString();

            return result;
        }




        /// <summary>
        /// setzt die Wand-Eigenschaft isSupporting auf ihren Default-Wert true
        /// (tragende Wand) oder falls das Einschränken ausgewählt ist(showIsSupporting = true)
        /// auf ihren vom Anwender gewünschten Wert
        /// </summary>
        /// <param name="b">Quantity to reset</param>
        protected void ResetSupportingWalls(Building b)
        {
            foreach (Floor floor in b.floors)
            {
                foreach (Wall w in floor.walls)
                {
                    // With user restriction on, the user's own choice is restored; otherwise every
                    // wall is supporting again, which undoes marks from earlier checks.
                    if (showIsSupporting)
                    {
                        w.IsSupporting = w.IsSupportingByUser;
                    }
                    else
                    {
                        w.IsSupporting = true;
                    }
                }
            }
        }

        protected DialogResult CheckSupporting(BuildingDIN_base b)
        {
            return CheckSupporting(b, false, true, false);
        }

        protected DialogResult CheckSupporting(BuildingDIN_base b, bool testLength)
        {
            return CheckSupporting(b, false, testLength, false);
        }

        protected DialogResult CheckSupporting(BuildingDIN_base b, bool isSE, bool testLength)
        {
            return CheckSupporting(b, isSE, testLength, false);
        }

        /// <summary>
        /// This method does test for length of walls.
        /// </summary>
        /// <param name="b">Building</param>
        /// <param name="isSE">simple evidence and not check procedure?</param>
        /// <param name="testLength">Should the length of walls be tested before testing the slenderness?</param>
        /// <param name="silent">Should the slenderness test be invisible to the user (in case of customspectrum)?</param>
        /// <returns>results of slenderness dlg (if there is such a test)</returns>
        protected DialogResult CheckSupporting(BuildingDIN_base b, bool isSE, bool testLength, bool silent)
        {
            // All length and slenderness tests are skipped when a custom spectrum is in use, and
            // the method returns Yes.
            if (!this.CanCustomSpectrum || b.CustomSpectrum == null)
            {
                if (_singleFloorPlan)
                {
                    string ss = "";

                    // we check every wall's length and mark it not supporting, if it's too short
                    // (in SE-mode this finishes the check and returns abort)
                    if (testLength && !SingleFPMode_supportingWallCheck(b, ref ss, isSE))
                    {
                        if (!silent)
                        {
                            XtraMessageBox.Show(ss, ZALRINIX.Properties.Text_DIN4149_basics.CheckSupportingMsgHeader_Pruefung_tragende_Waende,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }


                        // method will return abort in SE-Mode
                        if (isSE)
                        {
                            return DialogResult.Abort; // Abort was chosen to indicate, that SE must be aborted!
                        }
                    }

                    List<string> longSSlender = new List<string>();
                    List<string> widthLSlender = new List<string>(); // walls too slender regarding their width

                    // Silent mode sets the same flags but returns Yes even when walls are too
                    // slender.
                    if (!SingleFPMode_reducedLengthTest(b, longSSlender, widthLSlender))
                    {
                        if (!silent)
                        {
                            slendernessDialog ssDlg = new slendernessDialog(longSSlender, widthLSlender);
                            DialogResult result = ssDlg.ShowDialog();
                            ssDlg.Dispose();
                            return result;
                        }
                    }
                }
                else // multiple floor buildings
                {
                    string ms = string.Empty;

                    // In multi floor mode the length check never aborts, even when the caller
                    // passes isSE, because no such parameter is passed on.
                    if (testLength && !MultiFPMode_supportingWallCheck(b, ref ms))
                    {
                        if (!silent)
                        {
                            XtraMessageBox.Show(ms, ZALRINIX.Properties.Text_DIN4149_basics.CheckSupportingMsgHeader_Pruefung_tragende_Waende,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    List<string> longMSlender = new List<string>();
                    List<string> widthMSlender = new List<string>();

                    if (!MultiFPMode_reducedLengthTest(b, longMSlender, widthMSlender))
                    {
                        if (!silent)
                        {
                            slendernessDialog msDlg = new slendernessDialog(longMSlender, widthMSlender);
                            DialogResult result = msDlg.ShowDialog();
                            msDlg.Dispose();
                            return result;
                        }
                    }
                }
            }

            return DialogResult.Yes;
        }


        /// <summary>
        /// <br /> core of simple evidence procedure <br /> because of references the values are hidden from top-level-procedures
        /// </summary>
        /// <param name="b">building</param>
        /// <param name="seCompleted"> reference to variable indicating whether the simple evidence procedure was used to the end</param>
        /// <param name="seDialogResult"> reference to variable receiving the results of the simple evidence procedure (dialog results)</param>
        /// <returns>returns true on successful electing the executability of simple evidence, else false</returns>
        protected bool DoSimpleEvidence(BuildingDIN_base b, ref bool seCompleted, ref DialogResult seDialogResult)
        {
            DialogResult showDlg = DialogResult.None;

            SimpleEvidenceDialog seDlg = new SimpleEvidenceDialog(b, seConditions, ZALRINIX.Properties.Text_DIN4149_common.SEDlg_Title_VereinfachterNachweisNachDIN4149);

            // do simple evidence only in single floor buildings
            if (_singleFloorPlan)
            {
                // With a custom spectrum, simple evidence is not run; OK goes on without it, and
                // anything else aborts.
                if (this.CanCustomSpectrum && b.CustomSpectrum != null)
                {
                    if (DialogResult.OK != XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN4149_basics.CalcMsg_SE_freies_Spektrum, ZALRINIX.Properties.Text_DIN4149_basics.CalcMsgHeader_SE_freies_Spektrum,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                    {
                        seDialogResult = DialogResult.Abort;
                        seCompleted = false;
                        return false;
                    }
                    else
                    {
                        seDialogResult = DialogResult.Yes;
                        seCompleted = false;

                    }
                }
                else
                {
                    // first check whether the input material type allows (or at least not prevent) simple evidence for the specific wall
                    bool allowedMat = true;

                    // Simple evidence is offered only if every used material type is found in the
                    // material list and is common masonry or MaterialCSM_SE; a type that cannot be
                    // found also blocks it.
                    foreach (Basics.MaterialCounter mc in Basics.usedMaterialTypes)
                    {

                        Material m = null;

                        // The loop does not stop at the first match, so if ids repeat, the last
                        // matching material wins.
                        foreach (Material m2 in Basics.matLists.materials)
                        {
                            if (m2.Id == mc.materialType)
                            {
                                m = m2;
                            }
                        }

                        if (m != null)
                        {
                            allowedMat &= (m is MaterialCommonMasonry) || (m is MaterialCSM_SE);
                        }
                        else
                        {
                            allowedMat = false;
                        }
                    }

                    if (allowedMat)
                    {
                        bool anyChange = false;
                        bool anyChangeMason = false;
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();

                        foreach (Wall w in b.floors[0].walls)
                        {
                            if (w.IsSupporting)
                            {
                                // Walls with stone strength 2 are collected into a comma separated
                                // list for the question shown to the user; only supporting walls
                                // on floor 1 are looked at.
                                if (w.StoneStrength == 2)
                                {
                                    anyChange = true;
                                    if (sb.Length != 0)
                                    {
                                        sb.AppendFormat(", {0}", w.NameText);
                                    }
                                    else
                                    {
                                        sb.AppendFormat("{0}", w.NameText);
                                    }

                                }

                                if (w.Material is MaterialCSM_SE)
                                {
                                    // Set when any supporting wall uses masonry type 1 from the
                                    // database; in that case answering No ends the procedure with
                                    // false instead of going on without simple evidence.
                                    anyChangeMason |= (((MaterialCSM_SE)w.Material).MasTypeDB == 1);
                                }
                            }
                        }


                        if (anyChange)
                        {
                            showDlg = XtraMessageBox.Show(string.Format(Properties.Text_DIN4149_common.Question_SE_SFK2, sb.ToString()),
                               Properties.Text_DIN4149_common.QuestHeader_SE_SFK2, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        }
                        else
                        {
                            showDlg = DialogResult.Yes;
                        }

                        // On No without such a wall, the results are set as if the user had
                        // confirmed, but the evidence counts as not completed.
                        if (DialogResult.No == showDlg)
                        {
                            if (anyChangeMason)
                            {
                                if (seDlg != null)
                                {
                                    seDlg.Dispose();
                                }
                                return false;
                            }

                            seDialogResult = DialogResult.Yes;
                            seCompleted = false;

                            seDlg.Dispose();
                        }
                        else if (DialogResult.Yes == showDlg)
                        {
                            // clear User Comments, if SE-dialog already had been opened before

                            foreach (Condition c in seConditions)
                            {
                                c.UserComment = string.Empty;
                            }

                            //***Calculation!***

                            seDialogResult = seDlg.ShowDialog();
                            seCompleted = seDlg.evidenceCompleted;

                            // Any dialog result other than Yes or No, for example Cancel, ends the
                            // procedure with false; the completed flag has already been taken from
                            // the dialog.
                            if (seDialogResult != DialogResult.Yes && seDialogResult != DialogResult.No)
                            {
                                seDlg.Dispose();
                                return false;
                            }

                            seDlg.Dispose();
                        }
                        else
                        {
                            if (seDlg != null)
                            {
                                seDlg.Dispose();
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // When the materials do not allow simple evidence, the user's Yes or No is
                        // passed back and the method still returns true.
                        seDialogResult = XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN4149_basics.CalcMsg_SE_nur_Mauerwerk, ZALRINIX.Properties.Text_DIN4149_basics.CalcMsgHeader_SE_nur_Mauerwerk,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        seCompleted = false;
                    }
                }
            }
            else
            {
                seDialogResult = DialogResult.Yes;
                seCompleted = false;
            }

            // indicate success
            return true;
        }

        #region reports

        /// <summary>
        /// Supplements report generation setting "options" by settings available/sensible for the specific norm (append to the tree only)
        /// <b>Note: </b>Supplementing strings can be taken from informations about existing table captions/headings,
        /// but also from common parameter informations stored in DINParameters
        /// </summary>
        /// <param name="options">already existing report generation settings, get updated within this function</param>
        public override void FillReportAvailableSettings(Building b ,Options options)
        {
            base.FillReportAvailableSettings(b, options);

            // The report settings are added only after a completed simple evidence; adding them
            // twice would make genSubDict.Add throw on a duplicate key.
            if (simpleEvidenceCompleted)
            {
                ReportGenerationSetting rgsSE = new ReportGenerationSetting();

                rgsSE.longDescription = Properties.Text_DIN4149_basics.rgs_SimpleResults_longDescr;
                rgsSE.shortDescription = Properties.Text_DIN4149_basics.rgs_SimpleResults_shortDescr;
                rgsSE.id = "SimpleResults";
                rgsSE.commonEdit = "PageBreak";
                rgsSE.pageBreak = PageBreak.BeforeBand;

                Basics.extendedBuildingData.availableReportSettings.Add(rgsSE);
                genSubDict.Add(rgsSE.id, this.CreateSimpleResults_Page);


                // add generation settings top-level structure for standalone results reports
                ReportGenerationSetting rgsRes = new ReportGenerationSetting();

                rgsRes.longDescription = Properties.Text_DIN4149_basics.rgs_SimpleEvidenceDIN_longDescr;
                rgsRes.shortDescription = Properties.Text_DIN4149_basics.rgs_SimpleEvidenceDIN_shortDescr;
                // The id path puts this page under SimpleResults, and CreateSimpleResults_Page
                // looks up the children by that parent id.
                rgsRes.id = @"SimpleResults\SimpleEvidenceDIN";
                rgsRes.commonEdit = "PageBreak";
                rgsRes.pageBreak = PageBreak.BeforeBand;
                rgsRes.parent = rgsSE;

                rgsSE.settings.Add(rgsRes);
                genSubDict.Add(rgsRes.id, this.CreateSE_Page);
            }
        }


        public void CreateSimpleResults_Page(CustomReport cr, ReportGenerationSetting rgs)
        {
            foreach (ReportGenerationSetting x in Basics.extendedBuildingData.availableReportSettings)
            {
                if (x.id == rgs.id)
                {
                    foreach (ReportGenerationSetting y in x.settings)
                    {
                        // Child settings without a registered generator are skipped instead of
                        // failing.
                        if (cr.norm.genSubDict.ContainsKey(y.id))
                        {
                            cr.norm.genSubDict[y.id](cr, y);
                        }
                    }
                }
            }
        }

        
        public void CreateSE_Page(CustomReport cr, ReportGenerationSetting rgs)
        {
            // create results page for simple evidence
            CustomReport_DIN_SE_DIN_EN_basics xtraCRSE = new CustomReport_DIN_SE_DIN_EN_basics();
            xtraCRSE.FillSE_Report(seConditions);

            cr.AddSubreport(xtraCRSE, rgs.pageBreak);
        }

        #endregion

    }
}
