/*
 * Runs the masonry earthquake and wind checks for a building whose storeys all share one floor
 * plan, and builds the matching result control and report chapters. doCalc drives a run: it checks
 * the supporting walls, runs DoSimpleEvidence when not silent, writes the code, walls, slab and
 * masonry-type text files, runs the external load-distribution program on a delegate thread, and
 * reads back unit loads. It then computes stiffness, eccentricities, ground acceleration, floor
 * forces and per-wall checks from the top storey down, keeping results in the CalcVals objects of
 * floors and walls. ComputationalEvidenceDone and the description list built at the end of doCalc
 * decide what giveResultControl and FillReportAvailableSettings offer. The report generators
 * branch on backslash-separated ids registered in FillReportAvailableSettings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using System.Globalization;
using System.Threading;
using DevExpress.XtraTreeList.Nodes;
using ZALRINIX.Properties;
using XtraReports = DevExpress.XtraReports;

namespace ZALRINIX
{
    /// <summary>
    /// Norm implementation for single-floor-plan masonry buildings. The storey calculations rely on
    /// floor 0 holding the real geometry, with the other floors filled from it during doCalc.
    /// </summary>
    public class DIN4149_DIN1053_1_2D : DIN4149_DIN1053_1_base
    {
        #region InitNorm

        /// <summary>
        /// Captions of the completed checks in the order simplified, earthquake, wind; only the
        /// checks that ran have an entry. In this class it is assigned only at the end of doCalc,
        /// so it is null until a run first reaches that point.
        /// </summary>
        protected List<string> _evidDescr;
        /// <summary>
        /// Backing field of ComputationalEvidenceDone. doCalc clears it at the start of a run and
        /// sets it only after every storey's wall checks are finished.
        /// </summary>
        protected bool _computationalEvidenceDone;

        /// <summary>
        /// Runs the base initialisation, then loads this norm's global settings from the per-user
        /// XML file. Any exception is reported in a message box and swallowed, so the object is
        /// still constructed.
        /// </summary>
        protected override void InitNorm()
        {
            try
            {
                base.InitNorm();

                _globalsEnabled = true;

                // Settings are kept per user in an XML file under the user path. Load errors are
                // shown and do not stop construction.
                globalSettingsFile = Basics.UserPath + @"\DIN1053-1.ini.xml";
                // The type passed here must match the cast in the Globals property, which reads
                // _globalSettings as DIN4149_1053_1_globals.
                loadGlobalSettings(typeof (DIN4149_1053_1_globals));
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the paths of the exchange files and of the external program, then initialises the
        /// norm.
        /// </summary>
        public DIN4149_DIN1053_1_2D()
        {
            // doCalc writes the walls, slab, masonry-type and code files as input for the external
            // program; the unit-load file is read back after that program has run.
            WallFile = Basics.UserPath + @"\din_na\input\walls.txt";
            SlabFile = Basics.UserPath + @"\din_na\input\slabdata.txt";
            MasonryFile = Basics.UserPath + @"\din_na\input\masonrytypes.txt";
            NormParamsFile = Basics.UserPath + @"\din_na\input\code.txt";
            UnitLoadsFile = Basics.UserPath + @"\din_na\massdata\einheitslasten.txt";
            // Executable handed to callFortran through the doExternalProg delegate in doCalc.
            SurchargeProgram = Basics.UserPath + @"\din_na\Massenverteilung.exe";

            // The file paths must be assigned before InitNorm runs, because they are readonly and
            // used by the calculation.
            InitNorm();
        }

        /// <summary>
        /// Assigned once, in the constructor; each run overwrites the files they point to.
        /// </summary>
        protected readonly string WallFile;
        protected readonly string SlabFile;
        protected readonly string MasonryFile;
        protected readonly string NormParamsFile;
        /// <summary>
        /// Read by SingleFPMode_ReadUnitLoads: one value per line, the walls of floor 0 first, then
        /// its supports.
        /// </summary>
        protected readonly string UnitLoadsFile;
        /// <summary>
        /// Passed as the first argument of the doExternalProg delegate.
        /// </summary>
        protected readonly string SurchargeProgram;

        public override string Description => "DIN 4149 - DIN 1053-1 (2D)";
        /// <summary>
        /// Builds a new list on each read. Each of the four norm entries is added only when its
        /// name text is non-empty, so the list holds between zero and four pairs, keyed by the name
        /// with the matching value text as value.
        /// </summary>
        public override List<KeyValuePair<string, string>> UsedNorms
        {
            get
            {
                List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
                if (NormDesc.DIN4149_DIN1053_1_2D_Norm1 != "")
                    list.Add(new KeyValuePair<string, string>(NormDesc.DIN4149_DIN1053_1_2D_Norm1, NormDesc.DIN4149_DIN1053_1_2D_Norm1Val));
                if (NormDesc.DIN4149_DIN1053_1_2D_Norm2 != "")
                    list.Add(new KeyValuePair<string, string>(NormDesc.DIN4149_DIN1053_1_2D_Norm2, NormDesc.DIN4149_DIN1053_1_2D_Norm2Val));
                if (NormDesc.DIN4149_DIN1053_1_2D_Norm3 != "")
                    list.Add(new KeyValuePair<string, string>(NormDesc.DIN4149_DIN1053_1_2D_Norm3, NormDesc.DIN4149_DIN1053_1_2D_Norm3Val));
                if (NormDesc.DIN4149_DIN1053_1_2D_Norm4 != "")
                    list.Add(new KeyValuePair<string, string>(NormDesc.DIN4149_DIN1053_1_2D_Norm4, NormDesc.DIN4149_DIN1053_1_2D_Norm4Val));
                return list;
            }
        }

        /// <summary>
        /// Returns a copy of the description list in slot order; giveResultControl indexes into it
        /// by position.
        /// </summary>
        public override string[] EvidenceDescription { get { return _evidDescr.ToArray(); } }
        /// <summary>
        /// doCalc depends on this: with _singleFloorPlan false it throws an ApplicationException,
        /// which its catch turns into a false result.
        /// </summary>
        public override bool singleFloorPlanOnly { get { return true; } }
        public override bool CanCustomSpectrum { get { return true; } }

        #endregion

        #region GiveInitBuilding
        /// <summary>
        /// Gibt ein initialisiertes, norm- und systemspezifisches Gebäude-Objekt zurück (abgeleitet von Building)
        /// </summary>
        public override Building GiveInitBuilding()
        {
            // doCalc and the report pages cast the building to BuildingDIN1053_1, so the object
            // handed out here must be of that type.
            BuildingDIN1053_1 bResult = new BuildingDIN1053_1();
            InitBuilding(bResult);
            return bResult;
        }
        #endregion

        public override Form giveGlobalSettingsDlg()
        {
            return new DIN4149_1053_1_globalsDlg(this);
        }

        /// <summary>
        /// Public, so code outside doCalc can also set or clear the flag; giveResultControl and
        /// FillReportAvailableSettings read it to decide whether computational results exist.
        /// </summary>
        public bool ComputationalEvidenceDone
        {
            get { return _computationalEvidenceDone; }
            set { _computationalEvidenceDone = value; }
        }

        public override NormWallData_EditControl_Base GiveNormWallDataControl()
        {
            // doCalc keeps a wall's NormVals only when it is of type DIN4149_DIN1053_1_WallData
            // and replaces it otherwise.
            return new DIN4149_DIN1053_1_base_WallData_EditControl();
        }

        #region doCalc
        /// <summary>
        /// A new list is returned on each call, so a caller can change it without affecting later
        /// calls.
        /// </summary>
        public override List<Type> getUsableMaterialTypes()
        {
            return new List<Type>(new []
            {
                typeof(MaterialCommonMasonryDIN1053_1),
                typeof(MaterialDIN1053_1),
                typeof(MaterialSupportConcreteArbitrary),
                typeof(MaterialSupportConcrete),
                typeof(MaterialSupportCommonMasonry),
                typeof(MaterialSupportDIN1053_1),
                typeof(MaterialLicencedMasonry1053_1),
                typeof(MaterialSupportLicencedMasonry1053_1),
                typeof(MaterialSupportStealArbitrary),
                typeof(MaterialSlabConcreteArbitrary),
                typeof(MaterialSlabConcrete),
                typeof(MaterialWallConcreteArbitrary),
                typeof(MaterialWallConcrete),
                typeof(MaterialRoofConcreteArbitrary),
                typeof(MaterialRoofConcrete)
            });
        }

        /// <summary>
        /// Maps a base element type to its default material. The comparison is exact type equality,
        /// so a subclass of MaterialWall, for example, matches no branch and reaches the exception.
        /// </summary>
        public override Type getStandardMaterialType(Type baseType)
        {
            if (typeof(MaterialWall) == baseType)
                return typeof(MaterialDIN1053_1);
            if (typeof(MaterialSupport) == baseType)
                return typeof(MaterialSupportConcrete);
            if (typeof(MaterialSlab_intermediate) == baseType)
                return typeof(MaterialSlabConcrete);
            if (typeof(MaterialSlab_roof) == baseType)
                return typeof(MaterialRoofConcrete);
            throw new ApplicationException(Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
        }
        #endregion
        
        /// <summary>
        /// Shows the evidence result control once the computational check has run. The earthquake
        /// caption and, when wind is given, the wind caption come from EvidenceDescription. Before
        /// such a run, and whenever building the evidence control throws, the base control is
        /// returned instead.
        /// </summary>
        public override XtraUserControl giveResultControl(Building b, Options options, int floor, List<int> wall, List<int> sup, bool isWall)
        {
            try
            {
                if (ComputationalEvidenceDone)
                {
                    int index = 0;
                    // When a simplified check exists it occupies slot 0 of EvidenceDescription.
                    // The earthquake description then moves to slot 1 and wind to slot 2. The wind
                    // text follows the earthquake text directly.
                    if (simpleEvidenceCompleted)
                        index++;
                    string s = EvidenceDescription[index];
                    // Leading dashes and spaces are stripped from the list entries before they
                    // become captions.
                    s = s.TrimStart('-', ' ');

                    string s2 = string.Empty;

                    // Without wind the second caption stays empty.
                    if (b.WindGiven)
                    {
                        s2 = EvidenceDescription[1 + index];
                        s2 = s2.TrimStart('-', ' ');
                    }

                    // Element size and the torsion-factor setting are taken from this norm's
                    // current Globals.
                    return new EvidenceResultControl(this, b, options, s, s2, Globals.ElemSize, Globals.UseTorsionFactor);
                }
                else
                    return base.giveResultControl(b, options, floor, wall, sup, isWall);
            }
            catch (Exception)
            {
                // An exception such as an index past the end of EvidenceDescription also leads to
                // the base control.
                return base.giveResultControl(b, options, floor, wall, sup, isWall);
            }
        }

        

        /// <summary>
        /// Typed view of the loaded settings; the cast throws InvalidCastException if
        /// _globalSettings holds an object of another type.
        /// </summary>
        public DIN4149_1053_1_globals Globals
        {
            get
            {
                return (DIN4149_1053_1_globals)_globalSettings;
            }
        }
        
        #region FloorNumberDialog
        /// <summary>
        /// The dialog receives the current storey count and the single-floor-plan flag.
        /// </summary>
        public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
        {
            return new FloorNumberDialog(b.floors.Count, _singleFloorPlan);
        }
        #endregion

        #region DrawStiffnessPoint
        /// <summary>
        /// Draws a blue cross labelled "S" at the floor's stiffness midpoint and a red cross
        /// labelled "M" at its centroid, both converted from metres to plan centimetres. The
        /// caller's graphics state gs is restored before each marker. Any exception leaves the plan
        /// without the markers.
        /// </summary>
        public override void DrawStiffnessPoint(Building b, int floor, System.Drawing.Graphics g, System.Drawing.Drawing2D.GraphicsState gs, float xscale, float yscale)
        {
            try
            {
                // Before a calculation the floor's CalcVals may be of another type; the cast then
                // throws and the catch skips the drawing.
                DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)b.floors[floor].CalcVals;
                System.Drawing.Pen p1 = new System.Drawing.Pen(System.Drawing.Color.Blue);
                System.Drawing.Pen p2 = new System.Drawing.Pen(System.Drawing.Color.Red);
                // The font and both pens are disposed at the end of the try block.
                System.Drawing.Font f = new System.Drawing.Font("Arial", 30F);

                // Midpoints are stored in metres and drawn in centimetres. A NaN stiffness
                // midpoint, as with no stiffness, is moved to -500, outside the plan, instead of
                // failing the transform.
                float xs = (float)fv.StiffnessMidpointX * 100;
                float ys = (float)fv.StiffnessMidpointY * 100;
                if (float.IsNaN(xs))
                    xs = -500;
                if (float.IsNaN(ys))
                    ys = -500;
                // The centroid is converted the same way, so 4.8 m becomes 480.
                float xc = (float)fv.CentroidX * 100;
                float yc = (float)fv.CentroidY * 100;

                // Each marker starts from the caller's saved state. Afterwards the state is saved
                // again so the second marker can start from the same base.
                g.Restore(gs);

                gs = g.Save();

                // Scaling, translating, then unscaling moves the origin to the model point. The
                // marker lines and text keep their unscaled size whatever the zoom.
                System.Drawing.Drawing2D.Matrix m = g.Transform.Clone();
                m.Scale(xscale, yscale);
                m.Translate(xs, ys);
                m.Scale(1.0F / xscale, 1.0F / yscale);
                g.Transform = m;

                // Two diagonal strokes from -4 to 4 around the translated origin form the cross.
                g.DrawLine(p1, -4, -4, 4, 4);
                g.DrawLine(p1, -4, 4, 4, -4);

                // This matrix flips the y axis so the text is not drawn mirrored in the y-up plan.
                // It also centres the text horizontally on the marker and offsets it vertically.
                System.Drawing.Drawing2D.Matrix m1 = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, (f.Height / -2), 0 + f.Height);
                System.Drawing.Drawing2D.Matrix m2 = g.Transform.Clone();
                m2.Multiply(m1);
                g.Transform = m2;
                // GenericTypographic leaves out the padding GDI+ adds around text, so the label
                // starts at the transformed origin.
                g.DrawString("S", f, System.Drawing.Brushes.Blue, 0, 0, System.Drawing.StringFormat.GenericTypographic);

                // Back to the caller's state before the centroid marker, so the stiffness-midpoint
                // translation does not add to the centroid one.
                g.Restore(gs);

                m = g.Transform.Clone();
                m.Scale(xscale, yscale);
                m.Translate(xc, yc);
                m.Scale(1.0F / xscale, 1.0F / yscale);
                g.Transform = m;

                g.DrawLine(p2, -4, -4, 4, 4);
                g.DrawLine(p2, -4, 4, 4, -4);

                m2 = g.Transform.Clone();
                // The "M" label uses a vertical offset of -4 instead of f.Height, so it is placed
                // differently relative to its cross than the "S" label is.
                m1 = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, (f.Height / -2), -4);
                m2.Multiply(m1);
                g.Transform = m2;
                g.DrawString("M", f, System.Drawing.Brushes.Red, 0, 0, System.Drawing.StringFormat.GenericTypographic);

                f.Dispose();
                p1.Dispose();
                p2.Dispose();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region doCalc
        /// <summary>
        /// Interactive run: message boxes and the simplified-check step are shown.
        /// </summary>
        public override bool doCalc(Building b, Options opts)
        {
            return doCalc(b, opts, false);
        }

        /// <summary>
        /// Batch run: the simplified check is skipped, and the computational check follows when the
        /// supporting-walls check does not return No.
        /// </summary>
        public override bool doBatchCalc(Building b, Options opts)
        {
            return doCalc(b, opts, true);
        }
        /// <summary>
        /// Returns true when the run reaches its end, also when only the simplified check was done
        /// and its answer was not Yes, and false on every abort or exception. Order matters: input
        /// files must be written before the external program runs, unit loads read after it, and
        /// floor 0 copied before any per-floor loop.
        /// </summary>
        public virtual bool doCalc(Building b, Options opts, bool silent)
        {
            // The cast requires the building created by GiveInitBuilding. It sits before the try
            // block, so a building of another type throws to the caller instead of returning
            // false.
            BuildingDIN1053_1 building = (BuildingDIN1053_1)b;
            // The log window is created up front so each later step can write to it; most early
            // exits dispose it again.
            LogForm output = new LogForm(Text_DIN1053_1_2D.calcOutputForm_Caption);

            try
            {
                // The external load-distribution program can only be driven from a 32-bit process,
                // so a 64-bit run stops here and reports failure. In silent batch mode the message
                // box is skipped and only false is returned.
                if (Environment.Is64BitProcess && Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    if (!silent)
                        XtraMessageBox.Show(CommonText.Not_64bit_compatible, CommonText.Info, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                ResetSupportingWalls(building);
                // Cleared before any check, so a run that stops early leaves giveResultControl and
                // the report without computational results.
                ComputationalEvidenceDone = false;
                _resultsAvailable = false;

                // If the user answers No to the supporting-walls check, the calculation stops
                // without results.
                if (DialogResult.No == CheckSupporting(building, false, true, silent))
                {
                    if (output != null)
                        output.Dispose();
                    return false;
                }

                // usedMasonryTypes is shared state: it is cleared and refilled here, and both the
                // walls file and the masonry-type file number types by their position in it.
                Basics.usedMasonryTypes.Clear();
                foreach (var floor in building.floors)
                {
                    floor.findMaxValues();

                    // In single-floor-plan mode only the walls of floor 0 register their masonry
                    // types. The other floors are copies.
                    if (!_singleFloorPlan || (b.floors.IndexOf(floor) == 0))
                    {
                        foreach (var wall in floor.walls)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
                        }
                    }
                }

                // DoSimpleEvidence reports through ref whether the simplified check completed and
                // which answer decides the computational check; false from it ends the run.
                DialogResult Result = DialogResult.None;
                if (!silent)
                {
                    if (!DoSimpleEvidence(building, ref simpleEvidenceCompleted, ref Result))
                    {
                        if (output != null)
                            output.Dispose();
                        return false;
                    }
                }
                else
                    Result = DialogResult.Yes;

                // Silent batch runs skip the simplified check and its question, and always
                // continue with the computational check.
                if (DialogResult.Yes == Result)
                {
                        output.Message(Text_DIN1053_1_2D.CalcMsg_Starte_Berechnung);
                        output.Message("");
                        output.Show();
                        // Lets the log window paint before the file writing below runs on this
                        // thread.
                        Application.DoEvents();

                        if (_singleFloorPlan)
                        {
                            // Input files are written in this order before the external program
                            // starts. WriteNormParams and WriteMasonryTypes rethrow errors, which
                            // end the run through the outer catch; the walls and slab writers show
                            // their error and return, and the run goes on.
                            WriteNormParams(building);

                            SingleFPMode_WriteWalls(building);
                            SingleFPMode_WriteSlabs(building);
                            WriteMasonryTypes(building);

                            doExternalProg exec = new doExternalProg(callFortran);
                            bool success = false;
                            // The external program runs on a delegate thread while this loop pumps
                            // the message queue every 100 ms. That keeps the log window repainting
                            // and responsive until the run completes. EndInvoke then collects the
                            // success flag and rethrows any exception raised inside callFortran.
                            IAsyncResult res = exec.BeginInvoke(SurchargeProgram, compEvidPath, output, out success, null, null);
                            while (!res.IsCompleted)
                            {
                                Application.DoEvents();
                                Thread.Sleep(100);
                            }
                            exec.EndInvoke(out success, res);
                            // On failure the marquee progress bar is stopped. With the log window
                            // still visible the load-distribution error is shown; otherwise the
                            // warning from the Nachweis_abgebrochen resources appears. In silent
                            // mode nothing is shown, and a hidden log window is disposed.
                            if (!success)
                            {
                                output.marqueeProgressBarControl1.Properties.Stopped = true;
                                if (!silent)
                                {
                                    if (output.Visible)
                                        XtraMessageBox.Show(Text_DIN1053_1_2D.EvidenceErrMsg_Berechnung_Auflasten, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    else
                                        XtraMessageBox.Show(Text_DIN4149_comp_common.EvidenceMsg_Nachweis_abgebrochen, Text_DIN4149_comp_common.EvidenceMsgHeader_Nachweis_abgebrochen, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else if (!output.Visible)
                                    output.Dispose();
                                return false;
                            }

                            // Every calculation starts from fresh result objects for floor 0 and
                            // its walls, so no value from an earlier run survives. NormVals are
                            // replaced only when they are missing or of another type. Wall data of
                            // the right type that the user entered is kept.
                            building.floors[0].CalcVals = new DINCompSpecifics_Floor();
                            foreach (var wall in building.floors[0].walls)
                            {
                                wall.CalcVals = new DIN1053_1_Specifics_Wall();
                                if ((wall.NormVals == null) || (wall.NormVals.GetType() != typeof(Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData)))
                                    wall.NormVals = new Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData();
                            }

                            // Unit loads can only be read after the external program has written
                            // them. They are read in the same order the walls file lists them: all
                            // walls of floor 0 first, then all supports. This must run after the
                            // CalcVals objects above are created, because the values are stored
                            // into them.
                            SingleFPMode_ReadUnitLoads(building);

                            // In single-floor-plan mode only floor 0 holds real geometry. Its
                            // walls, supports and result objects are copied to the other floors
                            // before any per-floor loop below uses them.
                            SFP_CopyFirstFloor(building);
                        }
                        else
                            throw new ApplicationException("MFP in SFP-only");




                    // Total height in metres over all storeys, passed to CalcMidpoints; three
                    // storeys of 300 cm give 9 m.
                    double buildingHeight = 0;
                        foreach (var floor in building.floors)
                        {
                            buildingHeight += floor.Height/100;
                        }

                        // Two stiffness matrices per floor, one for each horizontal direction.
                        // CalcGroundAccel uses them for the oscillation periods.
                        double[,][,] stMatrices = new double[building.floors.Count, 2][,];
                        // Reset before the storey loop, so a value from an earlier run does not
                        // carry over.
                        building.TorsionCondFulfilled = true;
                        foreach (Floor floor in building.floors)
                        {
                            output.Message("");
                            output.Message(String.Format(@" Floor {0}", building.floors.IndexOf(floor) + 1));
                            output.Message("");
                            output.Message(@" Calculating stiffness values and excentricities.......");
                            // The eccentricities below read fv's stiffness midpoint and centroid,
                            // so they come after this call.
                            CalcMidpoints(building, floor, buildingHeight);

                            // excentricities
                            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)floor.CalcVals;
                            
                            // Bounding box of the slab outline in cm. The maximums start at 0 and
                            // the minimums at double.MaxValue, so the first vertex sets both
                            // minimums.
                            double xsize = 0;
                            double ysize = 0;
                            double xMin = double.MaxValue;
                            double yMin = double.MaxValue;
                            foreach (System.Drawing.PointF p in floor.slab.edgePolygon)
                            {
                                xsize = Math.Max(xsize, p.X);
                                ysize = Math.Max(ysize, p.Y);
                                xMin = Math.Min(xMin, p.X);
                                yMin = Math.Min(yMin, p.Y);
                            }
                            // Slab bounds are in cm, so dividing by 100 gives metres. The random
                            // eccentricity is 5 % of the plan extent, so a 12 m extent gives 0.6
                            // m.
                            double xDim = (xsize - xMin) / 100;
                            double yDim = (ysize - yMin) / 100;
                            // Distance in metres between stiffness midpoint and centroid along
                            // each axis; a midpoint at 5.2 m and a centroid at 4.8 m give 0.4 m in
                            // either order because of Math.Abs.
                            fv.RealExcentricityX = Math.Abs(fv.StiffnessMidpointX - fv.CentroidX);
                            fv.RealExcentricityY = Math.Abs(fv.StiffnessMidpointY - fv.CentroidY);
                            fv.RandomExcentricityX = 0.05 * xDim;
                            fv.RandomExcentricityY = 0.05 * yDim;

                            output.Message(@" Calculating torsion stiffness and flexibility matrix.......");
                            CalcFlexibilityMatrix(floor);

                            output.Message(@" Calculating max/min excentricities.......");
                            // xDim and yDim in metres are passed on, the same extents used for the
                            // random eccentricity above.
                            CalcExtraExcentricities(building, floor, xDim, yDim);

                            output.Message(@" Preparing matrices for oscillation periods.......");
                            // Fills this storey's two slots of stMatrices. CalcGroundAccel needs
                            // the entries of every storey, so it runs only after this loop.
                            FillStiffnessMatrices(building, floor, stMatrices);

                            output.Message(@" Calculating floor mass.......");
                            CalcEquFloorMass(building, floor);
                        }

                        output.Message("");
                        output.Message(@" Calculating ground acceleration.......");
                        // Both values are filled through ref by CalcGroundAccel and then passed to
                        // CalcFloorForces.
                        double dGroundAccelerationDesignValue = 0;
                        double dGroundAccelerationPeriod = 0;
                        // If the ground acceleration cannot be determined, the run ends with
                        // false. The log window stays enabled so the messages remain readable.
                        if (!CalcGroundAccel(building, stMatrices, ref dGroundAccelerationDesignValue, ref dGroundAccelerationPeriod, output, silent))
                        {
                            if (!output.IsDisposed && !output.Disposing)
                                output.Enable();
                            return false;
                        }

                        output.Message(@" Distributing ground force among floors.......");
                        CalcFloorForces(building, dGroundAccelerationDesignValue, dGroundAccelerationPeriod);

                        // Stays 1 unless the single-floor-plan scaling below replaces it; it
                        // multiplies every unit load used in the wall and support loads.
                        double loadFactor = 1;
                        if (_singleFloorPlan)
                        {
                            // Sum of the external program's unit loads over floor 0. For example,
                            // a wall with UnitLoad 1.5 and length 400 cm adds 6, and a support
                            // with UnitLoad 2 adds 2.
                            double totalUnitLoad = 0;
                            foreach (var wall in building.floors[0].walls)
                            {
                                // UnitLoad is taken per metre of wall, so it is multiplied by the
                                // wall length converted from cm to m. Supports add their UnitLoad
                                // directly.
                                totalUnitLoad += ((DINCompSpecifics_Wall)wall.CalcVals).UnitLoad * wall.Length / 100;
                            }

                            foreach (var support in building.floors[0].supports)
                                totalUnitLoad += support.UnitLoad;

                            double computedFP = building.floors[0].slab.edgePolygon.Area();
                            foreach (Polygon opening in building.floors[0].slab.openings)
                                computedFP -= opening.Area();

                            // Scales the unit loads from the external program so that their sum
                            // equals the net slab area in m². The edge polygon area in cm² minus
                            // the openings is divided by 10000. For example, 1,200,000 cm² net
                            // gives 120 m². With a summed unit load of 60, the factor is 2.0. A
                            // summed unit load of zero would make the factor infinite.
                            loadFactor = computedFP / 10000 / totalUnitLoad;
                        }

                        // Floors are processed from the top down. The weight sums and forces of a
                        // storey build on the storeys above it.
                        for (int floorIndex = building.floors.Count - 1; floorIndex >= 0; floorIndex--)
                        {
                            Floor floor = building.floors[floorIndex];
                            output.Message("");
                            output.Message(String.Format(@" Floor {0}", floorIndex + 1));
                            output.Message("");

                            // Displacement vectors and weight sums of this storey are prepared
                            // before any wall load; CalcWallNormalForces reads the floor's
                            // SlabWeightSum, LiveLoadSum and LiveLoadSumNoPsi.
                            CalcGlobalDisplVectors(building, floor, floorIndex, this);
                            PrepareWeightSums(building, floor, floorIndex);

                            output.Message(@" Distributing loads among walls and calculating evidence.......");
                            // Support loads use the same loadFactor as the walls.
                            CalcSupportSurcharges(building, floor, loadFactor);

                            foreach (Wall wall in floor.walls)
                            {
                                // Normal forces are computed for every wall, supporting or not;
                                // shear forces and checks only for supporting walls.
                                CalcWallNormalForces(building, floor, floorIndex, wall, loadFactor);

                                if (wall.IsSupporting)
                                {
                                    double dWallShearForce = 0;
                                    // The shear force comes back through ref and goes straight to
                                    // CalcEvidence; the checks below read the values in cv after
                                    // that call.
                                    CalcWallShearForces(building, floor, floorIndex, wall, ref dWallShearForce);
                                    CalcEvidence(building, floor, dWallShearForce, wall);

                                    DIN1053_1_Specifics_Wall cv = (DIN1053_1_Specifics_Wall)wall.CalcVals;



                                    // Nachweis Wandfuß, Normalkräfte
                                    DIN1053_1_Specifics_Wall.EvidVals ev = cv.EvidNormalForceFoot;

                                    // Each check appends one EvidenceStatus to wallEvidences. It
                                    // starts as provided and is switched off on failure, and
                                    // resultText receives the inequality that decided it.
                                    EvidenceStatus es = new EvidenceStatus("NormalForceFoot", true, true, Text_DIN1053_1_2D.EvidenceStatusResText_NormalForceFoot);
                                    // The limit is one eighteenth of the wall length in metres,
                                    // with the length given in cm. A 360 cm wall gives 3.6 / 18 =
                                    // 0.2 m. Below this eccentricity the mean stress is checked
                                    // against β_R / γ. At or above it the edge stress may reach
                                    // 1.33 times that value.
                                    if (ev.Excentricity_WallDir < (wall.Length / 100 / 18))
                                    {
                                        // A stress of zero or below is also recorded as not
                                        // provided, not only one above the limit. A wall without
                                        // compression fails this check.
                                        if ((cv.EvidNormalForceFoot.Stress_Total_NF_Evid > cv.beta_R / Globals.Gamma_M_EQ) || (cv.EvidNormalForceFoot.Stress_Total_NF_Evid <= 0))
                                        {
                                            es.provided = false;
                                            es.resultText += "(σ_m > β_R / γ)";
                                        }
                                        else
                                            es.resultText += "σ_m <= β_R / γ";
                                        cv.wallEvidences.Add(es);
                                    }
                                    else
                                    {
                                        // Worked limits: with β_R = 4.0 and Gamma_M_EQ = 1.33, the
                                        // centric limit is about 3.01 and this limit is 1.33 × 4.0
                                        // / 1.33 = 4.0. A stress of 3.5 would fail the first
                                        // branch but passes here.
                                        if ((cv.EvidNormalForceFoot.Stress_Total_NF_Evid > 1.33 * cv.beta_R / Globals.Gamma_M_EQ) || (cv.EvidNormalForceFoot.Stress_Total_NF_Evid <= 0))
                                        {
                                            es.provided = false;
                                            es.resultText += "(max σ_R > 1.33 * β_R / γ)";
                                        }
                                        else
                                            es.resultText += "max σ_R <= 1.33 * β_R / γ";
                                        cv.wallEvidences.Add(es);
                                    }

                                    // Nachweis Wandmitte, Normalkräfte
                                    es = new EvidenceStatus("NormalForceMiddle", true, true, Text_DIN1053_1_2D.EvidenceStatusResText_NormalForceMiddle);
                                    ev = cv.EvidNormalForceMiddle;
                                    // Wall width is in mm, so dividing by 1000 gives metres. A 240
                                    // mm wall gives 0.24 / 18 ≈ 0.0133 m out of plane. Both the
                                    // in-plane and the out-of-plane eccentricity must stay below
                                    // their limits to use the mean-stress check.
                                    if ((ev.Excentricity_WallDir < (wall.Length / 100 / 18)) && (ev.Excentricity_OutDir < (wall.Width / 1000 / 18)))
                                    {
                                        if ((cv.EvidNormalForceMiddle.Stress_Total_NF_Evid > cv.beta_R / Globals.Gamma_M_EQ) || (cv.EvidNormalForceMiddle.Stress_Total_NF_Evid <= 0))
                                        {
                                            es.provided = false;
                                            es.resultText += "(σ_m > β_R / γ)";
                                        }
                                        else
                                            es.resultText += "σ_m <= β_R / γ";
                                        cv.wallEvidences.Add(es);
                                    }
                                    else
                                    {
                                        if ((cv.EvidNormalForceMiddle.Stress_Total_NF_Evid > 1.33 * cv.beta_R / Globals.Gamma_M_EQ) || (cv.EvidNormalForceMiddle.Stress_Total_NF_Evid <= 0))
                                        {
                                            es.provided = false;
                                            es.resultText += "(max σ_R > 1.33 * β_R / γ)";
                                        }
                                        else
                                            es.resultText += "max σ_R <= 1.33 * β_R / γ";
                                        cv.wallEvidences.Add(es);
                                    }

                                    // Nachweis Wand, Schubkräfte
                                    es = new EvidenceStatus("ShearForceFoot", true, true, Text_DIN1053_1_2D.EvidenceStatusResText_ShearForceFoot);
                                    // The shear check fails if τ exceeds max τ / γ. It also fails
                                    // if the shear stress is zero or negative.
                                    if ((cv.EvidShearForceFoot.Stress_ShearForce > cv.EvidShearForceFoot.MaxStress_ShearForce / Globals.Gamma_M_EQ) || (cv.EvidShearForceFoot.Stress_ShearForce <= 0))
                                    {
                                        // For example, max τ = 0.3 with γ = 1.33 gives a limit of
                                        // about 0.226; τ = 0.2 passes and τ = 0.25 fails.
                                        es.provided = false;
                                        es.resultText += "(τ > max τ / γ)";
                                    }
                                    else
                                        es.resultText += "τ <= max τ / γ";
                                    cv.wallEvidences.Add(es);

                                    #region Windnachweise
                                    // The wind checks repeat the earthquake checks with the wind
                                    // partial factor Gamma_M_Wind. They are added only when wind
                                    // is given. The report and giveResultControl rely on that same
                                    // condition.
                                    if (b.WindGiven)
                                    {
                                        // Nachweis Wandfuß, Normalkräfte
                                        es = new EvidenceStatus("NormalForceFootWind", true, true, Text_DIN1053_1_2D.EvidenceStatusResText_NormalForceFootWind);
                                        // ev now refers to the wind foot values; the eccentricity
                                        // picks the branch just as in the earthquake check.
                                        ev = cv.EvidNormalForceFoot_Wind;
                                        if (ev.Excentricity_WallDir < (wall.Length / 100 / 18))
                                        {
                                            // The same limits as the earthquake case apply, but
                                            // with the wind partial factor. The default is 2.0
                                            // instead of 1.33.
                                            if ((cv.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid > cv.beta_R / Globals.Gamma_M_Wind) || (cv.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid <= 0))
                                            {
                                                es.provided = false;
                                                es.resultText += "(σ_m > β_R / γ)";
                                            }
                                            else
                                                es.resultText += "σ_m <= β_R / γ";
                                            cv.wallEvidences.Add(es);
                                        }
                                        else
                                        {
                                            // With β_R = 4.0 and the default wind factor 2.0, this
                                            // limit is 1.33 × 4.0 / 2.0 = 2.66, against 2.0 in the
                                            // centric branch.
                                            if ((cv.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid > 1.33 * cv.beta_R / Globals.Gamma_M_Wind) || (cv.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid <= 0))
                                            {
                                                es.provided = false;
                                                es.resultText += "(max σ_R > 1.33 * β_R / γ)";
                                            }
                                            else
                                                es.resultText += "max σ_R <= 1.33 * β_R / γ";
                                            cv.wallEvidences.Add(es);
                                        }

                                        // Nachweis Wandmitte, Normalkräfte
                                        es = new EvidenceStatus("NormalForceMiddleWind", true, true, Text_DIN1053_1_2D.EvidenceStatusResText_NormalForceMiddleWind);
                                        ev = cv.EvidNormalForceMiddle_Wind;
                                        // As for earthquake, both eccentricities must stay under
                                        // their limits for the mean-stress branch.
                                        if ((ev.Excentricity_WallDir < (wall.Length / 100 / 18)) && (ev.Excentricity_OutDir < (wall.Width / 1000 / 18)))
                                        {
                                            if ((cv.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid > cv.beta_R / Globals.Gamma_M_Wind) || (cv.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid <= 0))
                                            {
                                                es.provided = false;
                                                es.resultText += "(σ_m > β_R / γ)";
                                            }
                                            else
                                                es.resultText += "σ_m <= β_R / γ";
                                            cv.wallEvidences.Add(es);
                                        }
                                        else
                                        {
                                            if ((cv.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid > 1.33 * cv.beta_R / Globals.Gamma_M_Wind) || (cv.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid <= 0))
                                            {
                                                es.provided = false;
                                                es.resultText += "(max σ_R > 1.33 * β_R / γ)";
                                            }
                                            else
                                                es.resultText += "max σ_R <= 1.33 * β_R / γ";
                                            cv.wallEvidences.Add(es);
                                        }

                                        // Nachweis Wand, Schubkräfte
                                        es = new EvidenceStatus("ShearForceFootWind", true, true, Text_DIN1053_1_2D.EvidenceStatusResText_ShearForceFootWind);
                                        // The wind shear limit uses the wind maximum shear stress
                                        // and the wind factor, so max τ = 0.3 with 2.0 gives 0.15.
                                        if ((cv.EvidShearForceFoot_Wind.Stress_ShearForce > cv.EvidShearForceFoot_Wind.MaxStress_ShearForce / Globals.Gamma_M_Wind) || (cv.EvidShearForceFoot_Wind.Stress_ShearForce <= 0))
                                        {
                                            es.provided = false;
                                            es.resultText += "(τ > max τ / γ)";
                                        }
                                        else
                                            es.resultText += "τ <= max τ / γ";
                                        cv.wallEvidences.Add(es);
                                    }
                                    #endregion
                                }
                            }
                        }
                        // The log window is enabled and closed only after all storeys are
                        // finished; the flag set next is what the result control and report check.
                        output.Enable();
                        output.Close();

                        ComputationalEvidenceDone = true;
                }

                // These intermediate files are deleted after each run, including runs where the
                // computational check was not started.
                File.Delete(JacobiTmpFile);
                File.Delete(K_MatrixFile);
                File.Delete(massesFile);
                File.Delete(JacobiOutFile);
                File.Delete(EigenformFile);
                File.Delete(periFile);

                // The order of the descriptions matters. The simplified check comes first if it
                // was done, then the earthquake check, then wind. giveResultControl picks entries
                // by index on exactly this order.
                _evidDescr = new List<string>(3);
                if (simpleEvidenceCompleted)
                    _evidDescr.Add(Text_DIN4149_common.ReportEvidenceDescription_Vereinfachter_Nachweis);
                // The earthquake and wind entries are added only after a complete computational
                // check; the wind entry also needs wind to be given.
                if (ComputationalEvidenceDone)
                {
                    _evidDescr.Add(Text_DIN1053_1_2D.ReportEvidenceDescription_DIN4149_DIN1053_1_2D_Erdbeben);
                    if (b.WindGiven)
                    {
                        _evidDescr.Add(Text_DIN1053_1_2D.ReportEvidenceDescription_DIN1053_1_2D_Wind);
                    }
                }

                // Set also when only the simplified check ran.
                _resultsAvailable = true;

                if (output != null)
                    output.Dispose();
                return true;
            }
            catch (Exception e)
            {
                // The exception text is written to the log window and false is returned.
                if (output != null)
                    output.Message(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Computes foot and mid-height normal forces of one wall for the earthquake and the wind
        /// combination. The foot force sums the roof load, the slab load from the wall's scaled
        /// unit load, and the self-weight over this and every higher storey, using this wall's
        /// width and material for each storey height. The mid-height force removes half of this
        /// storey's own wall weight. doCalc's top-down loop supplies the storey index and
        /// loadFactor.
        /// </summary>
        public void CalcWallNormalForces(BuildingDINcomp_base building, Floor f, int floorIndex, Wall w, double loadFactor)
        {
            DIN1053_1_Specifics_Wall cv = (DIN1053_1_Specifics_Wall)w.CalcVals;
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;

            #region Normalkräfte

            // The foot sums are reset because the loop below adds to them.
            cv.NormalForceFootFromWalls = 0;
            cv.NormalForceFootFromWallsWind = 0;

            // Wall self-weight is summed over this storey and all storeys above it. Each term is
            // width in m times storey height in m times density times 9.81 / 1000. For example,
            // 0.24 × 2.75 × 1800 × 9.81 / 1000 ≈ 11.65 per metre. The result is multiplied by the
            // wall length in metres below.
            for (int i = building.floors.Count - 1; i >= floorIndex; i--)
            {
                cv.NormalForceFootFromWalls += (w.Width / 1000.0) * (building.floors[i].Height / 100) * Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000;
                // The wind combination uses the identical wall weight. Only roof and slab loads
                // differ between the two combinations.
                cv.NormalForceFootFromWallsWind += (w.Width / 1000.0) * (building.floors[i].Height / 100) * Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000;
            }

            // Per-metre weight times wall length: 11.65 per metre on a 400 cm wall gives 46.6.
            cv.NormalForceFootFromWalls *= ((double)w.Length / 100);
            cv.NormalForceFootFromWallsWind *= ((double)w.Length / 100);

            // The roof values come from the top storey's slab material, which must be a
            // MaterialSlab_roof; the as cast gives null for any other material.
            MaterialSlab_roof roof = ((Building)building).floors[((Building)building).floors.Count - 1].slab.Material as MaterialSlab_roof;



            // Overall factor for the accidental combination as cited. Roof live load enters with
            // CombinationCoefficient2 in the earthquake case.
            double live = 1.0; // Gesamt-LF 1.0 nach DIN 1055-100:2001-03 8.1
            // For example, self-weight 2.0, live load 1.0 and coefficient 0.5 give 2.5 here and
            // 3.0 in the wind line below.
            cv.NormalForceFootFromRoof = roof.RoofSelfWeight + (live * roof.CombinationCoefficient2 * roof.LiveLoad2);
            // The wind combination takes the full roof live load without a combination
            // coefficient.
            cv.NormalForceFootFromRoofWind = roof.RoofSelfWeight + (roof.LiveLoad2);
            // In the distributed modes the roof load per m² is spread by the wall's
            // RoofLoadDistrFactor over the whole roof area. Area() returns cm², so dividing by
            // 10000 gives m². Only in OnlyUnitWall mode does the roof load follow the scaled unit
            // load per metre of wall.
            if (building.RoofLoadDistrMode != Building.RoofLoadDistributionMode.unitLoad)
            {
                cv.NormalForceFootFromRoof *= w.RoofLoadDistrFactor;
                // For example, 2.5 per m², a distribution factor of 0.05 and an outline of
                // 1,000,000 cm² give 2.5 × 0.05 × 100 = 12.5. The area is taken from floor 0's
                // outline without subtracting openings.
                cv.NormalForceFootFromRoof *= building.floors[0].slab.edgePolygon.Area() / 10000; //Dachfläche in m²
                cv.NormalForceFootFromRoofWind *= w.RoofLoadDistrFactor;
                cv.NormalForceFootFromRoofWind *= building.floors[0].slab.edgePolygon.Area() / 10000; //Dachfläche in m²
            }
            else
            {
                // Unit-load mode: 2.5 × UnitLoad 1.2 × loadFactor 2.0 × a 4 m wall gives 24.
                cv.NormalForceFootFromRoof *= cv.UnitLoad * loadFactor;
                cv.NormalForceFootFromRoof *= w.Length / 100;
                cv.NormalForceFootFromRoofWind *= cv.UnitLoad * loadFactor;
                cv.NormalForceFootFromRoofWind *= w.Length / 100;
            }

            // Slab loads reuse the wall's scaled unit load per metre. The earthquake case uses the
            // live load with combination coefficient, the wind case the live load without it.
            cv.NormalForceFootFromSlabs = (fv.SlabWeightSum + fv.LiveLoadSum) * cv.UnitLoad * loadFactor * w.Length / 100;
            // Worked earthquake value: slab weight sum 5, live load sum 2, UnitLoad 1.2,
            // loadFactor 2.0 and a 400 cm wall give 7 × 1.2 × 2.0 × 4 = 67.2; the wind line
            // differs only in the live load sum used.
            cv.NormalForceFootFromSlabsWind = (fv.SlabWeightSum + fv.LiveLoadSumNoPsi) * cv.UnitLoad * loadFactor * w.Length / 100;

            // Each combination's foot force is the sum of its three parts computed above.
            cv.NormalForceFoot = cv.NormalForceFootFromRoof + cv.NormalForceFootFromSlabs + cv.NormalForceFootFromWalls;
            cv.NormalForceFootWind = cv.NormalForceFootFromRoofWind + cv.NormalForceFootFromSlabsWind + cv.NormalForceFootFromWallsWind;

            // Mid-height force removes half of this storey's own wall weight from the foot force.
            // With 11.65 per metre at foot level from this storey alone, 5.83 per metre is
            // removed.
            cv.NormalForceMiddle = cv.NormalForceFoot - (w.Width / 1000.0) * (f.Height / 100) / 2 * (w.Length / 100) * Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000;
            // The wind mid-height force subtracts the same half-storey wall weight as the
            // earthquake one.
            cv.NormalForceMiddleWind = cv.NormalForceFootWind - (w.Width / 1000.0) * (f.Height / 100) / 2 * (w.Length / 100) * Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000;
            #endregion

        }

        /// <summary>
        /// Writes the code file the external program reads: the class name, a fixed 0, the
        /// orthogonal factor, the zone factor, the subsoil values S, Tb, Tc and Td, then the
        /// use-type, significance and non-structural lines.
        /// </summary>
        protected void WriteNormParams(BuildingDIN1053_1 b)
        {
            // The external program expects '.' as decimal separator, so the invariant culture is
            // set while writing. The previous culture is restored in finally on every path. The
            // catch block also restores it before showing the message box.
            CultureInfo temp = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {

                // The file is overwritten on each run. Use type, significance category and
                // non-structural class are 1-based indexes into the parameter tables, so use type
                // 1 reads entry 0. A significance category of 0 or below writes the building's own
                // SignificanceFactor paired with 1, for example "1.2, 1" for a factor of 1.2 under
                // the invariant culture.
                using (StreamWriter sw = new StreamWriter(NormParamsFile, false))
                {
                    // Code
                    sw.WriteLine(NormClassName);

                    // Baugrundboden
                    sw.WriteLine(0); // Baugrund
                    // The numbers are written one per line in a fixed order that the external
                    // program reads by position. Reordering or inserting lines shifts every later
                    // value.
                    sw.WriteLine(DIN4149_base.dinParams.orthogonalFactor);

                    // Zone
                    sw.WriteLine(DIN4149_base.dinParams.eqFactors[b.EQZone]);

                    // Untergrund
                    DIN4149_base.UGClass ug = new DIN4149_base.UGClass();
                    // The last matching subsoil/bedrock row wins. Without a match, a
                    // default-constructed UGClass is written.
                    foreach (var ugparamLine in DIN4149_base.dinParams.ugParameters)
                    {
                        // A row is taken only when both the subsoil class and the bedrock class
                        // match.
                        if ((b.SubSoilClass == ugparamLine.SubSoilClass) && (b.BedrockClass == ugparamLine.BedrockClass))
                        {
                            ug = ugparamLine;
                        }
                    }


                    sw.WriteLine(ug.S);
                    sw.WriteLine(ug.Tb);
                    sw.WriteLine(ug.Tc);
                    sw.WriteLine(ug.Td);




                    // Nutzungsart
                    sw.WriteLine(string.Format("{0}, {1}", DIN4149_base.dinParams.useTypeParams[b.UseType - 1].value1, DIN4149_base.dinParams.useTypeParams[b.UseType - 1].value2));

                    // Bedeutungskategorie
                    if (b.SignificanceCategory > 0)
                        sw.WriteLine(string.Format("{0}, {1}", DIN4149_base.dinParams.signiLantatraFactors[b.SignificanceCategory - 1].value1, DIN4149_base.dinParams.signiLantatraFactors[b.SignificanceCategory - 1].value2));
                    else
                        sw.WriteLine(String.Format("{0}, {1}", b.SignificanceFactor, 1.0));

                    // nicht tragende Bauelemente
                    sw.WriteLine(DIN4149_base.dinParams.nonStrElemsParams[(int)b.NonstrElements - 1]);
                }
            }
            catch (Exception e)
            {
                Thread.CurrentThread.CurrentCulture = temp;
                XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrowing ends doCalc through its outer catch, so the external program is not
                // started after this file failed.
                throw;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = temp;
            }
        }

        /// <summary>
        /// Writes the walls file by positional line groups. The numbered comments mark the block
        /// positions the external program expects, including placeholder zeros.
        /// </summary>
        protected void SingleFPMode_WriteWalls(BuildingDIN1053_1 building)
        {
            CultureInfo temp = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // Overwritten on each run. After the header lines come the storey blocks, each
                // with the height, the count line, one line per wall and one per support.
                using (StreamWriter sw = new StreamWriter(WallFile, false))
                {
                    // 1, 2, 3, 4 unused
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    sw.WriteLine(0);

                    // 5
                    sw.WriteLine(1);

                    // 6
                    sw.WriteLine(building.ViscousDamping * 100);

                    // 7
                    sw.Write(building.floors.Count);
                    // Completes the line begun by the storey count, for example "3,1" for three
                    // storeys.
                    sw.WriteLine(",1");

                    // Every storey is written from floor 0, since in single-floor-plan mode all
                    // storeys share one plan. Storeys are listed from top to bottom.
                    for (int storey = building.floors.Count - 1; storey >= 0; storey--)
                    {
                        // 27
                        sw.WriteLine(building.floors[0].Height);

                        // 8
                        int suppCounter = 0;
                        // Only supporting walls are counted here; the count line then reads walls,
                        // supporting walls, supports, for example "12,9,2".
                        foreach (Wall w in building.floors[0].walls)
                        {
                            if (w.IsSupporting)
                                suppCounter++;
                        }
                        sw.WriteLine(String.Format("{0},{1},{2}", building.floors[0].walls.Count, suppCounter, building.floors[0].supports.Count));

                        // 9 - 12
                        foreach (Wall w in building.floors[0].walls)
                        {
                            // The coordinates are rounded in the model itself to 0.1. The file and
                            // later calculations then see the same geometry.
                            w.X1 = Math.Round(w.X1, 1);
                            w.Y1 = Math.Round(w.Y1, 1);
                            w.X2 = Math.Round(w.X2, 1);
                            w.Y2 = Math.Round(w.Y2, 1);

                            // A wall line holds both end points, the 1-based masonry type number
                            // and the supporting flag, for example "120.5,0,480,0,2,1" under the
                            // invariant culture.
                            sw.Write(w.X1.ToString() + ",");
                            sw.Write(w.Y1.ToString() + ",");
                            sw.Write(w.X2.ToString() + ",");
                            sw.Write(w.Y2.ToString() + ",");

                            // The wall's type is looked up in usedMasonryTypes; IndexOf gives -1
                            // when no entry matches, which writes 0.
                            Basics.MasonryCounter mc = new Basics.MasonryCounter(w.MaterialType);
                            // Masonry types are numbered from 1 in the order of usedMasonryTypes.
                            // WriteMasonryTypes uses the same numbering, so that list must not
                            // change between the two writes.
                            sw.Write((Basics.usedMasonryTypes.IndexOf(mc) + 1));
                            
                            // The supporting flag is written as 1 or 0.
                            sw.Write("," + Convert.ToInt32(w.IsSupporting).ToString());
                            sw.WriteLine();
                        }

                        // 13 unused
                        // 14 - 16 unused

                        foreach (Support s in building.floors[0].supports)
                        {
                            // Support coordinates are rounded in the model as well, like the wall
                            // ends.
                            s.X = Math.Round(s.X, 1);
                            s.Y = Math.Round(s.Y, 1);

                            // A support line holds x, y and the area divided by 100, for example
                            // "250.5,300,9" for an area of 900.
                            sw.Write(s.X.ToString() + ",");
                            sw.Write(s.Y.ToString() + ",");
                            // Support area is divided by 100 before writing.
                            sw.WriteLine(s.Area / 100);
                        }

                        // 17 - 19 unused
                    }
                }

                return;
            }
            catch (Exception e)
            {
                Thread.CurrentThread.CurrentCulture = temp;
                XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The error is shown and not rethrown, so doCalc goes on with the next writer.
                return;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = temp;
            }
        }

        /// <summary>
        /// Writes one slab block per storey: a load line, the closed outline and the closed
        /// openings, all taken from floor 0's geometry. Errors are shown and not rethrown.
        /// </summary>
        protected void SingleFPMode_WriteSlabs(BuildingDIN1053_1 building)
        {
            CultureInfo temp = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // One block per storey, top storey first. The top storey carries the roof slab's
                // weight, live load and coefficient. All others use floor 0's slab values.
                using (StreamWriter sw = new StreamWriter(SlabFile, false))
                {
                    // Counts down, so the first block belongs to the top storey.
                    for (int i = building.floors.Count - 1; i >= 0; i--)
                    {
                        if (i == building.floors.Count - 1)
                        {
                            // Load line format: self-weight as is, live load with two decimals and
                            // coefficient with one, for example "5.5,2.00,0.3".
                            sw.WriteLine(String.Format("{0},{1:f2},{2:f1}", building.floors[building.floors.Count - 1].slab.SelfWeight, building.floors[building.floors.Count - 1].slab.LiveLoad, building.floors[building.floors.Count - 1].slab.CombinationCoefficient));
                        }
                        else
                        {
                            sw.WriteLine(String.Format("{0},{1:f2},{2:f1}", building.floors[0].slab.SelfWeight, building.floors[0].slab.LiveLoad, building.floors[0].slab.CombinationCoefficient));
                        }

                        // Polygons are written closed. The count is one more than the vertex
                        // count, and the first point is repeated at the end. A square therefore
                        // gives a count of 5.
                        sw.WriteLine(building.floors[0].slab.edgePolygon.Count + 1);
                        foreach (System.Drawing.PointF p in building.floors[0].slab.edgePolygon)
                        {
                            // Vertices are written with one decimal, for example "1200.0,0.0".
                            sw.WriteLine(String.Format("{0:f1},{1:f1}", p.X, p.Y));
                        }
                        sw.WriteLine(String.Format("{0:f1},{1:f1}", building.floors[0].slab.edgePolygon[0].X, building.floors[0].slab.edgePolygon[0].Y));


                        // Openings follow the outline in the same closed format, preceded by their
                        // count. A count of 0 means no opening blocks.
                        sw.WriteLine(building.floors[0].slab.openings.Count);
                        foreach (Polygon op in building.floors[0].slab.openings)
                        {
                            // Each opening again has count + 1 lines, with its first vertex
                            // repeated last.
                            sw.WriteLine(op.Count + 1);
                            foreach (System.Drawing.PointF p in op)
                            {
                                sw.WriteLine(String.Format("{0:f1},{1:f1}", p.X, p.Y));
                            }
                            sw.WriteLine(String.Format("{0:f1},{1:f1}", op[0].X, op[0].Y));
                        }
                    }
                }

                return;
            }
            catch (Exception e)
            {
                Thread.CurrentThread.CurrentCulture = temp;
                XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The error is shown and not rethrown, so doCalc continues with the masonry types.
                return;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = temp;
            }
        }

        /// <summary>
        /// Writes one block per entry of usedMasonryTypes: "#nnn", the internal material name,
        /// "dummy", the stone strength or 0, 1, the width, density / 100, 1 and 1. A type with no
        /// matching wall material ends the write with an exception that reaches doCalc.
        /// </summary>
        protected void WriteMasonryTypes(BuildingDIN1053_1 building)
        {
            CultureInfo temp = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                using (StreamWriter sw = new StreamWriter(MasonryFile, false))
                {
                    // The numbering follows usedMasonryTypes, the same list the walls file takes
                    // its type numbers from.
                    foreach (Basics.MasonryCounter mc in Basics.usedMasonryTypes)
                    {
                        // Each block starts with the 1-based type number padded to three digits,
                        // so the first type is #001.
                        sw.WriteLine("#{0:d3}", (Basics.usedMasonryTypes.IndexOf(mc) + 1));

                        MaterialWall wallMatch = null;

                        // If several materials share the Id, the last match is the one written.
                        foreach (Material t in Basics.matLists.materials)
                        {
                            // Material ids are compared with the counter's masonryType; a match
                            // that is not a MaterialWall sets wallMatch to null through the as
                            // cast.
                            if (t.Id == mc.masonryType)
                            {
                                wallMatch = t as MaterialWall;
                            }
                        }

                        // A type with no matching wall material aborts the write with an
                        // exception. The catch shows it in a message box and passes it on to the
                        // caller.
                        if (wallMatch != null)
                        {
                            sw.WriteLine(wallMatch.InternalMaterialName);
                            sw.WriteLine("dummy");

                            // Only common masonry has a stone strength here; other wall materials
                            // write 0 on that line.
                            if (wallMatch is MaterialCommonMasonry)
                                sw.WriteLine(((MaterialCommonMasonry)wallMatch).Stonestrength);
                            else
                                sw.WriteLine(0);

                            sw.WriteLine(1);
                            
                            // Width and density follow; a density of 1800 is written as 18.
                            sw.WriteLine(wallMatch.Width);
                            // Density is written divided by 100.
                            sw.WriteLine(Convert.ToDouble(wallMatch[Text_NoTranslation.MaterialProperty_Rohdichte]) / 100);
                            sw.WriteLine(1);
                            sw.WriteLine(1);
                        }
                        else
                        {
                            Thread.CurrentThread.CurrentCulture = temp;
                            throw (new ApplicationException(Text_DIN1053_1_2D.EvidenceExceptionMsg_Wandtyp_nicht_gefunden));
                        }
                    }
                }

                return;
            }
            catch (Exception e)
            {
                Thread.CurrentThread.CurrentCulture = temp;
                XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrown so doCalc ends through its catch before the external program starts.
                throw;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = temp;
            }
        }

        /// <summary>
        /// Reads one number per line in invariant format. Walls of floor 0 come first, then
        /// supports. A short file raises EndOfStreamException, which is shown in a message box and
        /// passed on to the caller. Elements after the missing line keep their previous UnitLoad.
        /// </summary>
        protected void SingleFPMode_ReadUnitLoads(Building building)
        {
            try
            {
                // The file is only read here; if it does not exist the StreamReader constructor
                // throws and the message box follows.
                using (StreamReader sr = new StreamReader(UnitLoadsFile))
                {
                    String line;
                    foreach (Wall wall in building.floors[0].walls)
                    {
                        // Lines are consumed strictly in element order; lines past the last
                        // support are never read.
                        line = sr.ReadLine();
                        if (null == line)
                            throw new System.IO.EndOfStreamException(Text_Common.ErrorMsg_Fehler_Einlesen_Datei + UnitLoadsFile);
                        ((DINCompSpecifics_Wall)wall.CalcVals).UnitLoad = Convert.ToDouble(line.Trim(), NumberFormatInfo.InvariantInfo);
                    }
                    foreach (Support support in building.floors[0].supports)
                    {
                        line = sr.ReadLine();
                        if (null == line)
                            throw new System.IO.EndOfStreamException(Text_Common.ErrorMsg_Fehler_Einlesen_Datei + UnitLoadsFile);
                        // Trim removes surrounding whitespace; a line that is not a number in
                        // invariant format throws FormatException, handled like a short file.
                        support.UnitLoad = Convert.ToDouble(line.Trim(), NumberFormatInfo.InvariantInfo);
                    }
                }
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }
        #endregion

        #region Create Report Methods
        /// <summary>
        /// Registers the chapters of the Create*Pages methods below, with the ids they branch on
        /// (as DIN4149_computational does for its own). Chapters appear only after a computational
        /// run; wind nodes only when wind is given.
        /// </summary>
        public override void FillReportAvailableSettings(Building b, Options options)
        {
            // The base chapters are added first; the chapters below follow them only after a
            // computational run.
            base.FillReportAvailableSettings(b, options);
            try
            {
                if (!ComputationalEvidenceDone)
                    return;
                bool windGiven = b.WindGiven;
                ReportGenerationSetting parent;

                // Child ids are joined to their parent's with a backslash, so this node's child
                // becomes "LoadsRoot\SlabLoads". The generators split that id and branch on its
                // segments.
                parent = AddReportSetting(null, "LoadsRoot", ReportCaption.Lasten, ReportCaption.Lasten, CreateLoadsPages, null);
                AddReportSetting(parent, "SlabLoads", ReportCaption.vertikale_Lasten, ReportCaption.vertikale_Lasten, CreateLoadsPages, null);
                if (windGiven)
                    AddReportSetting(parent, "DIN1053_1_FloorForcesWind", Text_DIN1053_1_2D.rgs_DIN1053_1_FloorForcesWind_shortDescr, Text_DIN1053_1_2D.rgs_DIN1053_1_FloorForcesWind_longDescr, CreateLoadsPages, null);

                parent = AddReportSetting(null, "LoadDistrEQ", ReportCaption.Lastverteilung_EQ, ReportCaption.Lastverteilung_EQ, CreateLoadDistrEQPages, null);
                AddReportSetting(parent, "DIN1053_1_FloorMasses", ReportCaption.Stockwerksmassen, ReportCaption.Stockwerksmassen, CreateLoadDistrEQPages, null);
                AddReportSetting(parent, "DIN1053_1_ModalAnalysis", ReportCaption.Modalanalyse, ReportCaption.Modalanalyse, CreateLoadDistrEQPages, null);
                AddReportSetting(parent, "DIN1053_1_FloorForces", ReportCaption.Stockwerkskraefte, ReportCaption.Stockwerkskraefte, CreateLoadDistrEQPages, null);
                AddReportSetting(parent, "DIN1053_1_MassPoint", ReportCaption.Ausmitten, ReportCaption.Ausmitten, CreateLoadDistrEQPages, null);
                AddReportSetting(parent, "wallStiffness", ReportCaption.Wandkennwerte, ReportCaption.Wandkennwerte, CreateLoadDistrEQPages, null);

                AddReportSetting(null, "LoadAreas", ReportCaption.Lasteinzugsflaechen, ReportCaption.Lasteinzugsflaechen, FillLoadAreas, null);

                parent = AddReportSetting(null, "StressResultants", ReportCaption.Schnittgroessen, ReportCaption.Schnittgroessen, CreateStressResultantsPages, null);
                // Passing the building adds one child per storey, giving three-segment ids such as
                // "StressResultants\StaticResultants\Floor0".
                AddReportSetting(parent, "StaticResultants", ReportCaption.Lastfall_vertikal, ReportCaption.Lastfall_vertikal, CreateStressResultantsPages, b);
                AddReportSetting(parent, "EqResultants", ReportCaption.Lastfall_EQ, ReportCaption.Lastfall_EQ, CreateStressResultantsPages, b);
                if (windGiven)
                    AddReportSetting(parent, "WindResultants", ReportCaption.Lastfall_Wind, ReportCaption.Lastfall_Wind, CreateStressResultantsPages, b);

                AddReportSetting(null, "EffLength", ReportCaption.Knicklaengen, ReportCaption.Knicklaengen, CreateEffLengthPage, null);

                parent = AddReportSetting(null, "Evidence", ReportCaption.Nachweise, ReportCaption.Nachweise, CreateEvidencePages, null);
                AddReportSetting(parent, "EQ", ReportCaption.Nachweis_EQ, ReportCaption.Nachweis_EQ, CreateEvidencePages, b);
                if (windGiven)
                    AddReportSetting(parent, "Wind", ReportCaption.Nachweis_Wind, ReportCaption.Nachweis_Wind, CreateEvidencePages, b);

                // Top-level nodes enter the available settings list in the order they are added
                // here.
                AddReportSetting(null, "EvidenceResult", Text_DIN1053_1_2D.rgs_EvidenceResult_shortDescr, Text_DIN1053_1_2D.rgs_EvidenceResult_longDescr, CreateEvidenceResultPage, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds one chapter node (a top-level one when parent is null) and its generator; with
        /// floors, one child node per floor as well.
        /// </summary>
        private ReportGenerationSetting AddReportSetting(ReportGenerationSetting parent, string id, string shortDescr, string longDescr, GenerateSubreport createMethod, Building floorsOf)
        {
            // Children of "LoadsRoot" get no page break; every other node starts before its band.
            ReportGenerationSetting rgs = new ReportGenerationSetting();
            rgs.shortDescription = shortDescr;
            rgs.longDescription = longDescr;
            rgs.id = parent == null ? id : parent.id + "\\" + id;
            rgs.commonEdit = "PageBreak";
            rgs.pageBreak = (parent != null && parent.id == "LoadsRoot") ? XtraReports.UI.PageBreak.None : XtraReports.UI.PageBreak.BeforeBand;
            // Top-level nodes go into the shared extendedBuildingData list; children are linked
            // both ways with their parent.
            if (parent == null)
                ((ExtendedBuildingData)Basics.extendedBuildingData).availableReportSettings.Add(rgs);
            else
            {
                rgs.parent = parent;
                parent.settings.Add(rgs);
            }
            // genSubDict maps each full id to its generator, which receives the setting and splits
            // its id again.
            genSubDict.Add(rgs.id, createMethod);
            if (floorsOf != null)
                FillReportFloors(rgs, floorsOf, createMethod);
            return rgs;
        }

        /// <summary>
        /// Builds the earthquake data page; any exception leaves it out of the report.
        /// </summary>
        public override void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                var p = new CustomReport_EqData_comp_DIN1053_1_2D(cr);
                p.FillEqDataNew(false, false);
                cr.AddSubreport(p, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// The help page is bookmarked with the chapter's short description.
        /// </summary>
        public override void CreateHelpPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CustomReport_CustomHelp help = new CustomReport_CustomHelp();
            help.SetBookmark(rgs.shortDescription);
            help.FillHelpTable();
            cr.AddSubreport(help);
        }
        
        private void FillReportFloors(ReportGenerationSetting rgs, Building building, GenerateSubreport createMethod)
        {
            try
            {
                // One child per storey, each with its own page break and the parent's generator.
                for (int index = 0; index < building.floors.Count; index++)
                {
                    ReportGenerationSetting floor = new ReportGenerationSetting();
                    floor.shortDescription = string.Format(CommonText.Stockwerk, index + 1);
                    floor.longDescription = string.Format(CommonText.Stockwerk, index + 1);
                    // Floor child ids are appended to the parent id with a zero-based index, so
                    // floor 1 becomes "\Floor0".
                    floor.id = rgs.id + string.Format(@"\Floor{0}", index);
                    floor.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    floor.commonEdit = "PageBreak";
                    rgs.settings.Add(floor);
                    floor.parent = rgs;
                    genSubDict.Add(floor.id, createMethod);
                }
            }
            catch (Exception)
            {
                
            }
        }
        
        /// <summary>
        /// Builds the loads chapter. The whole chapter, with one segment, prints the slab loads
        /// with a page header and, when wind is given, the wind floor forces under it; two segments
        /// print only the named page.
        /// </summary>
        protected void CreateLoadsPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                // Report ids are backslash-separated paths. One segment means the whole chapter.
                // Two segments select a subpage by its name in the second segment.
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // An id made only of backslashes splits to nothing and prints nothing.
                if (opt.Length == 0)
                    return;

                bool wind = cr.building.WindGiven;

                switch (opt.Length)
                {
                    case 1:
                        var header = FillSlabLoads(cr, rgs, true);
                        
                        // The wind page is bookmarked under the slab loads header.
                        if (wind)
                            FillFloorForcesWind(cr, rgs, header);
                        break;
                    case 2:
                        switch (opt[1])
                        {
                            case "SlabLoads":
                                FillSlabLoads(cr, rgs);
                                break;
                            case "DIN1053_1_FloorForcesWind":
                                FillFloorForcesWind(cr, rgs);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                
            }
        }
        
        /// <summary>
        /// Returns the page header only when isHeader is set, otherwise null; callers pass it on as
        /// the bookmark parent of the following pages.
        /// </summary>
        private XtraReports.UI.XRControl FillSlabLoads(CustomReport cr, ReportGenerationSetting rgs, bool isHeader = false)
        {
            try
            {
                CustomReport_SlabLoads p = new CustomReport_SlabLoads();
                XtraReports.UI.XRControl header = null;
                if (isHeader)
                {
                    header = p.AddPageHeader(ReportCaption.Lasten);
                    p.SetLastBookmark();
                    p.SetBookmarkParent(header);     
                }
                
                p.FillSlabLoad(cr.building);
                cr.AddSubreport(p, rgs.pageBreak);
                return header;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Under a parent header the page is added without an explicit page break; alone it takes
        /// the node's setting, which for children of the loads chapter is none.
        /// </summary>
        private void FillFloorForcesWind(CustomReport cr, ReportGenerationSetting rgs, XtraReports.UI.XRControl parent = null)
        {
            try
            {
                CustomReport_FloorForcesWind p = new CustomReport_FloorForcesWind();
                p.SetBookmarkParent(parent);
                p.FillFloorForcesWind((BuildingDIN1053_1)cr.building);
                if (parent == null)
                {
                    cr.AddSubreport(p, rgs.pageBreak);
                }
                else
                {
                    cr.AddSubreport(p);
                }
            }
            catch (Exception)
            {
                
            }
        }
        
        /// <summary>
        /// Builds the earthquake load distribution chapter. The whole chapter prints the storey
        /// masses with the page header, followed by modal analysis, floor forces, mass point and
        /// wall stiffness under it; two segments print only the named page.
        /// </summary>
        private void CreateLoadDistrEQPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (opt.Length == 0)
                    return;

                switch (opt.Length)
                {
                    case 1:
                        var header = FillFloorMasses(cr, rgs, true);
                        FillModalAnalysis(cr, rgs, header);
                        FillFloorForces(cr, rgs, header);
                        FillMassPoint(cr, rgs, header);
                        FillWallStiffness(cr, rgs, header);
                        break;
                    case 2:
                        switch (opt[1])
                        {
                            case "DIN1053_1_FloorMasses":
                                FillFloorMasses(cr, rgs, false);
                                break;
                            case "DIN1053_1_ModalAnalysis":
                                FillModalAnalysis(cr, rgs);
                                break;
                            case "DIN1053_1_FloorForces":
                                FillFloorForces(cr, rgs);
                                break;
                            case "DIN1053_1_MassPoint":
                                FillMassPoint(cr, rgs);
                                break;
                            case "wallStiffness":
                                FillWallStiffness(cr, rgs);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private XtraReports.UI.XRControl FillFloorMasses(CustomReport cr, ReportGenerationSetting rgs, bool isHeader)
        {
            try
            {
                XtraReports.UI.XRControl header = null;
                CustomReport_StoreyMasses_DIN1053_1_2D p = new CustomReport_StoreyMasses_DIN1053_1_2D();
                if (isHeader)
                {
                    header = p.AddPageHeader(ReportCaption.Lastverteilung_EQ);
                    p.SetLastBookmark();
                    p.SetBookmarkParent(header);
                }

                // The storey masses page also receives the shared norm parameters.
                p.FillStoreyMasses((BuildingDIN1053_1)cr.building, DIN4149_base.dinParams);
                cr.AddSubreport(p, rgs.pageBreak);
                return header;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        private void FillModalAnalysis(CustomReport cr, ReportGenerationSetting rgs,
            XtraReports.UI.XRControl parent = null)
        {
            try
            {
                CustomReport_ModalAnalysis_DIN1053_1_2D p = new CustomReport_ModalAnalysis_DIN1053_1_2D();
                p.SetBookmarkParent(parent);
                // Modal analysis and floor forces both read this norm's Globals.
                p.FillModalAnalysis((BuildingDIN1053_1)cr.building, Globals);
                if (parent == null)
                {
                    cr.AddSubreport(p, rgs.pageBreak);
                }
                else
                {
                    cr.AddSubreport(p);
                }
            }
            catch (Exception)
            {
                
            }
        }
        
        private void FillFloorForces(CustomReport cr, ReportGenerationSetting rgs,
            XtraReports.UI.XRControl parent = null)
        {
            try
            {
                CustomReport_FloorForces_DIN1053_1_2D p = new CustomReport_FloorForces_DIN1053_1_2D();
                p.SetBookmarkParent(parent);
                p.FillFloorForces((BuildingDIN1053_1)cr.building, Globals);
                if (parent == null)
                {
                    cr.AddSubreport(p, rgs.pageBreak);
                }
                else
                {
                    cr.AddSubreport(p);
                }
            }
            catch (Exception)
            {
                
            }
        }
        
        protected void FillMassPoint(CustomReport cr, ReportGenerationSetting rgs, XtraReports.UI.XRControl parent = null)
        {
            try
            {
                CustomReport_MassPoint_DIN1053_1_2D p = new CustomReport_MassPoint_DIN1053_1_2D();
                p.SetBookmarkParent(parent);
                // Mass point values come from floor 0 only, the one storey with real geometry.
                p.FillMassPointBlock(cr.building.floors[0]);
                if (parent == null)
                {
                    cr.AddSubreport(p, rgs.pageBreak);
                }
                else
                {
                    cr.AddSubreport(p);
                }
            }
            catch (Exception)
            {
                
            }
        }
        
        private void FillWallStiffness(CustomReport cr, ReportGenerationSetting rgs, XtraReports.UI.XRControl parent = null)
        {
            try
            {
                CustomReport_WallStiffness_DIN1053_1_2D p = new CustomReport_WallStiffness_DIN1053_1_2D();
                p.SetBookmarkParent(parent);
                // Wall stiffness is printed for floor 0 with the report options.
                p.FillWallStiffness(cr.building.floors[0], cr.options);
                if (parent == null)
                {
                    cr.AddSubreport(p, rgs.pageBreak);
                }
                else
                {
                    cr.AddSubreport(p);
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Builds the stress resultant chapter. The whole chapter prints the vertical load case
        /// with the page header, then the earthquake case and, with wind, the wind case under it.
        /// Ids such as "StressResultants\EqResultants\Floor2" have three segments and reach the
        /// named generator, which reads the storey from the third segment.
        /// </summary>
        private void CreateStressResultantsPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] opt = rgs.id.Split(new char[] {'\\'}, StringSplitOptions.RemoveEmptyEntries);
                if (opt.Length == 0)
                    return;

                bool wind = cr.building.WindGiven;

                XtraReports.UI.XRControl header = null;
                switch (opt.Length)
                {
                    case 1:
                        header = FillStaticResultants(cr, rgs, true, opt);
                        FillEqResultants(cr, rgs, header, opt);
                        if (wind)
                            FillWindResultants(cr, rgs, header, opt);
                        break;
                    case 2:
                    case 3:
                    case 4:
                    // Ids with up to five segments all dispatch on the second segment. A page
                    // called this way gets no parent header, because header is still null.
                    case 5:
                        switch (opt[1])
                        {
                            case "StaticResultants":
                                FillStaticResultants(cr, rgs, false, opt);
                                break;
                            case "EqResultants":
                                FillEqResultants(cr, rgs, header, opt);
                                break;
                            case "WindResultants":
                                FillWindResultants(cr, rgs, header, opt);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Prints the vertical load case stress resultants. With one or two segments each storey
        /// gets its own page, floor 0 carrying the chapter header; with three segments only the
        /// storey named in the id is printed. Returns the master page header, which is null unless
        /// isHeader was set and the storey loop ran.
        /// </summary>
        private XtraReports.UI.XRControl FillStaticResultants(CustomReport cr, ReportGenerationSetting rgs, bool isHeader,
            string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                    return null;

                XtraReports.UI.XRControl masterHeader = null;
                XtraReports.UI.XRControl floorHeader = null;
                int floorIndex = -1;
                CustomReport_ForceDistr p = null;

                switch (opt.Length)
                {
                    case 1:
                    case 2:
                        foreach (Floor floor in cr.building.floors)
                        {
                            // IndexOf gives the storey's position in the list; floor 0 creates the
                            // headers.
                            floorIndex = cr.building.floors.IndexOf(floor);
                            p = new CustomReport_ForceDistr();
                            if (floorIndex == 0)
                            {
                                if (isHeader)
                                {
                                    masterHeader = p.AddPageHeader(ReportCaption.Schnittgroessen);
                                    p.SetLastBookmark();
                                }
                            }
                            // All floor pages hang under the master header created with the first
                            // floor. The vertical load case chapter header is also created only
                            // once, with floor 0.
                            p.SetBookmarkParent(masterHeader);

                            if (floorIndex == 0)
                            {
                                floorHeader = p.AddChapterHeader(ReportCaption.Lastfall_vertikal);
                                p.SetLastBookmark(masterHeader);
                            }
                            
                            p.SetBookmarkParent(floorHeader);
                            p.FillForceDistribution((BuildingDIN1053_1)cr.building, floor, -1, cr.options);
                            if (floorIndex == 0)
                            {
                                // Only the first floor page takes the configured page break. Later
                                // floors continue on the same flow.
                                cr.AddSubreport(p, rgs.pageBreak);
                            }
                            else
                            {
                                cr.AddSubreport(p);
                            }
                        }
                        break;
                    case 3:
                        try
                        {
                            // The third segment, for example "Floor2", gives the zero-based floor
                            // index. If parsing fails the index stays -1. The floor lookup then
                            // throws, and the outer catch leaves the page out.
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {
                        }

                        p = new CustomReport_ForceDistr();
                        floorHeader = p.AddChapterHeader(ReportCaption.Schnittgroessen + " " +
                                                           ReportCaption.Lastfall_vertikal +
                                                           string.Format(CommonText.Stockwerk_Anhang, floorIndex + 1));
                        p.SetLastBookmark(masterHeader);
                        // An index outside the storey list, for example from "Floor9" with three
                        // storeys, throws here and the catch leaves the page out.
                        p.FillForceDistribution((BuildingDIN1053_1)cr.building, cr.building.floors[floorIndex],
                            -1, cr.options);
                        cr.AddSubreport(p, rgs.pageBreak);
                        break;
                }

                return masterHeader;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Prints the wind load case stress resultants, either every storey under one chapter
        /// header or, with three segments, the single storey named by the id.
        /// </summary>
        private void FillWindResultants(CustomReport cr, ReportGenerationSetting rgs,
            XtraReports.UI.XRControl parent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                    return;

                XtraReports.UI.XRControl header = null;
                int floorIndex = -1;
                CustomReport_StressResultants_Wind_DIN1053_1_2D p = null;

                switch (opt.Length)
                {
                    case 1:
                    case 2:
                        foreach (Floor f in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(f);
                            p = new CustomReport_StressResultants_Wind_DIN1053_1_2D();
                            p.SetBookmarkParent(parent);
                            if (floorIndex == 0)
                            {
                                header = p.AddChapterHeader(ReportCaption.Lastfall_Wind);
                                p.SetLastBookmark();
                            }
                            p.SetBookmarkParent(header);
                            p.FillWindResultants(cr.building, f, -1, cr.options);
                            if (floorIndex == 0)
                            {
                                if (parent == null)
                                {
                                    cr.AddSubreport(p, rgs.pageBreak);
                                }
                                else
                                {
                                    // When placed under a parent header, the first floor page
                                    // always starts on a new page.
                                    cr.AddSubreport(p, XtraReports.UI.PageBreak.BeforeBand);
                                }
                            }
                            else
                            {
                                cr.AddSubreport(p);
                            }
                        }
                        break;

                    case 3:
                        try
                        {
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {
                        }

                        p = new CustomReport_StressResultants_Wind_DIN1053_1_2D();
                        header = p.AddChapterHeader(ReportCaption.Schnittgroessen + " " + ReportCaption.Lastfall_Wind + 
                                                    string.Format(CommonText.Stockwerk_Anhang, floorIndex + 1));
                        // In the single-storey case the bookmark hangs under the given parent,
                        // which CreateStressResultantsPages passes as null.
                        p.SetLastBookmark(parent);
                        p.FillWindResultants(cr.building, cr.building.floors[floorIndex], -1, cr.options);
                        cr.AddSubreport(p, rgs.pageBreak);
                        break;
                }
            }
            catch (Exception)
            {
                
            }
        }
        
        /// <summary>
        /// Load area page built with the element size from the report norm's settings.
        /// </summary>
        private void FillLoadAreas(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_LoadAreas lap = new CustomReport_LoadAreas();
                lap.FillSurchargePage((BuildingDIN1053_1)cr.building, cr.norm.Globals.ElemSize);
                cr.AddSubreport(lap, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Same structure as FillWindResultants for the earthquake case, with the shared norm
        /// parameters passed to each page.
        /// </summary>
        private void FillEqResultants(CustomReport cr, ReportGenerationSetting rgs,
            XtraReports.UI.XRControl parent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                    return;

                XtraReports.UI.XRControl header = null;
                int floorIndex = -1;
                CustomReport_StressResultants_EQ_DIN1053_1_2D p = null;

                switch (opt.Length)
                {
                    case 1:
                    case 2:
                        foreach (Floor f in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(f);
                            p = new CustomReport_StressResultants_EQ_DIN1053_1_2D();
                            p.SetBookmarkParent(parent);
                            if (floorIndex == 0)
                            {
                                header = p.AddChapterHeader(ReportCaption.Lastfall_EQ);
                                p.SetLastBookmark();
                            }

                            p.SetBookmarkParent(header);
                            p.FillEQResultants(cr.building, f, -1, cr.options, DIN4149_base.dinParams);
                            if (floorIndex == 0)
                            {
                                if (parent == null)
                                {
                                    cr.AddSubreport(p, rgs.pageBreak);
                                }
                                else
                                {
                                    cr.AddSubreport(p, XtraReports.UI.PageBreak.BeforeBand);
                                }
                            }
                            else
                            {
                                cr.AddSubreport(p);
                            }
                        }
                        break;
                    case 3:
                        try
                        {
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {
                        }

                        p = new CustomReport_StressResultants_EQ_DIN1053_1_2D();
                        header = p.AddChapterHeader(ReportCaption.Schnittgroessen + " " + ReportCaption.Lastfall_EQ +
                                                    string.Format(CommonText.Stockwerk_Anhang, floorIndex + 1));
                        p.SetLastBookmark(parent);
                        p.FillEQResultants(cr.building, cr.building.floors[floorIndex], -1,
                            cr.options, DIN4149_base.dinParams);
                        cr.AddSubreport(p, rgs.pageBreak);
                        break;
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Builds the evidence chapter: the whole chapter prints the earthquake checks with the
        /// page header and, with wind, the wind checks under it. Two to four segments reach the
        /// named generator; per-storey ids such as "Evidence\Wind\Floor1" have three.
        /// </summary>
        private void CreateEvidencePages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (opt.Length == 0)
                    return;

                bool wind = cr.building.WindGiven;

                XtraReports.UI.XRControl header = null;
                switch (opt.Length)
                {
                    case 1:
                        header = FillEQEvidPage(cr, rgs, opt, true);
                        if (wind)
                            FillWindEvidPage(cr, rgs, header, opt);
                        break;
                    case 2:
                    case 3:
                    case 4:
                        switch (opt[1])
                        {
                            case "EQ":
                                FillEQEvidPage(cr, rgs, opt, false);
                                break;
                            case "Wind":
                                FillWindEvidPage(cr, rgs, header, opt);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Prints the earthquake checks. With one or two segments each storey gets a section header
        /// below a chapter header created with floor 0; with three segments only the named storey
        /// is printed. Returns the master header, null unless requested.
        /// </summary>
        private XtraReports.UI.XRControl FillEQEvidPage(CustomReport cr, ReportGenerationSetting rgs, string[] opt, bool isHeader)
        {
            try
            {
                if (opt.Length == 0)
                    return null;

                XtraReports.UI.XRControl masterHeader = null;
                XtraReports.UI.XRControl floorHeader = null;
                int floorIndex = -1;
                CustomReport_Evidence_EQ_DIN1053_1_2D p = null;
                
                switch (opt.Length)
                {
                    case 1:
                    case 2:
                        foreach (Floor floor in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(floor);
                            p = new CustomReport_Evidence_EQ_DIN1053_1_2D();
                            // The master page header is created only for the first floor and only
                            // when a header is requested.
                            if (floorIndex == 0 & isHeader)
                            {
                                masterHeader = p.AddPageHeader(ReportCaption.Nachweise);
                                p.SetLastBookmark();
                            }

                            p.SetBookmarkParent(masterHeader);
                            if(floorIndex == 0)
                            {
                                floorHeader = p.AddChapterHeader(ReportCaption.Kombination_EQ);
                                p.SetLastBookmark();
                            }
                            // Every storey page starts with its own section header under the
                            // chapter header.
                            p.AddSectionHeader(string.Format(CommonText.Stockwerk, floorIndex + 1));
                            p.SetLastBookmark(floorHeader);
                            p.FillEvidenceEQ((BuildingDIN1053_1)cr.building, floor, -1, cr.options, this);
                            if (floorIndex == 0)
                            {
                                cr.AddSubreport(p, rgs.pageBreak);
                            }
                            else
                            {
                                cr.AddSubreport(p);
                            }
                        }
                        break;
                    case 3:
                        try
                        {
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {
                        }

                        p = new CustomReport_Evidence_EQ_DIN1053_1_2D();
                        // The single-storey page uses a chapter header naming the storey instead
                        // of a section header.
                        p.AddChapterHeader(ReportCaption.Kombination_EQ + string.Format(CommonText.Stockwerk_Anhang,
                            floorIndex + 1));
                        p.SetLastBookmark(masterHeader);
                        p.FillEvidenceEQ((BuildingDIN1053_1)cr.building, cr.building.floors[floorIndex], -1,
                            cr.options, this);
                        cr.AddSubreport(p, rgs.pageBreak);
                        break;
                }

                return masterHeader;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Prints the wind checks with the same layout as the earthquake checks, under the given
        /// parent.
        /// </summary>
        private void FillWindEvidPage(CustomReport cr, ReportGenerationSetting rgs, XtraReports.UI.XRControl parent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                    return;

                XtraReports.UI.XRControl header = null;
                int floorIndex = -1;
                CustomReport_Evidence_Wind_DIN1053_1_2D p = null;

                switch (opt.Length)
                {
                    case 1:
                    case 2:
                        foreach (Floor f in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(f);
                            p = new CustomReport_Evidence_Wind_DIN1053_1_2D();
                            p.SetBookmarkParent(parent);
                            if (floorIndex == 0)
                            {
                                header = p.AddChapterHeader(ReportCaption.Kombination_Wind);
                                p.SetLastBookmark();
                            }
                            p.AddSectionHeader(string.Format(CommonText.Stockwerk, floorIndex + 1));
                            p.SetLastBookmark(header);
                            p.FillEvidenceWind(cr.building, f, -1, cr.options, this);
                            if (floorIndex == 0)
                            {
                                if (parent == null)
                                {
                                    cr.AddSubreport(p, rgs.pageBreak);
                                }
                                else
                                {
                                    cr.AddSubreport(p, XtraReports.UI.PageBreak.BeforeBand);
                                }
                            }
                            else
                            {
                                cr.AddSubreport(p);
                            }
                        }
                        break;
                    case 3:
                        try
                        {
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {
                        }

                        p = new CustomReport_Evidence_Wind_DIN1053_1_2D();
                        p.AddChapterHeader(ReportCaption.Kombination_Wind + string.Format(CommonText.Stockwerk_Anhang,
                            floorIndex + 1));
                        p.SetLastBookmark(parent);
                        p.FillEvidenceWind(cr.building, cr.building.floors[floorIndex], -1, cr.options, this);
                        cr.AddSubreport(p, rgs.pageBreak);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void CreateEvidenceResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_EvidenceResult_DIN1053_1_2D p = new CustomReport_EvidenceResult_DIN1053_1_2D();
                // The result table reads the report norm's Globals as DIN4149_1053_1_globals.
                p.FillResultTable(cr.building, cr.options, (DIN4149_1053_1_globals)cr.norm.Globals);

                cr.AddSubreport(p, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prints only for the one-segment chapter id; FillReportAvailableSettings registers
        /// "EffLength" without children.
        /// </summary>
        public override void CreateEffLengthPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (opt.Length == 0)
                    return;

                XtraReports.UI.XRControl header = null;

                if (opt.Length == 1)
                {
                    CustomReport_EffLength_DIN1053_1 r = new CustomReport_EffLength_DIN1053_1();

                    header = r.AddPageHeader(ReportCaption.Knicklaengen);
                    r.SetLastBookmark();
                    r.SetBookmarkParent(header);
                    r.FillEffLength(cr.building, -1, cr.options);
                    cr.AddSubreport(r, rgs.pageBreak);
                }
            }
            catch (Exception)
            {
            }
        }
        
        #endregion

        #region Globals class
        /// <summary>
        /// Default partial factors for concrete, steel and masonry in the earthquake and wind
        /// cases. Masonry uses 1.33 for earthquake and 2.0 for wind.
        /// </summary>
        public class DIN4149_1053_1_globals : DIN4149_comp_base.DIN4149_comp_globals
        {
            /// <summary>
            /// Defaults for a new settings object; these assignments run after the base
            /// constructor.
            /// </summary>
            public DIN4149_1053_1_globals()
            {
                _alpha_S_attenuated = true;
                _ignoreExcentricities = false;
                _gamma_C_EQ = 1.5;
                _gamma_C_Wind = 1.5;
                _gamma_S_EQ = 1.15;
                _gamma_S_Wind = 1.15;
                _gamma_M_EQ = 1.33;
                _gamma_M_Wind = 2.0;
            }

            /// <summary>
            /// Copy constructor: the base copies its own part, then each field listed here is taken
            /// from orig.
            /// </summary>
            public DIN4149_1053_1_globals(DIN4149_1053_1_globals orig) : base(orig)
            {
                _alpha_S_attenuated = orig._alpha_S_attenuated;
                // A copy takes over the torsion factor setting of the source object.
                _useTorsionFactor = orig._useTorsionFactor;
                _ignoreExcentricities = orig._ignoreExcentricities;
                _gamma_C_EQ = orig._gamma_C_EQ;
                _gamma_C_Wind = orig._gamma_C_Wind;
                _gamma_M_EQ = orig._gamma_M_EQ;
                _gamma_M_Wind = orig._gamma_M_Wind;
                _gamma_S_EQ = orig._gamma_S_EQ;
                _gamma_S_Wind = orig._gamma_S_Wind;
            }
        }
        #endregion
    }
}
