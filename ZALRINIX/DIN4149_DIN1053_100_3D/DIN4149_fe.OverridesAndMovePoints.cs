/*
 * Supplies the 3D finite-element variant of the DIN4149/DIN1053-100 norm object and two nested
 * geometry optimizers. The norm part lists usable and default material types and hands out dialogs
 * and edit controls. It checks wall lengths per earthquake zone, imports FE results from a set of
 * sibling files on a worker thread, and draws stiffness and centroid markers. Import and result
 * display share state: importThread sets the calculation flags and ComputationalEvidenceDone,
 * which gates giveResultControl, and writes importOk, which StartImport returns once the thread
 * has ended. The optimizers either snap element coordinates to a square grid or align wall ends
 * with slab polygon edges, logging each change in messageList.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using System.Resources;
using ZALRINIX;
using ZALRINIX.Properties;
using reportGeneration;
//
namespace ZALRINIX
{
    /// <summary>
    /// FE Analyse gemass DIN4149 und DIN1053-100 mit 3D Theorie
    /// </summary>
    public partial class DIN4149_fe : DIN4149_comp_base
    {
            #region overrides of DIN4149_base
            /// <summary>
            /// Liste der Typen fuer die 3D Methode
            /// </summary>
            /// <returns>Typenliste der fuer die 3D-Methode verwendbaren Materialien</returns>
            public override List<System.Type> getUsableMaterialTypes()
            {
                // A new list is built on every call, so a caller may add or remove entries without
                // affecting later calls. It holds 17 types covering masonry, joist, support, slab,
                // wall and roof materials.
                List<System.Type> l = new List<System.Type>(new System.Type[]  { typeof(MaterialCommonMasonry),
                                                                                typeof(MaterialDIN1053_100),
                                                                                typeof(MaterialLicencedMasonry),
                                                                                typeof(MaterialJoistArbitrary),
                                                                                typeof(MaterialJoistConcrete),
                                                                                typeof(MaterialSupportConcreteArbitrary),
                                                                                typeof(MaterialSupportConcrete),
                                                                                typeof(MaterialSupportCommonMasonry),
                                                                                typeof(MaterialSupportDIN1053_100),
                                                                                typeof(MaterialSupportLicencedMasonry),
                                                                                typeof(MaterialSupportStealArbitrary),
                                                                                typeof(MaterialSlabConcreteArbitrary),
                                                                                typeof(MaterialSlabConcrete),
                                                                                typeof(MaterialWallConcreteArbitrary),
                                                                                typeof(MaterialWallConcrete),
                                                                                typeof(MaterialRoofConcreteArbitrary),
                                                                                typeof(MaterialRoofConcrete)});
                return l;
            }
            /// <summary>
            /// Typ fuer die Vorbelegung des Standardmoerteltyps
            /// </summary>
            /// <param name="baseType">Typ des Basismaterials</param>
            /// <returns>Standardmoertelklasse fuer den Basistyp</returns>
            public override System.Type getStandardMaterialType(System.Type baseType)
            {
                // Matches by exact type equality, not by inheritance, so a subclass of
                // MaterialWall passed as baseType falls through to the exception. Each default
                // returned here also appears in the list of getUsableMaterialTypes.
                if (typeof(MaterialWall) == baseType)
                { return typeof(MaterialDIN1053_100); }
                else if (typeof(MaterialJoist) == baseType)
                { return typeof(MaterialJoistConcrete); }
                else if (typeof(MaterialSupport) == baseType)
                { return typeof(MaterialSupportConcrete); }
                else if (typeof(MaterialSlab_intermediate) == baseType)
                { return typeof(MaterialSlabConcrete); }
                else if (typeof(MaterialSlab_roof) == baseType)
                { return typeof(MaterialRoofConcrete); }
                else
                {
                    // Reached for any other base type, including null, because typeof(X) == null
                    // is false in every branch.
                    throw new System.ApplicationException(Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
                }
            }


            /// <summary>
            /// Eigenschaft zum Lesen spezieller FEM-Zusatzwerte
            /// </summary>
            public new DIN4149_fe_globals Globals
            {
                // The cast requires _globalSettings to hold a DIN4149_fe_globals; any other type
                // throws InvalidCastException here. Because the property is declared with new,
                // code holding a base-class reference sees the base Globals instead.
                get { return (DIN4149_fe_globals)base._globalSettings; }
            }
            /// <summary>
            /// DIN4149 und DIN 1053-100 (FE) Berechnung globale Einstellungsdialog liefern
            /// </summary>
            public override Form giveGlobalSettingsDlg()
            {
                // A new dialog is created on each call and receives this norm object; the caller
                // owns and disposes the form.
                return new DIN4149_fe_globalsDlg(this);
            }
            /// <summary>
            /// setzt, dass eine Berechnung erfolgt ist
            /// </summary>
            public void setCalculationDone()
            {
                //Anzeigen, dass alle erforderlichen Berechnungen für die Darstellung der Ergebnisse in dieser Sitzung des Programms gemacht wurden
                this._newCalculationNeeded = false;
                // The two flags are always set as a pair and kept opposite; resetCalculationDone
                // restores the other pair. importThread calls this once all result files have been
                // read and copied.
                this._resultsAvailable = true;
            }
            /// <summary>
            /// loescht den setzt, dass eine Berechnung erfolgt ist
            /// </summary>
            public void resetCalculationDone()
            {
                // ComputationalEvidenceDone is left unchanged here, so giveResultControl still
                // builds a result control after this call if that flag was set before.
                this._newCalculationNeeded = true;
                this._resultsAvailable = false;
            }
            #endregion

            #region FE Eigenschaften
            /// <summary>
            /// Rechnerischer Nachweis erfolgt: ja/nein
            /// </summary>
            public bool ComputationalEvidenceDone
            {
                // importThread sets this to true after the result files are loaded; while it is
                // false, giveResultControl returns null.
                get { return _computationalEvidenceDone; }
                set { _computationalEvidenceDone = value; }
            }
            /// <summary>
            /// Debug: ja/nein keine default Wert
            /// </summary>
            public bool Debug
            {
                // Passed unchanged into each FE_ResultControl that giveResultControl creates.
                get { return _debug; }
                set { _debug = value; }
            }
            #endregion
            #region overrides of DIN4149_comp

            /// <summary>
            /// DIN4149 und DIN 1053-100 (FE) Berechnung Ergebniscontroldialog liefern
            /// </summary>
            public override XtraUserControl giveResultControl(Building b, Options options, int floor, List<int> wall, List<int> sup, bool isWall)
            {
                // Callers must handle a null result, since a control exists only after an FE
                // import has succeeded far enough to set the evidence flag.
                if (this.ComputationalEvidenceDone)
                {
                    // b is cast to BuildingDINfe, so any other Building subtype throws
                    // InvalidCastException here; the remaining arguments are passed through
                    // unchanged, along with this norm object.
                    return (XtraUserControl)new FE_ResultControl((BuildingDINfe)b, floor, wall, sup, options, isWall,  this.Debug, this);
                }
                else
                {
                    return null;
                }
            }

            /// <summary>
            /// erzeuge spezifisches Edit-Control
            /// </summary>
            public override ZALRINIX.NormWallData_EditControl_Base GiveNormWallDataControl()
            {
                // Each call returns a fresh wall data editor instance; nothing is cached.
                return new DIN4149_DIN1053_100_3D_WallData_EditControl();
            }

            /// <summary>
            /// Supplies the slab data editor used by this 3D method; like the wall editor, it is a
            /// new instance per call.
            /// </summary>
            public override ZALRINIX.NormSlabData_EditControl_Base GiveNormSlabDataControl()
            {
                return new DIN4149_3D_SlabData_EditControl();
            }

            /// <summary>
            /// Supplies the joist data editor; hasJoist returns true for this norm, so joist
            /// editing is offered.
            /// </summary>
            public override ZALRINIX.NormJoistData_EditControl_Base GiveNormJoistDataControl()
            {
                return new DIN4149_DIN1053_100_3D_JoistData_EditControl();
            }

            /// <summary>
            /// Single floor-plan variant. It checks only the walls of floors[0], resets s to an
            /// intro text, then appends one line per wall that is too short and finally an outro.
            /// The result is false if any wall failed. Failing walls are also marked non-supporting
            /// in place.
            /// </summary>
            protected override bool SingleFPMode_supportingWallCheck(BuildingDIN_base b, ref string s, bool isSE)
            {
                bool ok = true;
                // Plain assignment, so any text the caller passed in s is discarded.
                s = Text_DIN4149_common.SupportingWallCheck_SFP_Intro;
                // b is cast to ZALRINIX.Building; with a single floor plan only the first floor is
                // examined, and the other floors are not visited.
                foreach (Wall w in ((ZALRINIX.Building)b).floors[0].walls)
                {
                    // Only walls whose material is MaterialCommonMasonry or MaterialCSM_SE are
                    // measured; a wall with a null Material fails both is tests and is skipped.
                    if (w.Material is MaterialCommonMasonry || w.Material is MaterialCSM_SE)
                    {
                        double len = w.Length;
                        // Zone 1 needs a length of at least 74.0, zones 2 and 3 need at least
                        // 98.0, and any other EQZone value flags no wall. Example: a wall of
                        // length 80 passes in zone 1 but fails in zone 2.
                        switch (b.EQZone)
                        {
                            case 1:
                                if (len < 74.0)
                                {
                                    s += string.Format(Text_DIN4149_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                    // The building is modified as a side effect, and the loop does
                                    // not stop, so every short wall is both reported and demoted.
                                    w.IsSupporting = false;
                                    ok = false;
                                }
                                break;
                            case 2:
                                if (len < 98.0)
                                {
                                    s += string.Format(Text_DIN4149_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                    w.IsSupporting = false;
                                    ok = false;
                                }
                                break;
                            case 3:
                                if (len < 98.0)
                                {
                                    s += string.Format(Text_DIN4149_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                    w.IsSupporting = false;
                                    ok = false;
                                }
                                break;
                        }
                    }
                }
                // The closing text depends on isSE; the message list itself is the same in both
                // cases.
                if (isSE)
                {
                    s += Text_DIN4149_common.SupportingWallCheck_SFP_Outro_simple_Evid;
                }
                else
                {
                    s += Text_DIN4149_fe.SupportingWallCheck_SFP_Outro_Wall_as_Support;
                }
                return ok;
            }

            /// <summary>
            /// Multi floor-plan variant. It checks the qualifying walls of every floor against the
            /// same zone thresholds and names the floor in each message. It always ends with the
            /// wall-as-support outro, since there is no isSE parameter here.
            /// </summary>
            protected override bool MultiFPMode_supportingWallCheck(BuildingDIN_base b, ref string s)
            {
                bool ok = true;
                s = Text_DIN4149_common.SupportingWallCheck_MFP_Intro;
                foreach (Floor f in ((ZALRINIX.Building)b).floors)
                {
                    // The floor number is 1-based and taken from IndexOf, for example the third
                    // floor (index 2) is reported as floor 3. IndexOf returns the first match, so
                    // a floor object listed twice would get the first position both times.
                    int floor = (((ZALRINIX.Building)b).floors.IndexOf(f)) + 1;
                    foreach (Wall w in f.walls)
                    {
                        if (w.Material is MaterialCommonMasonry || w.Material is MaterialCSM_SE)
                        {
                            double len = w.Length;
                            // Same thresholds as the single-plan check: 74.0 for zone 1, 98.0 for
                            // zones 2 and 3, and no check for other zones.
                            switch (b.EQZone)
                            {
                                case 1:
                                    if (len < 74.0)
                                    {
                                        s += string.Format(Text_DIN4149_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, floor);
                                        w.IsSupporting = false;
                                        ok = false;
                                    }
                                    break;
                                case 2:
                                    if (len < 98.0)
                                    {
                                        s += string.Format(Text_DIN4149_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, floor);
                                        w.IsSupporting = false;
                                        ok = false;
                                    }
                                    break;
                                case 3:
                                    if (len < 98.0)
                                    {
                                        s += string.Format(Text_DIN4149_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, floor);
                                        w.IsSupporting = false;
                                        ok = false;
                                    }
                                    break;
                            }
                        }
                    }
                }
                // Appended after all floors have been scanned, whether or not any wall failed.
                s += Text_DIN4149_fe.SupportingWallCheck_MFP_Outro_Wall_as_Support;
                return ok;
            }

            /// <summary>
            /// Import 3D Ergebnisse Thread
            /// </summary>
            /// <param name="p">Import-DateiName und Bildobjekt in das importiert werden soll</param>
            private void importThread(Object p)
            {
                // Runs on the worker thread started by StartImport. Every failure path, including
                // exceptions caught by the outer catch, ends with importOk = false, so no
                // exception leaves the thread.
                try
                {
                    // p must be the two-element object array built by StartImport, holding the
                    // file name first and the building second; a wrong type throws and is caught
                    // below.
                    Object[] p_a = (Object[])p;
                    if (p_a.Length != 2)
                    {
                        importOk = false;
                        return;
                    }
                    String filename = (String)p_a[0];
                    BuildingDINfe b = (BuildingDINfe)p_a[1];

                    // For a single floor plan, the first floor is copied by the base class before
                    // any mesh data is read into the building.
                    if (b.SingleFloorPlan)
                    {
                        base.SFP_CopyFirstFloor(b);
                    }

                    // The chosen file's extension is dropped and the fixed extensions below are
                    // added. Example: dir\house.xyz gives dir\house, from which dir\house.bdpm,
                    // dir\house.bdgm and so on are read.
                    String xname
                        = Path.GetDirectoryName(filename)
                           + "\\"
                           + Path.GetFileNameWithoutExtension(filename);
                    // The five reads run in a fixed order and each fills a field of b by ref. The
                    // first failure stops the import, and fields read before it keep their new
                    // values.
                    if (!PrepareMesh.ReadFromFile(xname + ".bdpm", ref b.pm))
                    {
                        importOk = false;
                        return;
                    }
                    if (!GenerateMesh.ReadFromFile(xname + ".bdgm", ref b.gm))
                    {
                        importOk = false;
                        return;
                    }
                    if (!MeshResults.ReadFromFile(xname + ".bdmr", ref b.mr))
                    {
                        importOk = false;
                        return;
                    }
                    if (!MeshEvidence.ReadFromFile(xname + ".bdme", ref b.me))
                    {
                        importOk = false;
                        return;
                    }
                    // This read targets b.mr.cfm, so it depends on b.mr having been filled by the
                    // MeshResults read above.
                    if (!CalcFeMesh.ReadFromFile(xname + ".bdcfm", ref b.mr.cfm))
                    {
                        importOk = false;
                        return;
                    }

                    try
                    {
                        // The static and eigen result files are copied into calcPath under fixed
                        // names, overwriting any earlier copies; StaticFileName and
                        // DynamicFileName point to these copies further down.
                        File.Copy(xname + ".bdbbe", this.Globals.calcPath + "\\fe.bbe", true);
                    }
                    catch (Exception e)
                    {
                        importOk = false;
                        return;
                    }
                    try
                    {
                        File.Copy(xname + ".bdbbeeigen", this.Globals.calcPath + "\\fe_eigen.bbe", true);
                    }
                    catch (Exception e)
                    {
                        importOk = false;
                        return;
                    }
                    // Each object was filled on its own by ReadFromFile; these assignments link
                    // them: pm to the building, gm to pm, mr to gm, and me to the building,
                    // results, mesh preparation and this norm. The evidence calls below go through
                    // me, so the links must be set first.
                    b.pm.build = b;
                    b.gm.pm = b.pm;
                    b.mr.gm = b.gm;
                    b.me.b = b;
                    b.me.mr = b.mr;
                    b.me.norm = this;
                    b.me.pm = b.pm;

                    // The result set is pointed at the copies in calcPath, not at the originals
                    // next to the imported file.
                    b.mr.StaticFileName = this.Globals.calcPath + "\\fe.bbe";
                    b.mr.DynamicFileName = this.Globals.calcPath + "\\fe_eigen.bbe";
                    // These flags are set before the evidence steps run, so they stay set even if
                    // a later step throws and importOk ends up false.
                    this.setCalculationDone();
                    this.ComputationalEvidenceDone = true;
                    //
                    b.me.CheckForCalcVals();
                    b.me.CalcWindTorsion();
                    if (b.me.Torsion)
                    {
                        b.me.CalcRandomTorsionEffect();
                    }
                    b.me.DoEvidence();
                    b.me.DoWindEvidence();

                    // The description list is replaced on every import. The main entry is always
                    // present and the wind entry is added only when the building has wind given; 3
                    // is only the initial capacity.
                    this._evidDescr = new List<string>(3);
                    this._evidDescr.Add(Properties.NormDesc.DIN4149_DIN1053_100_3D_EvDescMain);
                    if (b.WindGiven)
                        this._evidDescr.Add(Properties.NormDesc.DIN4149_DIN1053_100_3D_EvDescWind);
                    // importOk becomes true only here, after every read, copy and evidence step
                    // has finished without an exception.
                    this.importOk = true;
                }
                catch (Exception e)
                {
                    this.importOk = false;
                }
            }
            /// <summary>
            /// Import 3D Ergebnisse
            /// </summary>
            /// <param name="filename">Import-DateiName</param>
            /// <param name="b">Blidobjekt in das importiert werden soll</param>
            public override bool StartImport(Building b, String filename)
            {
                // Created before the try so that the finally block can close and dispose it on
                // every path, including the early return for an empty path.
                WaitForm wf = new WaitForm(Text_Common.WaitForm_Text_Ergebnisse_importieren);
                try
                {
                    // importThread copies result files into calcPath, so an empty path is rejected
                    // before any thread is started.
                    if (this.Globals.calcPath == "")
                    {
                        XtraMessageBox.Show(Text_DIN4149_fe.CalcErrorMsg_Pfad_nicht_gesetzt, Text_Common.ErrMsgHeader_Fehler);
                        return false;
                    }

                    // A new thread is created for each import and kept in ImportThread.
                    ImportThread = new Thread(new ParameterizedThreadStart(this.importThread));
                    //
                    ImportThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                    ImportThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    //
                    object[] p = { filename, b };
                    ImportThread.Start(p);
                    // Shown after the thread has started, so the wait form appears while loading
                    // is already under way.
                    wf.Show();
                    // This is a busy-wait that yields every 5 ms. Only the wait form is repainted,
                    // so no other UI action can touch the building while the import is still
                    // running.
                    while (ImportThread.IsAlive)
                    {
                        wf.Refresh();
                        Thread.Sleep(5);
                    }
                    //
                    return importOk;
                }
                catch (Exception e)
                {
                    // Only exceptions raised on the calling thread arrive here; errors inside the
                    // worker reach the caller through importOk.
                    return false;
                }
                finally
                {
                    // Runs on every exit path, so the wait form never stays open after StartImport
                    // returns.
                    wf.Close();
                    wf.Dispose();
                }
            }
            /// <summary>
            /// Export 3D Ergebnisse
            /// </summary>
            /// <param name="b">Eingabedaten für die FE-Rechnung</param>
            public override void StartExport(Building b)
            {
                try
                {
                    // b is cast to BuildingDINfe and the export dialog is shown modally. Any
                    // exception, including a failed cast, is caught and ignored, so the caller
                    // gets no error signal.
                    ExportForm_DIN4149_3D ef = new ExportForm_DIN4149_3D((BuildingDINfe)b, this);
                    ef.ShowDialog();
                }
                catch (Exception e)
                {
                }
            }

            /// <summary>
            /// Balken in Normen vorhanden?
            /// </summary>
            public override Boolean hasJoist
            {
                // A constant true; GiveNormJoistDataControl supplies the matching editor.
                get { return (true); }
            }

            /// <summary>
            /// Methodenabhängige Einstellungen für Decken
            /// </summary>
            public override List<SlabControls> getSlabControlsNotToEnable()
            {
                // A new list is built on each call; KeRechnung is the only slab control listed.
                return new List<SlabControls>() { SlabControls.KeRechnung };
            }

            /// <summary>
            /// Bemessungsnormen kann frei definierbares Spektrum,false keine möglichkeit
            /// </summary>
            public override Boolean CanCustomSpectrum
            {
                // A constant true for this norm.
                get { return (true); }
            }

            /// <summary>
            /// Draws a blue cross labelled S at the floor's stiffness midpoint and a red cross
            /// labelled M at its centroid. Coordinates are multiplied by 100 before drawing, and
            /// any exception ends drawing silently.
            /// </summary>
            public override void DrawStiffnessPoint(Building b, int floor, System.Drawing.Graphics g, GraphicsState gs, float xscale, float yscale)
            {
                try
                {
                    // CalcVals must be a DINCompSpecifics_Floor; a failed cast or a floor index
                    // out of range throws and is caught at the end, so nothing is drawn.
                    DINCompSpecifics_Floor cv = (DINCompSpecifics_Floor)b.floors[floor].CalcVals;
                    //
                    Pen BluePen = new Pen(Color.Blue);
                    Pen PenRed = new Pen(Color.Red);
                    Font f = new Font("Arial", 30);

                    // Scaled by 100 before drawing, for example a StiffnessMidpointX of 3.25 is
                    // drawn at 325.
                    float xS = (float)cv.StiffnessMidpointX * 100;
                    float yS = (float)cv.StiffnessMidpointY * 100;
                    // A NaN stiffness coordinate is replaced by -500 so the marker is still drawn
                    // at a fixed spot; the centroid coordinates get no such replacement.
                    if (Single.IsNaN(xS))
                        xS = -500;
                    if (Single.IsNaN(yS))
                        yS = -500;
                    float xM = (float)cv.CentroidX * 100;
                    float yM = (float)cv.CentroidY * 100;
                    //
                    g.Restore(gs);
                    gs = g.Save();
                    // With the default prepend order the result is Transform × Scale × Translate ×
                    // Unscale. A local point (x, y) therefore ends at (x + xS·xscale, y +
                    // yS·yscale) before the caller's transform, so the cross keeps a fixed 8 by 8
                    // size at any scale.
                    Matrix m = g.Transform.Clone();
                    m.Scale(xscale, yscale);
                    m.Translate(xS, yS);
                    m.Scale(1.0f / xscale, 1.0f / yscale);

                    g.Transform = m;
                    //
                    g.DrawLine(BluePen, -4f, -4f, 4f, 4f);
                    g.DrawLine(BluePen, -4f, 4f, 4f, -4f);
                    // This matrix mirrors the y axis for the text and shifts its origin by minus
                    // half a font height in x and one font height in y; it is prepended, so it
                    // acts before the marker transform.
                    Matrix m1 = new Matrix(1, 0, 0, -1, (f.Height / -2.0f), (0.0f + f.Height));
                    Matrix m2 = g.Transform.Clone();
                    m2.Multiply(m1);
                    g.Transform = m2;
                    g.DrawString("S", f, System.Drawing.Brushes.Blue, 0, 0, System.Drawing.StringFormat.GenericTypographic);
                    //
                    g.Restore(gs);
                    m = g.Transform.Clone();
                    m.Scale(xscale, yscale);
                    m.Translate(xM, yM);
                    m.Scale(1.0f / xscale, 1.0f / yscale);

                    g.Transform = m;
                    //
                    g.DrawLine(PenRed, -4f, -4f, 4f, 4f);
                    g.DrawLine(PenRed, -4f, 4f, 4f, -4f);
                    // Same mirroring as for S, but with a y offset of -4 instead of a full font
                    // height, so the M label sits at a different offset from its cross than the S
                    // label does.
                    m1 = new Matrix(1, 0, 0, -1, (f.Height / -2.0f), -4f);
                    m2 = g.Transform.Clone();
                    m2.Multiply(m1);
                    g.Transform = m2;
                    g.DrawString("M", f, System.Drawing.Brushes.Red, 0, 0, System.Drawing.StringFormat.GenericTypographic);
                    //
                    f.Dispose();
                    BluePen.Dispose();
                    PenRed.Dispose();
                }
                catch (Exception exp)
                {
                }
            }
            #endregion

            #region Optimization methods

            /// <summary>
            /// Snaps element coordinates to a square grid of netWidth spacing: wall and joist ends,
            /// support positions, opening vertices and slab edge vertices. Each moved point is
            /// logged in messageList.
            /// </summary>
            public class OptimizationMovePoints : SystemOptimizationBase
            {
                public OptimizationMovePoints(ZALRINIX.Building building)
                    : base(building)
                {
                    try
                    {
                        // If the building is not a BuildingDINfe the cast failure is swallowed and
                        // buildingFe stays null; DoOptimize then throws inside its try and returns
                        // false.
                        buildingFe = (BuildingDINfe)building;
                    }
                    catch (Exception e)
                    {
                    }
                }
                /// <summary>
                /// This constructor leaves buildingFe null, so DoOptimize returns false until an
                /// instance is built with a building.
                /// </summary>
                public OptimizationMovePoints()
                {
                }
                private BuildingDINfe buildingFe = null;

                public override string Name
                {
                    get { return (Text_DIN4149_fe.OptMovePoints_Name); }
                }

                public override string Description
                {
                    get { return (Text_DIN4149_fe.OptMovePoints_Description); }
                }

                /// <summary>
                /// Grid spacing in the building's coordinate units, 10 by default; ApplySettings
                /// and the NetWidth setter replace it.
                /// </summary>
                int netWidth = 10;

                /// <summary>
                /// Rounds each coordinate to a multiple of netWidth and records one message holding
                /// the old and new point when either coordinate changed.
                /// </summary>
                private void MovePoint( ref PointF p, int floor, int nr, string name, OptimizeComponent component )
                {
                    try
                    {
                        PointF old = new PointF( p.X, p.Y );
                        float dist;
                        bool moved = false;

                        // Float % keeps the sign of p.X, and netWidth / 2 is integer division.
                        // With netWidth 10: 23 gives 20, 27 gives 30, 25 gives 20 (5 is not above
                        // 5), and -27 gives remainder -7 and becomes -20. With netWidth 0 the
                        // remainder is NaN and the coordinate becomes NaN.
                        dist = p.X % netWidth;
                        // Any nonzero remainder marks the point as moved, so a message is written
                        // only for points not already on the grid.
                        if ( dist != 0 )
                        { moved = true; }
                        if ( dist > netWidth / 2 )
                        { p.X = p.X - dist + netWidth; }
                        else
                        { p.X = p.X - dist; }
                        
                        dist = p.Y % netWidth;
                        if (dist != 0)
                        { moved = true; }
                        if ( dist > netWidth / 2 )
                        { p.Y = p.Y - dist + netWidth; }
                        else
                        { p.Y = p.Y - dist; }
                        if ( moved )
                        {
                            // floor and nr are list indices and name is the element's display
                            // text; openings pass an empty name and the slab edge passes -1 as nr.
                            messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, component, floor, nr, name, old, p ) );
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }

                /// <summary>
                /// Same rounding as the reporting overload but without logging. DoOptimize uses it
                /// to test where wall and joist ends would land before moving them for real.
                /// </summary>
                private void MovePoint( ref PointF p )
                {
                    try
                    {
                        PointF old = new PointF( p.X, p.Y );
                        float dist;

                        dist = p.X % netWidth;
                        if ( dist > netWidth / 2 )
                        { p.X = p.X - dist + netWidth; }
                        else
                        { p.X = p.X - dist; }

                        dist = p.Y % netWidth;
                        if ( dist > netWidth / 2 )
                        { p.Y = p.Y - dist + netWidth; }
                        else
                        { p.Y = p.Y - dist; }
                    }
                    catch (Exception e)
                    {
                    }
                }

                /// <summary>
                /// The setter accepts any int; MovePoint shows what happens with zero or odd
                /// values.
                /// </summary>
                public int NetWidth
                {
                    get
                    {
                        return (netWidth);
                    }

                    set
                    {
                        netWidth = value;
                    }
                }

                /// <summary>
                /// Runs per floor over walls, joists, supports, opening polygons and the slab edge,
                /// then updates the floor extents. It returns false if any exception occurs, after
                /// earlier changes have already been applied.
                /// </summary>
                public override bool DoOptimize()
                {
                    try
                    {
                        foreach (Floor f in buildingFe.floors)
                        {
                            int floor = buildingFe.floors.IndexOf( f );
                            foreach (Wall w in f.walls)
                            {
                                int wall = f.walls.IndexOf( w );
                                // p1 and p2 are moved for real with logging; p1neu and p2neu are
                                // trial copies used only for the zero-length test below.
                                PointF p1 = new PointF( (float)w.X1, (float)w.Y1 );
                                PointF p2 = new PointF( (float)w.X2, (float)w.Y2 );
                                PointF p1neu = new PointF( (float)w.X1, (float)w.Y1 );
                                PointF p2neu = new PointF( (float)w.X2, (float)w.Y2 );

                                MovePoint( ref p1neu );
                                MovePoint( ref p2neu );
                                // A wall whose two ends would snap to the same grid point is left
                                // untouched. Example with netWidth 10: ends (1,0) and (4,0) both
                                // snap to (0,0), so that wall is neither moved nor logged.
                                if ( p1neu != p2neu )
                                {
                                    MovePoint( ref p1, floor, wall, w.NameText, OptimizeComponent.Wall );
                                    MovePoint( ref p2, floor, wall, w.NameText, OptimizeComponent.Wall );
                                    w.X1 = p1.X;
                                    w.Y1 = p1.Y;
                                    w.X2 = p2.X;
                                    w.Y2 = p2.Y;
                                    // Called after the coordinates change so that the wall's
                                    // derived line data matches its new end points.
                                    w.calcLine();
                                }
                            }
                            // Joists follow the same trial-then-move pattern as walls, with
                            // messages using the joist's index within f.joists.
                            foreach (Joist w in f.joists)
                            {
                                int wall = f.joists.IndexOf( w );
                                PointF p1 = new PointF( (float)w.X1, (float)w.Y1 );
                                PointF p2 = new PointF( (float)w.X2, (float)w.Y2 );
                                PointF p1neu = new PointF( (float)w.X1, (float)w.Y1 );
                                PointF p2neu = new PointF( (float)w.X2, (float)w.Y2 );

                                MovePoint( ref p1neu );
                                MovePoint( ref p2neu );
                                if ( p1neu != p2neu )
                                {
                                    MovePoint( ref p1, floor, wall, w.NameText, OptimizeComponent.Wall );
                                    MovePoint( ref p2, floor, wall, w.NameText, OptimizeComponent.Wall );
                                    w.X1 = p1.X;
                                    w.Y1 = p1.Y;
                                    w.X2 = p2.X;
                                    w.Y2 = p2.Y;
                                    w.calcLine();
                                }
                            }
                            foreach (Support s in f.supports)
                            {
                                int support = f.supports.IndexOf( s );
                                // A support is a single point, so there is no degeneracy test and
                                // it is always snapped.
                                PointF p = new PointF( (float)s.X, (float)s.Y );

                                MovePoint( ref p, floor, support, s.NameText, OptimizeComponent.Support );
                                s.X = p.X;
                                s.Y = p.Y;
                            }
                            // PointF is a struct and a list indexer cannot be passed by ref, so
                            // each vertex is copied out, snapped and written back. The opening's
                            // index serves as the message number.
                            foreach (Polygon openPoly in f.slab.openings)
                            {
                                int openingIndex = f.slab.openings.IndexOf( openPoly );
                                for ( int pointIndex = 0; pointIndex < openPoly.Count; pointIndex++ )
                                {
                                    PointF point = openPoly[pointIndex];
                                    MovePoint( ref point, floor, openingIndex, "", OptimizeComponent.OpeningPoint );
                                    openPoly[pointIndex] = point;
                                }
                            }
                            // The slab edge vertices are handled the same way and logged with nr
                            // -1.
                            for ( int pointIndex = 0; pointIndex < f.slab.edgePolygon.Count; pointIndex++ )
                            {
                                PointF point = f.slab.edgePolygon[pointIndex];
                                MovePoint( ref point, floor, -1, "", OptimizeComponent.Slab );
                                f.slab.edgePolygon[pointIndex] = point;
                            }
                            // Extents are recomputed after all of this floor's points may have
                            // moved.
                            f.findMaxValues();
                            f.findMinValues();
                        }
                        // Returns true even when no point needed moving.
                        return ( true );
                    }
                    catch (Exception e)
                    {
                        return ( false );
                    }
                }

                public override bool HasSettings
                {
                    get { return (true); }
                }
                /// <summary>
                /// Returns true only when the options form closes with OK; any other result or an
                /// exception yields false.
                /// </summary>
                protected override bool ShowSettings()
                {
                    try
                    {
                        DIN4149fe_MovePointsOptionsForm mpof = new DIN4149fe_MovePointsOptionsForm( this );
                        if ( mpof.ShowDialog() == DialogResult.OK )
                        { return ( true ); }
                        else
                        { return ( false ); }
                    }
                    catch (Exception e)
                    {
                        return ( false );
                    }
                }
                /// <summary>
                /// settings must hold a MovePointsSettings, which getSettings creates; otherwise
                /// the cast fails silently and netWidth keeps its value.
                /// </summary>
                protected override void ApplySettings()
                {
                    try
                    {
                        this.netWidth = ( (MovePointsSettings)this.settings ).netWidth;
                    }
                    catch (Exception e)
                    {
                    }
                }
                /// <summary>
                /// The current netWidth is copied into the settings object first, so the file
                /// written to iniFilename holds the value in use.
                /// </summary>
                public override void SaveSettings()
                {
                    try
                    {
                        ( (MovePointsSettings)this.settings ).netWidth = this.netWidth;
                        BaseOptimizeSettings.SaveSettingsFile( settings, getSettingsType(), iniFilename );
                    }
                    catch (Exception e)
                    {
                    }
                }
                /// <summary>
                /// Supplies a fresh settings object with its default values.
                /// </summary>
                protected override BaseOptimizeSettings getSettings()
                {
                    return ( new MovePointsSettings() );
                }
                protected override Type getSettingsType()
                {
                    return ( typeof( MovePointsSettings ) );
                }
                /// <summary>
                /// A fixed file name used as the base for iniFilename when settings are saved.
                /// </summary>
                protected override string iniFile
                {
                    get { return ( "DIN4149_100_3D_movePoints.xml" ); }
                }

                /// <summary>
                /// Shows the help form modally; errors are ignored.
                /// </summary>
                public override void ShowHelp()
                {
                    try
                    {
                        OptimizationMovePointsHelpForm mpf = new OptimizationMovePointsHelpForm();
                        mpf.ShowDialog();
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
            public partial class OptimizationBevelWalls : SystemOptimizationBase
            {
                /// <summary>
                /// Set from the building passed to the constructor; stays null if that building is
                /// not a BuildingDINfe.
                /// </summary>
                private BuildingDINfe buildingFe;
                /// <summary>
                /// Both distance limits are divided by 10.0 before use, so the default of 150 means
                /// 15.0 in coordinate units.
                /// </summary>
                private int maxDist = 150;
                private int maxPointDist = 150;
                private bool bevelWall = true;
                private bool normalWall = true;
                /// <summary>
                /// False by default. When set, processPoly may move wall ends onto polygon vertices
                /// and skips the near-parallel test before inserting polygon points.
                /// </summary>
                private bool wallLengthChange = false;

                public int MaxDist
                {
                    get { return ( maxDist ); }
                    set { maxDist = value; }
                }
                public int MaxPointDist
                {
                    get { return ( maxPointDist ); }
                    set { maxPointDist = value; }
                }
                public bool BevelWall
                {
                    get { return ( bevelWall ); }
                    set { bevelWall = value; }
                }
                public bool NormalWall
                {
                    get { return ( normalWall ); }
                    set { normalWall = value; }
                }
                public bool WallLengthChange
                {
                    get { return ( wallLengthChange ); }
                    set { wallLengthChange = value; }
                }
                public OptimizationBevelWalls()
                {
                }
                /// <summary>
                /// The cast failure is swallowed as in OptimizationMovePoints, leaving buildingFe
                /// null.
                /// </summary>
                public OptimizationBevelWalls( ZALRINIX.Building building )
                    : base( building )
                {
                    try
                    {
                        buildingFe = (BuildingDINfe)building;
                    }
                    catch (Exception e)
                    {
                    }
                }

                public override string Name
                {
                    get { return ( Text_DIN4149_fe.OptBevelWalls_Name ); }
                }

                public override string Description
                {
                    get { return ( Text_DIN4149_fe.OptBevelWalls_Description ); }
                }

                public override bool HasSettings
                {
                    get { return ( true ); }
                }

                /// <summary>
                /// Returns true only for an OK result from the bevel-wall options form; an
                /// exception yields false.
                /// </summary>
                protected override bool ShowSettings()
                {
                    try
                    {
                        DIN4149fe_BevelWallOptionsForm aldf = new DIN4149fe_BevelWallOptionsForm( this );
                        if ( aldf.ShowDialog() == DialogResult.OK )
                        { return ( true ); }
                        else
                        { return ( false ); }
                    }
                    catch (Exception e)
                    {
                        return ( false );
                    }
                }

                /// <summary>
                /// Aligns one wall with one polygon. For each edge whose two ends both lie within
                /// maxDist/10 of the wall ends, it may move a wall end to a vertex, insert a new
                /// vertex into the polygon, or move a wall end to a point returned by the
                /// edge-distance helper. Changes go to messageList.
                /// </summary>
                private void processPoly( Wall w, Polygon poly, int floor, int opening, OptimizeComponent component )
                {
                    try
                    {
                        // poly.Count is read on each pass, so vertices inserted inside the loop
                        // extend it; match1 is advanced past them further down.
                        for ( int match1 = 0; match1 < poly.Count; match1++ )
                        {
                            PointF match1Point = poly[match1];
                            PointF match2Point;
                            // The last vertex pairs with vertex 0, so the closing edge is also
                            // checked.
                            if ( match1 == poly.Count - 1 )
                            { match2Point = poly[0]; }
                            else
                            { match2Point = poly[match1 + 1]; }

                            double distEndWall1 = 0;
                            double percentWall1 = 0;
                            double distEndWall2 = 0;
                            double percentWall2 = 0;
                            bool overlap1 = false;
                            bool overlap2 = false;
                            PointF near1 = new PointF();
                            PointF near2 = new PointF();
                            PointF startWall = new PointF( (float)w.X1, (float)w.Y1 );
                            PointF endWall = new PointF( (float)w.X2, (float)w.Y2 );
                            // The six-argument distance helper gives a distance from the edge to
                            // each wall end and fills overlap1/2 and near1/2 by ref; the near
                            // points are what get inserted into the polygon or used as new wall
                            // ends.
                            distEndWall1 = distance( match1Point, match2Point, new PointF( (float)w.X1, (float)w.Y1 ), ref overlap1, ref near1, ref percentWall1 );
                            distEndWall2 = distance( match1Point, match2Point, new PointF( (float)w.X2, (float)w.Y2 ), ref overlap2, ref near2, ref percentWall2 );

                            // Both wall ends must be close to the edge. Example: with maxDist 150
                            // the limit is 15.0, so distances of 3 and 12 qualify, but 3 and 20
                            // leave this edge unchanged.
                            if ( distEndWall1 < maxDist / 10.0 && distEndWall2 < maxDist / 10.0 )
                            {
                                // These four end-to-vertex distances decide which wall end pairs
                                // with which edge vertex and whether an end is close enough to a
                                // vertex to snap onto it.
                                double dist11PointM1 = distance( new PointF( (float)w.X1, (float)w.Y1 ), match1Point );
                                double dist11PointM2 = distance( new PointF( (float)w.X1, (float)w.Y1 ), match2Point );
                                double dist21PointM1 = distance( new PointF( (float)w.X2, (float)w.Y2 ), match1Point );
                                double dist21PointM2 = distance( new PointF( (float)w.X2, (float)w.Y2 ), match2Point );
                                int polyInserts = 0;
                                bool polyChanged1 = false;
                                bool polyChanged2 = false;
                                bool polyBevel = false;

                                // Computed once per edge; an insertion needs both the edge and the
                                // wall to count as bevelled.
                                if ( this.isBevelPoly( match1Point, match2Point ) )
                                { polyBevel = true; }
                                else
                                { polyBevel = false; }
                                bool wallBevel = this.isBevelWall( w );
                                // Limit for the near-parallel test: the two end distances to the
                                // edge must differ by less than 0.5 unless WallLengthChange is
                                // set.
                                double afterPointComma = 0.5;	// ab dem beginnt das runden der Punkte

                                // If the wall start is closer to match1 than the wall end is,
                                // start pairs with match1 and end with match2; otherwise the
                                // pairing is reversed in the else branch.
                                if ( dist11PointM1 < dist21PointM1 )
                                {
                                    // A distance of exactly 0 means the end already sits on the
                                    // vertex, so nothing is done for it.
                                    if ( dist11PointM1 > 0 )
                                    {
                                        // With WallLengthChange set, an end within maxPointDist/10
                                        // of its vertex is moved onto that vertex, which may
                                        // change the wall's length.
                                        if ( dist11PointM1 < maxPointDist / 10.0 && WallLengthChange )
                                        {
                                            this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                        new PointF( (float)w.X1, (float)w.Y1 ), match1Point ) );
                                            w.X1 = match1Point.X;
                                            w.Y1 = match1Point.Y;
                                        }
                                        else if ( ( overlap1 && overlap2 ) || ( overlap1 && dist21PointM2 < maxPointDist / 10.0 && WallLengthChange ) )
                                        {
                                            if ( polyBevel && wallBevel )
                                            {
                                                if ( WallLengthChange == true || Math.Abs( distEndWall1 - distEndWall2 ) < afterPointComma )
                                                {
                                                    this.messageList.Add( new OptimizeMessage( OptimizeType.BevelPoly, component, floor, opening, near1, near1 ) );
                                                    // The point is inserted after match1 and after any
                                                    // points already inserted for this edge. Example:
                                                    // with match1 = 2, the first insert goes to index 3
                                                    // and a second one to index 4, keeping them in order
                                                    // along the edge.
                                                    poly.Insert( match1 + polyInserts + 1, near1 );
                                                    polyInserts++;
                                                    polyChanged1 = true;
                                                }
                                            }
                                            else if ( !wallBevel )
                                            {
                                                if ( distEndWall1 > 0 )
                                                {
                                                    this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                                new PointF( (float)w.X1, (float)w.Y1 ), near1 ) );
                                                    w.X1 = near1.X;
                                                    w.Y1 = near1.Y;
                                                }
                                            }
                                        }
                                    }
                                    // The second end repeats the same choices against match2,
                                    // inserting near2 when both wall and edge count as bevelled.
                                    if ( dist21PointM2 > 0 )
                                    {
                                        if ( dist21PointM2 < maxPointDist / 10.0 && WallLengthChange )
                                        {
                                            this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                        new PointF( (float)w.X2, (float)w.Y2 ), match2Point ) );
                                            w.X2 = match2Point.X;
                                            w.Y2 = match2Point.Y;
                                        }
                                        else if ( ( overlap1 && overlap2 ) || ( overlap2 && dist11PointM1 < maxPointDist / 10.0 && WallLengthChange ) )
                                        {
                                            if ( polyBevel && wallBevel )
                                            {
                                                if ( WallLengthChange == true || Math.Abs( distEndWall1 - distEndWall2 ) < afterPointComma )
                                                {
                                                    this.messageList.Add( new OptimizeMessage( OptimizeType.BevelPoly, component, floor, opening, near1, near2 ) );
                                                    poly.Insert( match1 + polyInserts + 1, near2 );
                                                    polyInserts++;
                                                    polyChanged2 = true;
                                                }
                                            }
                                            else if ( !wallBevel )
                                            {
                                                if ( distEndWall2 > 0 )
                                                {
                                                    this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                                new PointF( (float)w.X2, (float)w.Y2 ), near2 ) );
                                                    w.X2 = near2.X;
                                                    w.Y2 = near2.Y;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Reversed pairing: the wall end is matched with match1 and
                                    // the wall start with match2, with the same three choices as
                                    // above.
                                    if ( dist21PointM1 > 0 )
                                    {
                                        if ( dist21PointM1 < maxPointDist / 10.0 && WallLengthChange )
                                        {
                                            this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                        new PointF( (float)w.X2, (float)w.Y2 ), match1Point ) );
                                            w.X2 = match1Point.X;
                                            w.Y2 = match1Point.Y;
                                        }
                                        else if ( ( overlap1 && overlap2 ) || ( overlap2 && dist11PointM2 < maxPointDist / 10.0 && WallLengthChange ) )
                                        {
                                            if ( polyBevel && wallBevel )
                                            {
                                                if ( WallLengthChange == true || Math.Abs( distEndWall1 - distEndWall2 ) < afterPointComma )
                                                {
                                                    this.messageList.Add( new OptimizeMessage( OptimizeType.BevelPoly, component, floor, opening, near1, near2 ) );
                                                    poly.Insert( match1 + polyInserts + 1, near2 );
                                                    polyInserts++;
                                                    polyChanged2 = true;
                                                }
                                            }
                                            else if ( !wallBevel )
                                            {
                                                if ( distEndWall2 > 0 )
                                                {
                                                    this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                                new PointF( (float)w.X2, (float)w.Y2 ), near2 ) );
                                                    w.X2 = near2.X;
                                                    w.Y2 = near2.Y;
                                                }
                                            }
                                        }
                                    }
                                    if ( dist11PointM2 > 0 )
                                    {
                                        if ( dist11PointM2 < maxPointDist / 10.0 && WallLengthChange )
                                        {
                                            this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                        new PointF( (float)w.X1, (float)w.Y1 ), match2Point ) );
                                            w.X1 = match2Point.X;
                                            w.Y1 = match2Point.Y;
                                        }
                                        else if ( ( overlap1 && overlap2 ) || ( overlap1 && dist21PointM1 < maxPointDist / 10.0 && WallLengthChange ) )
                                        {
                                            if ( polyBevel && wallBevel )
                                            {
                                                if ( WallLengthChange == true || Math.Abs( distEndWall1 - distEndWall2 ) < afterPointComma )
                                                {
                                                    this.messageList.Add( new OptimizeMessage( OptimizeType.BevelPoly, component, floor, opening, near1, near1 ) );
                                                    poly.Insert( match1 + polyInserts + 1, near1 );
                                                    polyInserts++;
                                                    polyChanged1 = true;
                                                }
                                            }
                                            else if ( !wallBevel )
                                            {
                                                if ( distEndWall1 > 0 )
                                                {
                                                    this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                                new PointF( (float)w.X1, (float)w.Y1 ), near1 ) );
                                                    w.X1 = near1.X;
                                                    w.Y1 = near1.Y;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Skips the vertices just inserted so that the loop's increment
                                // lands on the edge's original second vertex. Example: match1 = 2
                                // with one insert becomes 3, and the ++ moves to 4, where the old
                                // vertex 3 now sits.
                                match1 += polyInserts;
                                // After an insertion the wall end is moved onto the inserted
                                // point, so the wall and the polygon share that vertex exactly.
                                if ( polyChanged1 )
                                {
                                    this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                new PointF( (float)w.X1, (float)w.Y1 ), near1 ) );
                                    w.X1 = near1.X;
                                    w.Y1 = near1.Y;
                                }
                                if ( polyChanged2 )
                                {
                                    this.messageList.Add( new OptimizeMessage( OptimizeType.MatchPoint, OptimizeComponent.Wall, floor, w.NameText,
                                                                                new PointF( (float)w.X2, (float)w.Y2 ), near2 ) );
                                    w.X2 = near2.X;
                                    w.Y2 = near2.Y;
                                }
                                // Line data is recomputed for every edge that passed the distance
                                // test, even when no coordinate changed.
                                w.calcLine();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
            #endregion
    }
}
