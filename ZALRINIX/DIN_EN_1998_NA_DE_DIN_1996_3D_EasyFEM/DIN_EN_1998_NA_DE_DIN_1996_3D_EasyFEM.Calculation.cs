/*
 * Runs the masonry calculation for this building model and turns its load-case results into
 * per-wall evidence states. doCalc drives the run in order: PermissionCheck validates the
 * calculation folder, deleteBeforeCalc clears it, each wall gets fresh CalcVals with an effective
 * length, CheckSupporting can stop the run, then the modal CalcForm_DIN_EN_3D dialog runs and must
 * return OK. FindRelevantLc then scans b.me.windBuildingForces for every wall, keeps the governing
 * load case and the failed load-case indices in the wall's CalcVals, builds the wind evidence
 * statuses and finally calls FillEqEvidenceStat. Global.building and Globals are the shared state
 * read by the activation properties and written by doCalc. DrawStiffnessPoint, the activation
 * flags and the folder helpers support that flow.
 */
#region Using Directives
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Text;
using DevExpress.XtraEditors;
using ZALRINIX;
using ZALRINIX.Properties;
using System.Drawing.Drawing2D;
using System.Diagnostics.Eventing;
#endregion

namespace ZALRINIX
{
    /// <summary>
    /// The evidence module for the german annex to Eurocode 8 which is based on the calculation model by Zalrinix, using EasyFEM as CalcModel
    /// </summary>
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {

        /// <summary>
        /// EmptyMsg forwards messages to this form only while the field is non-null; with null,
        /// messages are dropped without error.
        /// </summary>
        private LogForm logForm = null;

        /// <summary>
        /// Gets if it is possible to choose a self defined spectrum or not.
        /// </summary>
        public override bool CanCustomSpectrum => true;

        /// <summary>
        /// Defines if it is a mixed masonry type (confined + unreinforced) or not.
        /// </summary>
        public override bool IsConfinedMasonry()
        {
            // doCalc sets Globals.masonryType to unreinforced masonry at its start, so right after
            // that call this returns false.
            return Globals.masonryType == DIN_EN_1998_NA_DE_globals.MasonryType.ConfinedMasonry;
        }

        /// <summary>
        /// Controls the drawing of the stiffness point and the masses centroid point.
        /// </summary>
        /// <param name="b">Building</param>
        /// <param name="floor">Floor</param>
        /// <param name="g">Graphics object to draw on</param>
        /// <param name="gs">Saved graphics</param>
        /// <param name="xscale">Scale in x dimension</param>
        /// <param name="yscale">Scale in y dimension</param>
        public override void DrawStiffnessPoint(Building b, int floor, System.Drawing.Graphics g, GraphicsState gs, float xscale, float yscale)
        {
            // Any exception, such as a failed cast of CalcVals, ends the drawing and is swallowed,
            // so that floor simply shows no markers.
            try
            {
                // The cast throws when the floor's CalcVals is of another type; the catch below
                // absorbs it.
                DIN_EN_CompSpecifics_Floor cv = (DIN_EN_CompSpecifics_Floor)b.floors[floor].CalcVals;

                Pen sPen = new Pen(Color.Blue); // defines stiffness point color
                Pen mPen = new Pen(Color.Red); // defines masses centroid point color

                Font f = new Font("Arial", 30.0f);

                // Model coordinates are in metres and are multiplied by 100, so a midpoint at 3.25
                // m is drawn at 325.
                float x = (float)cv.StiffnessMidpointX * 100.0f; // must be in cm
                float y = (float)cv.StiffnessMidpointY * 100.0f;

                // A NaN coordinate would turn the whole transform into NaN. Replacing it with -500
                // keeps the marker at a fixed, finite place.
                if (float.IsNaN(x))
                {
                    x = -500;
                }
                if (float.IsNaN(y))
                {
                    y = -500;
                }

                // Unlike the stiffness midpoint, the centroid is not checked for NaN.
                float xm = (float)cv.CentroidX * 100.0f;
                float ym = (float)cv.CentroidY * 100.0f;

                // Restoring and saving again leaves gs holding the caller's base transform, which
                // the mass marker restores further down.
                g.Restore(gs); gs = g.Save();

                // With the default prepend order, a point p ends up at p + (x·xscale, y·yscale) in
                // base units. The marker therefore moves with the plan scale, but the cross and
                // its letter keep a fixed size. Example: xscale 0.5 and x 400 give an offset of
                // 200.
                System.Drawing.Drawing2D.Matrix mtx = g.Transform.Clone();
                mtx.Scale(xscale, yscale);
                mtx.Translate(x, y);
                mtx.Scale(1.0f / xscale, 1.0f / yscale);
                g.Transform = mtx;

                // draw stiffness point
                g.DrawLine(sPen, -2 * 2.0f, -2 * 2.0f, 2 * 2.0f, 2 * 2.0f);
                // The two diagonals form an X that is 8 units wide and centred on the translated
                // origin.
                g.DrawLine(sPen, -2 * 2.0f, 2 * 2.0f, 2 * 2.0f, -2 * 2.0f);

                // This matrix mirrors the y axis and shifts by (-f.Height/2, f.Height), so the
                // letter is placed near the cross and is not drawn over it.
                System.Drawing.Drawing2D.Matrix fontMatrix = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, f.Height / -2, 0 + f.Height);

                System.Drawing.Drawing2D.Matrix matrix2 = g.Transform.Clone();
                // Multiply prepends by default, so the label offset and mirroring act before the
                // marker transform.
                matrix2.Multiply(fontMatrix);
                g.Transform = matrix2;

                // GenericTypographic leaves out the extra layout padding, so the text starts
                // exactly at the shifted origin.
                g.DrawString("S", f, Brushes.Blue, 0.0f, 0.0f, StringFormat.GenericTypographic);

                // the same with cm mass point
                g.Restore(gs);

                // offset of text: (-f.Height/2,-2*2)


                mtx = g.Transform.Clone();
                // This repeats the scale, translate and unscale sequence used for the stiffness
                // point, here at the mass centroid taken from the restored base state.
                mtx.Scale(xscale, yscale);
                mtx.Translate(xm, ym);
                mtx.Scale(1.0f / xscale, 1.0f / yscale);
                g.Transform = mtx;

                // draw mass point
                g.DrawLine(mPen, -2 * 2.0f, -2 * 2.0f, 2 * 2.0f, 2 * 2.0f);
                g.DrawLine(mPen, -2 * 2.0f, 2 * 2.0f, 2 * 2.0f, -2 * 2.0f);

                matrix2 = g.Transform.Clone();

                // The M label gets a vertical shift of -4 instead of the S label's f.Height. When
                // both points coincide, the two letters therefore end up at different heights.
                fontMatrix = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, f.Height / -2, -2 * 2);
                matrix2.Multiply(fontMatrix);
                g.Transform = matrix2;

                g.DrawString("M", f, Brushes.Red, 0.0f, 0.0f, StringFormat.GenericTypographic);

                // The font and pens are disposed only when drawing finishes without an exception.
                f.Dispose();
                sPen.Dispose();
                mPen.Dispose();
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Checks if the evaluation of a floor creates an evidence activity or not.
        /// Earthquake evidences are activated for a custom spectrum, for the NA spectrum if an earthquake zone is set,
        /// and for the standard spectrum if Sapr is not zero and either Ag > 0.5 or ForceEq is set.
        /// </summary>
        public override bool EqActivated
        {
            get
            {
                // Any building that is not of this type counts as earthquake-activated.
                if (Global.building is Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)
                {
                    Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)Global.building;

                    if (b.SpectrumType == SpectType.Standard)
                    {
                        if (b.Sapr == 0)
                        {
                            return false;
                        }

                        // Example with the standard spectrum: Sapr 1 and Ag 0.4 give false unless
                        // ForceEq is set, while Ag 0.6 gives true. The comparison is inclusive, so
                        // Ag exactly 0.5 still needs ForceEq.
                        if (b.Ag <= 0.5)
                        {
                            if (b.ForceEq)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else if (b.SpectrumType == SpectType.NAb)
                    {
                        // For the NA spectrum, an earthquake zone of 0 switches the earthquake
                        // evidences off, and any other zone switches them on.
                        if (b.EQZone == 0)
                        {
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        // Every other spectrum type is always activated.
                        return true;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Checks if the evaluation of a floor creates an evidence activity or not.
        /// DIN 1998 evidences with wind
        /// </summary>
        public override bool WindActivated
        {
            get
            {
                // Unlike EqActivated, a building of any other type reports no wind activation.
                if (!(Global.building is Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM))
                {
                    return false;
                }

                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)Global.building;

                bool erg = false;

                // The flags are OR-ed over all floors with no early exit. One floor with a nonzero
                // wind force is enough. Negative wind forces count only while UseNegativeWindLoads
                // is set.
                foreach (Floor f in b.floors)
                {
                    erg |= (f.WindForceX != 0 || f.WindForceY != 0 || (b.UseNegativeWindLoads && (f.WindForceXNeg != 0 || f.WindForceYNeg != 0)));
                }
                return erg;
            }
        }

        /// <summary>
        /// Checks of the pendulum support exists in the supports of the building
        /// </summary>
        public bool UsesPendulumSupport
        {
            get
            {
                // check if pendular supports exist
                bool erg = false;
                // The result is false for any other building type and whenever no support uses the
                // concrete support material.
                if (!(Global.building is Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM))
                {
                    return false;
                }

                // The break leaves only the support loop of the current floor. Later floors are
                // still scanned, but erg stays true once it is set.
                foreach (Floor f in ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)Global.building).floors)
                {
                    foreach (Support supp in f.supports)
                    {
                        if (supp.Material is global::ZALRINIX.MaterialSupportConcreteDIN_EN_NA_DE)
                        {
                            erg = true;
                            break;
                        }
                    }
                }

                return erg;
            }
        }

        /// <summary>
        /// Shows the debug options window
        /// </summary>
        public override void ShowDebugOptions()
        {
            try
            {
                // The form is shown modally, and any exception while creating or showing it is
                // swallowed.
                DebugOptionsForm_DIN_EN_3D f = new DebugOptionsForm_DIN_EN_3D();
                f.ShowDialog();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Checks the permission to execute the calculation
        /// </summary>
        /// <param name="silent"></param>
        /// <returns></returns>
        private bool PermissionCheck(bool silent)
        {
            // The checks run in order and return false at the first failure. A message box is
            // shown only when silent is false.
            try
            {
                //#### Es wird sicher gestellt, dass der Verzeichnispfad nicht leer oder nicht vorhanden ist ###
                if (Globals.calcPath == "")
                {
                    // An empty path is rejected before Directory.Exists is asked.
                    if (!silent)
                        XtraMessageBox.Show(Text_DIN_EN_3D.CalcErrorMsg_Pfad_nicht_gesetzt, Text_DIN_EN_3D.CalcErrorMsgHeader_Fehler);
                    return false;
                }

                if (!Directory.Exists(Globals.calcPath))
                {
                    if (!silent)
                        XtraMessageBox.Show(Text_DIN_EN_3D.CalcErrorMsg_Pfad_existiert_nicht, Text_DIN_EN_3D.CalcErrorMsgHeader_Fehler);
                    return false;
                }

                // Sicherstellung, dass der Berechnungspfad keine Punkte enthält
                if (Globals.calcPath.Contains("."))
                {
                    if (!silent)
                        XtraMessageBox.Show(Text_DIN_EN_3D.CalcErrorMsg_Pfad_enthaelt_dot, Text_DIN_EN_3D.CalcErrorMsgHeader_Fehler);
                    return false;
                }

                // The tmp subfolder is created on demand. If creation throws, the check fails with
                // its own message.
                if (!Directory.Exists(Globals.calcPath + "\\tmp"))
                {
                    try
                    {
                        Directory.CreateDirectory(Globals.calcPath + "\\tmp");
                    }
                    catch (Exception e)
                    {
                        if (!silent)
                            XtraMessageBox.Show(Text_DIN_EN_3D.CalcErrorMsg_Tmp_Ordner_anlegen, Text_DIN_EN_3D.CalcErrorMsgHeader_Fehler);
                        return false;
                    }
                }

                // Checking if permissions for this path are sufficient
                string calcPath = Globals.calcPath + "\\tmp";
                try
                {
                    // The write probe creates, closes and deletes a test file. Any IO or access
                    // exception from either step is reported as missing write permission on the
                    // tmp path.
                    System.IO.File.Create(calcPath + "\\permissionTest.txt").Close();
                    System.IO.File.Delete(calcPath + "\\permissionTest.txt");
                }
                catch (Exception e)
                {
                    if (!silent)
                        XtraMessageBox.Show(string.Format(Text_DIN_EN_3D.CalcErrorMsg_Schreibrechte_Pfad_X, calcPath), Text_DIN_EN_3D.CalcErrorMsgHeader_Fehler);
                    return false;
                }

            }
            catch (Exception e)
            {
                // Any other exception also yields false, with no message even when silent is
                // false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does the calculation according to Zalrinix Method
        /// </summary>
        /// <param name="b">Building</param>
        /// <param name="opts">Options</param>
        /// <returns>Status of the calculation success. True if successfully done, or False if failed.</returns>
        public override bool doCalc(Building b, Options opts)
        {
            // The culture is captured before anything else runs and is restored in the finally
            // block on every exit from the try, including early returns.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;

            Debug = false;
            resetCalculationDone();
            // Resetting this flag first means that a cancelled or aborted run leaves it false.
            ComputationalEvidenceDone = false;

            // The permission check runs before the try, so returning here needs no culture
            // restore. It also makes sure calcPath exists before deleteBeforeCalc lists its files.
            if (!PermissionCheck(false)) return false;


            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bla = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b;

            deleteBeforeCalc();

            // Both globals are forced to fixed values on every run, whatever was set before.
            Globals.EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.oneThird;

            Globals.masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.UnreinforcedMasonry;

            try
            {

                // The three members are cleared and set to null before GC.Collect, so nothing from
                // a previous run stays referenced.
                if (bla.me != null)
                {
                    bla.me.Clear();
                    bla.me = null;
                }
                if (bla.gm != null)
                {
                    bla.gm.Clear();
                    bla.gm = null;
                }
                if (bla.pm != null)
                {
                    bla.pm.Clear();
                    bla.pm = null;
                }

                GC.Collect();

                // Supporting flags are reset before the walls are rebuilt and checked by
                // CheckSupporting below.
                ResetSupportingWalls(bla);

                // update wall struct stuff
                foreach (Floor f in bla.floors)
                {
                    foreach (Wall w in f.walls)
                    {
                        // Each wall gets a fresh CalcVals, so values from a previous run never
                        // reach this one. Existing NormVals are kept and only missing ones are
                        // created. The cast on the next line requires the new object to be a
                        // DIN_EN_CompSpecifics_Wall.
                        w.CalcVals = new DIN_EN_EvidenceBase.DINCompSpecifics_Wall_3D_base();
                        if (w.NormVals == null)
                        {
                            w.NormVals = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                        }
                        ((DIN_EN_CompSpecifics_Wall)w.CalcVals).h_k = calcDIN1053_100_EffectiveLength(bla, f, w);
                    }
                }

                // Only a No answer stops the run, and any other DialogResult continues.
                if (DialogResult.No == CheckSupporting(bla)) { return false; }

                // The used masonry types are rebuilt from scratch. With _singleFloorPlan set, only
                // the first floor's walls register their material types.
                Basics.usedMasonryTypes.Clear();
                foreach (Floor f in bla.floors)
                {
                    // findMaxValues runs for every floor, even when only the first floor registers
                    // types.
                    f.findMaxValues();
                    if (!_singleFloorPlan || b.floors.IndexOf(f) == 0)
                    {
                        foreach (Wall w in f.walls)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
                        }
                    }

                }



                if (b.SingleFloorPlan)
                {
                    // The first floor is copied only after the types have been collected and the
                    // maximum values found.
                    SFP_CopyFirstFloor( bla);
                }





                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bl = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b;

                // Any result other than OK disposes the dialog and returns false, leaving
                // ComputationalEvidenceDone false.
                CalcForm_DIN_EN_3D f2 = new CalcForm_DIN_EN_3D(bl, this);
                if (f2.ShowDialog() != DialogResult.OK)
                {
                    f2.Dispose();
                    return false;
                }
                // The flag is set before FindRelevantLc, which reads bl.me. That member was set to
                // null above, so this step depends on it having been filled again during the
                // dialog.
                ComputationalEvidenceDone = true;
                FindRelevantLc(bl);
                f2.Dispose();

                // The descriptions are rebuilt on each run: the simple-evidence text first, then
                // the main text, then the wind text only when WindActivated finds wind forces.
                _evidDescr = new List<string>(3);
                if (simpleEvidenceCompleted)
                {
                    _evidDescr.Add(NormDesc.DIN1998_3D_EvDescSE);
                }
                if (ComputationalEvidenceDone)
                {
                    _evidDescr.Add(NormDesc.DIN1998_3D_EvDescMain);
                    if (WindActivated)
                    {
                        _evidDescr.Add(NormDesc.DIN1998_3D_EvDescWind);
                    }
                }

                // Debug information is saved only after a successful run, with the evidence
                // descriptions already set.
                SaveDebugInfos(bl);

                return true;

            }
            finally
            {
                // The culture is restored even when FindRelevantLc rethrows.
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

        }

        private bool isLicensedMaterial(Building b, int wall, int floor)
        {
            try
            {
                // An out-of-range wall or floor index throws, and the catch turns that into false.
                return b.floors[floor].walls[wall].Material is MaterialLicencedMasonry;
            }
            catch (Exception e)
            {

            }

            return false;
        }

        private void FillEqEvidenceStat(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b)
        {
            try
            {
                // Each list collects 1-based positions of failing load cases within the selected
                // range, one list per check.
                List<int> eqNF = new List<int>();
                List<int> eqNF_rdlt = new List<int>();
                List<int> eqNFm = new List<int>();
                List<int> eqVF_fug = new List<int>();

                for (int floor = 0; floor < b.floors.Count; floor++)
                {

                    // The wall count comes from entry 10 of buildingForces for this floor, and
                    // that count must not exceed the floor's wall list.
                    for (int wall = 0; wall < b.me.buildingForces[10].floorForces[floor].wallForces.Count; wall++)
                    {

                        Wall w = b.floors[floor].walls[wall];

                        DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)w.CalcVals;

                        // Only supporting walls of common masonry are checked.
                        if (w.IsSupporting &&
                            w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            int first = 0;
                            int last = 0;


                            // srssComb picks an index range: 0 gives 18 to 25, 1 gives 26 to 29
                            // and 2 gives 30 to 33. Any other value leaves first and last at 0, so
                            // only index 0 is checked. Example: srssComb 0 and i 20 record
                            // position 3.
                            if (b.srssComb == 0)
                            {
                                first = 18;
                                last = 25;
                            }
                            else if (b.srssComb == 1)
                            {
                                first = 26;
                                last = 29;
                            }
                            else if (b.srssComb == 2)
                            {
                                first = 30;
                                last = 33;
                            }

                            for (int i = first; i <= last; i++) // EQ
                            {

                                LoadCase lc = (LoadCase)b.me.buildingForces[i].floorForces[floor].wallForces[wall].loadCase;

                                // A NaN resistance counts as a failure, as does a resistance below
                                // the rated force.
                                if (double.IsNaN(lc.Resistances.MaxNormalForceFoot) || lc.Resistances.MaxNormalForceFoot < lc.RatedVals.NormalForceFoot)
                                {
                                    eqNF.Add(i - first + 1);
                                }

                                if (double.IsNaN(lc.Resistances.MaxShearForceFoot) || lc.Resistances.MaxShearForceFoot < lc.RatedVals.ShearForceFoot)
                                {
                                    eqNF_rdlt.Add(i - first + 1);
                                }

                                // NaN or exceeded middle normal-force resistance is recorded here
                                // only for walls whose material is not licensed.
                                if (double.IsNaN(lc.Resistances.MaxNormalForceMiddle) || lc.Resistances.MaxNormalForceMiddle < lc.RatedVals.NormalForceMiddle)
                                {
                                    //muss dafür ist der fall ausgenommen, dass es sich um ein lizensiertes material handelt. Da greift der übergeleitete nachweis, der sich aber auf die Tragfähigkeit bezieht.
                                    if (!isLicensedMaterial(b, wall, floor))
                                    {
                                        eqNFm.Add(i - first + 1);
                                    }
                                }


                                // The joint check applies only to element masonry without mortared
                                // butt joints whose element height is greater than its length.
                                if (w.Material is MaterialCommonMasonryDIN_EN &&
                                    ((MaterialCommonMasonryDIN_EN)w.Material).ElementMasonry &&
                                    w.IsSupporting &&
                                    w.Material is MaterialCommonMasonryDIN_EN
                                    && !((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared
                                    && Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementlaenge]))
                                {
                                    // With a zero resistance, a positive shear force gives
                                    // +Infinity and is recorded. Zero over zero gives NaN, which
                                    // fails the comparison and is not recorded.
                                    if (lc.RatedVals.ShearForceMiddle / lc.Resistances.V_Rdlt_NA23_Middle > 1)
                                    {
                                        eqVF_fug.Add(i - first + 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// For each wall this resets the results, scans all but the last 12 load cases for normal,
        /// shear and joint ratios, and scans load cases from index 192 on for edge strain. It then
        /// overrides the governing case with the first invalid one, builds the wind statuses and
        /// fills fallbacks. Exceptions are rethrown.
        /// </summary>
        private void FindRelevantLc(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b)
        {
            try
            {
                for (int floor = 0; floor < b.floors.Count; floor++)
                {
                    for (int wall = 0; wall < b.floors[floor].walls.Count; wall++)
                    {
                        Wall w = b.floors[floor].walls[wall];
                        DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)w.CalcVals;

                        // Reset
                        cv.lcnf = null;
                        // Resetting here keeps governing cases from an earlier run from surviving
                        // when no load case qualifies now.
                        cv.lcnfm = null;
                        cv.lcsf = null;
                        cv.lces = null;
                        cv.lcesm = null;
                        cv.lcfuge = null;

                        // These flags keep only the first load case whose resistance the NaN
                        // helper rejects, meaning NaN, infinite or zero.
                        bool nfievalimpossible = false;
                        bool nfmevalimpossible = false;
                        bool sfievalimpossible = false;

                        LoadCase nfifailed = null;
                        LoadCase nfmfailed = null;
                        LoadCase sfifailed = null;

                        // An id of -1 means that no governing load case has been chosen yet.
                        cv.lcnfId = -1;
                        cv.lcnfmId = -1;
                        cv.lcsfId = -1;
                        cv.lcesId = -1;
                        cv.lcesmId = -1;
                        cv.lcfugeId = -1;

                        // The maxima start at 0, so only positive ratios can become governing. A
                        // NaN ratio never passes the less-than comparison.
                        cv.nEd2nRd = 0;
                        cv.nEd2nRdm = 0;
                        cv.vEd2vRd = 0;
                        cv.max_eps_R = 0;
                        cv.max_eps_R_m = 0;
                        cv.maxFuge = 0;
                        cv.fugeEvidence = false;

                        cv.randdehnungEvidence = false;
                        cv.randdehnungEvidenceMiddle = false;

                        // Reset Listen
                        cv.lcnfFailedIds = new List<int>();
                        cv.lcnfmFailedIds = new List<int>();
                        cv.lcsfFailedIds = new List<int>();
                        cv.lcesFailedIds = new List<int>();
                        cv.lcesmFailedIds = new List<int>();
                        cv.lcfugeFailedIds = new List<int>();

                        // The last 12 entries are left out, and if Count is below 12 the loop does
                        // not run. Example: a Count of 30 scans indices 0 to 17.
                        for (int i = 0; i < b.me.windBuildingForces.Count - 12; i++)
                        {
                            LoadCase lc = (LoadCase)b.me.windBuildingForces[i].floorForces[floor].wallForces[wall].loadCase;

                            // A zero resistance with a positive rated force gives an infinite
                            // ratio, which becomes governing at once.
                            if (cv.nEd2nRd < lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot)
                            {
                                cv.lcnfId = i;
                                cv.lcnf = lc;
                                cv.nEd2nRd = lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot;
                            }
                            if (cv.nEd2nRdm < lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle)
                            {
                                cv.lcnfmId = i;
                                cv.lcnfm = lc;
                                cv.nEd2nRdm = lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle;
                            }
                            if (cv.vEd2vRd < lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot)
                            {
                                cv.lcsfId = i;
                                cv.lcsf = lc;
                                cv.vEd2vRd = lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot;
                            }

                            // The failure test uses the NaN helper, so zero or infinite
                            // resistances count as failures even though they never win the ratio
                            // maximum as NaN would. Example: a resistance of 0 adds i and, the
                            // first time, remembers this load case.
                            if (NaN(lc.Resistances.MaxNormalForceFoot) || lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot > 1)
                            {
                                cv.lcnfFailedIds.Add(i);
                                if (NaN(lc.Resistances.MaxNormalForceFoot) && !nfievalimpossible)
                                {
                                    nfievalimpossible = true;
                                    nfifailed = lc;
                                }
                            }
                            if (NaN(lc.Resistances.MaxNormalForceMiddle) || lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle > 1)
                            {
                                cv.lcnfmFailedIds.Add(i);
                                if (NaN(lc.Resistances.MaxNormalForceMiddle) && !nfmevalimpossible)
                                {
                                    nfmevalimpossible = true;
                                    nfmfailed = lc;
                                }
                            }
                            if (NaN(lc.Resistances.MaxShearForceFoot) || lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot > 1)
                            {
                                cv.lcsfFailedIds.Add(i);
                                if (NaN(lc.Resistances.MaxShearForceFoot) && !sfievalimpossible)
                                {
                                    sfievalimpossible = true;
                                    sfifailed = lc;
                                }
                            }

                            // Zwangsnachweis nach 5.11.1(4).

                            if (Globals.ResistenceMethod != DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.M0 &&
                                w.Material is MaterialCommonMasonryDIN_EN &&
                                ((MaterialCommonMasonryDIN_EN)w.Material).ElementMasonry &&
                                !((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared
                                && Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementlaenge]))
                            {
                                // The condition does not depend on i, so the flag is set on every
                                // pass once the material qualifies.
                                cv.fugeEvidence = true;

                                // The joint ratio is tracked the same way as the other maxima, and
                                // a failure is recorded as soon as the shear force exceeds the
                                // joint resistance.
                                if (cv.maxFuge < lc.RatedVals.ShearForceMiddle / lc.Resistances.V_Rdlt_NA23_Middle)
                                {
                                    cv.lcfugeId = i;
                                    cv.lcfuge = lc;
                                    cv.maxFuge = lc.RatedVals.ShearForceMiddle / lc.Resistances.V_Rdlt_NA23_Middle;
                                }

                                if (lc.RatedVals.ShearForceMiddle > lc.Resistances.V_Rdlt_NA23_Middle)
                                {
                                    cv.lcfugeFailedIds.Add(i);
                                }
                            }

                        }

                        // Edge strain is evaluated only from index 192 to the end. When Count is
                        // 192 or less, no load case is scanned and the fallback to 192 below
                        // throws.
                        for (int i = 192; i < b.me.windBuildingForces.Count; i++)
                        {

                            LoadCase lc = (LoadCase)b.me.windBuildingForces[i].floorForces[floor].wallForces[wall].loadCase;
                            // Only load cases with a non-NaN eps_D take part. eps_R above 1e-4
                            // fails, so 0.00015 is recorded and 0.0001 is not.
                            if (!double.IsNaN(lc.Resistances.eps_D))
                            {
                                cv.randdehnungEvidence = true;
                                if (cv.max_eps_R < lc.Resistances.eps_R)
                                {
                                    cv.lcesId = i;
                                    cv.lces = lc;
                                    cv.max_eps_R = lc.Resistances.eps_R;
                                }
                                if (lc.Resistances.eps_R > 0.0001)
                                {
                                    cv.lcesFailedIds.Add(i);
                                }
                            }
                            // The middle-section edge strain follows the same rules, using
                            // eps_D_middle and eps_R_middle.
                            if (!double.IsNaN(lc.Resistances.eps_D_middle))
                            {
                                cv.randdehnungEvidenceMiddle = true;
                                if (cv.max_eps_R_m < lc.Resistances.eps_R_middle)
                                {
                                    cv.lcesmId = i;
                                    cv.lcesm = lc;
                                    cv.max_eps_R_m = lc.Resistances.eps_R_middle;
                                }
                                if (lc.Resistances.eps_R_middle > 0.0001)
                                {
                                    cv.lcesmFailedIds.Add(i);
                                }
                            }
                        }

                        // lc von vorzeitiger abbruch dann überschreiben
                        if (nfievalimpossible)
                        {
                            // An invalid-resistance load case replaces the highest-ratio one, so
                            // the reported case is the first one whose resistance could not be
                            // evaluated.
                            cv.lcnf = nfifailed;
                        }
                        if (nfmevalimpossible)
                        {
                            cv.lcnfm = nfmfailed;
                        }
                        if (sfievalimpossible)
                        {
                            cv.lcsf = sfifailed;
                        }

                        // Statuses are rebuilt on every run. When WindActivated is false, the list
                        // stays empty.
                        cv.wallEvidences.Clear();
                        if (WindActivated)
                        {
                            // The builders join failed ids as comma-separated text. For example,
                            // ids 3, 7 and 9 give "3, 7, 9".
                            StringBuilder sb = new StringBuilder();
                            if (cv.lcnfFailedIds.Count > 0)
                            {
                                sb.Append(cv.lcnfFailedIds[0]);
                                for (int i = 1; i < cv.lcnfFailedIds.Count; i++)
                                    sb.Append(string.Format(", {0}", cv.lcnfFailedIds[i]));
                            }

                            EvidenceStatus evNF = new EvidenceStatus("NormalForceFootWind", true, true, "LF Ständig und Vorübergehend:");
                            if (cv.lcnfFailedIds.Count > 0)
                            {
                                // A failure always has a governing case here: either the highest
                                // ratio above 1 or the invalid case set just above. Its rated
                                // value and resistance fill the message.
                                evNF.provided = false;
                                evNF.resultText += string.Format(" N_Ed u. > N_Rd u. ({0:f2} > {1:f2})", cv.lcnf.RatedVals.NormalForceFoot, cv.lcnf.Resistances.MaxNormalForceFoot);
                            }
                            else
                            {
                                evNF.resultText += string.Format(Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_NormalForceFootWind_massg_LFK, cv.lcnfId);
                            }
                            cv.wallEvidences.Add(evNF);


                            sb = new StringBuilder();
                            if (cv.lcnfmFailedIds.Count > 0)
                            {
                                sb.Append(cv.lcnfmFailedIds[0]);
                                for (int i = 1; i < cv.lcnfmFailedIds.Count; i++)
                                    sb.Append(string.Format(", {0}", cv.lcnfmFailedIds[i]));
                            }

                            EvidenceStatus evNFM = new EvidenceStatus("NormalForceMiddleWind", true, true, "LF Ständig und Vorübergehend:");
                            if (cv.lcnfmFailedIds.Count > 0)
                            {
                                evNFM.provided = false;
                                evNFM.resultText += string.Format(" N_Ed m. > N_Rd m. ({0:f2} > {1:f2})", cv.lcnfm.RatedVals.NormalForceMiddle, cv.lcnfm.Resistances.MaxNormalForceMiddle);
                            }
                            else
                            {
                                evNFM.resultText += string.Format(Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_NormalForceMiddleWind_massg_LFK, cv.lcnfmId);
                            }
                            cv.wallEvidences.Add(evNFM);

                            sb = new StringBuilder();
                            if (cv.lcesFailedIds.Count > 0)
                            {
                                sb.Append(cv.lcesFailedIds[0]);
                                for (int i = 1; i < cv.lcesFailedIds.Count; i++)
                                    sb.Append(string.Format(", {0}", cv.lcesFailedIds[i]));
                            }

                            EvidenceStatus evVF = new EvidenceStatus("EdgeStrainWind", true, true, "LF Ständig und Vorübergehend:");
                            // Without a load case carrying a valid eps_D, the edge-strain status
                            // is marked as neither accomplished nor provided, and the not-required
                            // text is added.
                            if (cv.lces == null || double.IsNaN(cv.lces.Resistances.eps_D))
                            {
                                evVF.accomplished = false;
                                evVF.provided = false;
                                evVF.resultText += Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_EdgeStrainWind_nicht_erforderlich;
                            }
                            else if (cv.lcesFailedIds.Count > 0)
                            {
                                evVF.provided = false;
                                // The message shows the largest eps_R to four decimals, for
                                // example 0.0002.
                                evVF.resultText += string.Format(" eps_R u. > 1e-4 ({0:f4})", cv.lces.Resistances.eps_R);
                            }
                            else
                            {
                                evVF.resultText += string.Format(Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_EdgeStrainWind_massg_LFK, cv.lcesId);
                            }
                            cv.wallEvidences.Add(evVF);



                            // Zwangsnachweis nach 5.11.1(4).

                            if (Globals.ResistenceMethod != DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.M0 &&
                                w.Material is MaterialCommonMasonryDIN_EN &&
                                ((MaterialCommonMasonryDIN_EN)w.Material).ElementMasonry &&
                                !((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared
                                && Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementlaenge]))
                            {
                                sb = new StringBuilder();
                                if (cv.lcfugeFailedIds.Count > 0)
                                {
                                    sb.Append(cv.lcfugeFailedIds[0]);
                                    for (int i = 1; i < cv.lcfugeFailedIds.Count; i++)
                                        sb.Append(string.Format(", {0}", cv.lcfugeFailedIds[i]));
                                }

                                // A joint status is added only when a load case fails. A wall that
                                // passes gets no joint entry.
                                if (cv.lcfugeFailedIds.Count > 0)
                                {
                                    EvidenceStatus evVFF = new EvidenceStatus("ShearForceMiddleWindFuge", true, true, "LF Ständig und Vorübergehend:");
                                    evVFF.provided = false;
                                    evVFF.resultText += string.Format(" V_Ed Fuge > V_Rd Fuge ({0:f2} > {1:f2})", cv.lcfuge.RatedVals.ShearForceMiddle, cv.lcfuge.Resistances.V_Rdlt_NA23_Middle);
                                    cv.wallEvidences.Add(evVFF);
                                }
                            }

                            sb = new StringBuilder();
                            if (cv.lcsfFailedIds.Count > 0)
                            {
                                sb.Append(cv.lcsfFailedIds[0]);
                                for (int i = 1; i < cv.lcsfFailedIds.Count; i++)
                                    sb.Append(string.Format(", {0}", cv.lcsfFailedIds[i]));
                            }

                            // The shear status follows the same pattern as the normal-force
                            // statuses, using the foot shear values.
                            EvidenceStatus evSF = new EvidenceStatus("ShearForceFootWind", true, true, "LF Ständig und Vorübergehend:");
                            if (cv.lcsfFailedIds.Count > 0)
                            {
                                evSF.provided = false;
                                evSF.resultText += string.Format(" V_Ed u. > V_Rd u. ({0:f2} > {1:f2})", cv.lcsf.RatedVals.ShearForceFoot, cv.lcsf.Resistances.MaxShearForceFoot);
                            }
                            else
                            {
                                evSF.resultText += string.Format(Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_ShearForceFootWind_massg_LFK, cv.lcsfId);
                            }
                            cv.wallEvidences.Add(evSF);
                        }

                        // Fallback, wenn eps_R oder lc nicht gesetzt, nimm 0
                        if (cv.lcnf == null)
                        {
                            // These fallbacks run after the statuses are built, so later readers
                            // always find non-null load cases, with index 0 standing in when none
                            // was governing.
                            cv.lcnf = (LoadCase)b.me.windBuildingForces[0].floorForces[floor].wallForces[wall].loadCase;
                            cv.lcnfId = 0;
                        }
                        if (cv.lcnfm == null)
                        {
                            cv.lcnfm = (LoadCase)b.me.windBuildingForces[0].floorForces[floor].wallForces[wall].loadCase;
                            cv.lcnfmId = 0;
                        }
                        if (cv.lcsf == null)
                        {
                            cv.lcsf = (LoadCase)b.me.windBuildingForces[0].floorForces[floor].wallForces[wall].loadCase;
                            cv.lcsfId = 0;
                        }

                        // The joint fallback is filled even for walls where the joint check never
                        // applied.
                        if (cv.lcfuge == null)
                        {
                            cv.lcfuge = (LoadCase)b.me.windBuildingForces[0].floorForces[floor].wallForces[wall].loadCase;
                            cv.lcfugeId = 0;
                        }

                        if (cv.lces == null)
                        {
                            // The edge-strain fallbacks use index 192, the first index of the
                            // edge-strain scan.
                            cv.lces = (LoadCase)b.me.windBuildingForces[192].floorForces[floor].wallForces[wall].loadCase;
                            cv.lcesId = 192;
                        }
                        if (cv.lcesm == null)
                        {
                            cv.lcesm = (LoadCase)b.me.windBuildingForces[192].floorForces[floor].wallForces[wall].loadCase;
                            cv.lcesmId = 192;
                        }
                    }
                }
                // The earthquake statistics run once, after all walls of all floors have been
                // processed.
                FillEqEvidenceStat(b);
            }
            catch (Exception exc)
            {
                // The bare throw keeps the original stack trace for doCalc's caller.
                throw;
            }
        }

        /// <summary>
        /// Zero and infinity count as not evaluable along with NaN. Example: 0 or +Infinity returns
        /// true, and 2.5 returns false.
        /// </summary>
        private bool NaN(double d)
        {
            if (double.IsNaN(d) || double.IsInfinity(d) || d == 0)
            {
                return true;
            }
            return false;
        }

        private void EmptyMsg(string msg)
        {
            // Messages are passed on only while a log form is set.
            if (logForm != null)
            {
                logForm.Message(msg);
            }
        }

        private void deleteAfterCalc()
        {
            // Only files directly in calcPath are deleted. The tmp subfolder and its contents
            // remain, and a file that cannot be deleted throws to the caller.
            if (Globals.deleteAfterCalc)
            {
                string[] files = Directory.GetFiles(Globals.calcPath);
                foreach (string f in files)
                {
                    File.Delete(f);
                }
            }
        }

        private void deleteBeforeCalc()
        {
            // doCalc calls this only after PermissionCheck has confirmed that calcPath exists,
            // because Directory.GetFiles throws for a missing folder.
            if (Globals.deleteBeforeCalc)
            {
                string[] files = Directory.GetFiles(Globals.calcPath);
                foreach (string f in files)
                {
                    File.Delete(f);
                }
            }
        }


    }


}
