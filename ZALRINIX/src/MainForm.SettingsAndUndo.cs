/*
 * Provides the point rotation and bounding-box helpers, the user settings kept as XML, and
 * MainForm's undo and redo history. Save_undo copies the live building, the five material lists in
 * Basics.matLists and the background layers into an UndoObject and pushes it onto undo_list, which
 * holds at most max_undo entries. Restore_undo first pushes the current state onto redo_list
 * through Save_Redo, then copies the newest undo snapshot back into the live objects, pops it and
 * rebuilds the trees and lists through Update_data. Restore_Redo mirrors this in the other
 * direction. Both restore methods set the shared internalUpdate flag before they call a save
 * method, so the redo list survives the restore.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZALRINIX.Properties;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace ZALRINIX
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stateless helpers for rotating PointF values and measuring the box that encloses a set
        /// of points.
        /// </summary>
        public static class PointMath
        {
            private static double DegreeToRadian(double angle)
            {
                // Converts degrees to radians because Math.Sin and Math.Cos take radians. For
                // example, 90 degrees becomes PI/2, about 1.5708.
                return Math.PI * angle / 180.0;
            }

            public static PointF RotatePoint(
                PointF pnt,
                double degreeAngle)
            {
                // Rotates about the coordinate origin (0,0).
                return RotatePoint(pnt, new PointF(0, 0), degreeAngle);
            }

            public static PointF RotatePoint(
                PointF pnt,
                PointF origin,
                double degreeAngle)
            {

                // Applies the standard 2D rotation matrix to the point's offset from origin, then
                // adds origin back. Example: point (10,0), origin (0,0), 90 degrees gives cos = 0
                // and sin = 1, so X = 0*10 - 1*0 = 0 and Y = 1*10 + 0*0 = 10, giving (0,10), apart
                // from tiny floating-point residue in X.
                double radianAngle = DegreeToRadian(degreeAngle);

                PointF newPoint = new PointF();

                double diffX = pnt.X - origin.X;
                double diffY = pnt.Y - origin.Y;

                // The math is done in double and only the final result is cast to float. Repeated
                // rotations can still build up float rounding error.
                newPoint.X = (float)(origin.X
                    + (Math.Cos(radianAngle) * diffX - Math.Sin(radianAngle) * diffY));

                newPoint.Y = (float)(origin.Y
                    + (Math.Sin(radianAngle) * diffX + Math.Cos(radianAngle) * diffY));

                return newPoint;
            }

            /// <summary>
            /// Rotates the array in place about (0,0). The caller's array is overwritten element by
            /// element.
            /// </summary>
            public static void RotatePoints(
                PointF[] pnts,
                double degreeAngle)
            {
                for (int i = 0; i < pnts.Length; i++)
                {
                    pnts[i] = RotatePoint(pnts[i], degreeAngle);
                }
            }

            /// <summary>
            /// Rotates every point in place about the given origin.
            /// </summary>
            public static void RotatePoints(
                PointF[] pnts,
                PointF origin,
                double degreeAngle)
            {
                for (int i = 0; i < pnts.Length; i++)
                {
                    pnts[i] = RotatePoint(pnts[i], origin, degreeAngle);
                }
            }

            public static Rectangle GetBounds(PointF[] pnts)
            {
                // Rounds left, top, width and height separately with Math.Round, which uses
                // banker's rounding, so 0.5 becomes 0 and 1.5 becomes 2. Example: left 0.4 and
                // width 1.2 give a Rectangle at 0 with width 1, even though the true right edge is
                // 1.6.
                RectangleF rectf = GetBoundsF(pnts);
                return new Rectangle(
                    (int)Math.Round(rectf.Left),
                    (int)Math.Round(rectf.Top),
                    (int)Math.Round(rectf.Width),
                    (int)Math.Round(rectf.Height));
            }

            public static RectangleF GetBoundsF(PointF[] pnts)
            {
                // Starts the extremes from the first point. The array must have at least one
                // element, or this index throws. A single point gives a zero-size rectangle at
                // that point.
                float left = pnts[0].X;
                float right = pnts[0].X;
                float top = pnts[0].Y;
                float bottom = pnts[0].Y;

                for (int i = 1; i < pnts.Length; i++)
                {
                    // The else-if is enough because left never exceeds right. A value below left
                    // cannot also be above right.
                    if (pnts[i].X < left)
                    {
                        left = pnts[i].X;
                    }
                    else if (pnts[i].X > right)
                    {
                        right = pnts[i].X;
                    }

                    if (pnts[i].Y < top)
                    {
                        top = pnts[i].Y;
                    }
                    else if (pnts[i].Y > bottom)
                    {
                        bottom = pnts[i].Y;
                    }
                }

                // Because left is at most right and top is at most bottom, Math.Abs does not
                // change the differences.
                return new RectangleF(left, top,
                    (float)Math.Abs(right - left),
                    (float)Math.Abs(bottom - top));
            }
        }

        /// <summary>
        /// Settings that XmlSerializer persists. Only public fields are written. Fields missing
        /// from the file keep the values their initializers give here.
        /// </summary>
        public class UserSettings
        {
            /// <summary>
            /// Private, so XmlSerializer neither writes nor reads it. A deserialized instance gets
            /// this path again from the initializer.
            /// </summary>
            string filename = Basics.UserPath + "\\UserSettings.ini.xml";

            // window properties
            public Point wallWindowPosition;
            /// <summary>
            /// Defaults below apply on first run and whenever the XML lacks the matching element.
            /// </summary>
            public bool wallWindow = true;
            public Size wallWindowSize = new Size(440, 240);

            public bool joistWindow = false;
            public Point joistWindowPosition;
            public Size joistWindowSize = new Size(440, 240);

            public bool supportWindow = false;
            public Point supportWindowPosition;
            /// <summary>
            /// Unlike the other two windows, the default size here is zero.
            /// </summary>
            public Size supportWindowSize = new Size(0, 0);


            // grid properties

            public float gridSize = 12.5f;
            /// <summary>
            /// The grid defaults to off, with a grid size of 12.5.
            /// </summary>
            public bool gridActivated = false;
            public double snapLength = 0;
            /// <summary>
            /// Plain defaults. Nothing in this class interprets them.
            /// </summary>
            public double snapAngle = 30;


            // floor properties
            public bool optionDrawFloor = true;
            /// <summary>
            /// Display toggles for the floor drawing, all on by default.
            /// </summary>
            public bool optionDrawWallPoint = true;
            public bool optionDrawOpeningPoint = true;
            public bool optionDrawEdgePolyPoint = true;
            public bool optionDrawWallAxis = true;
            public bool optionDrawJoistPoint = true;
            public bool optionDrawJoistAxis = true;

            // tree properties
            public bool wallCheck = true;
            /// <summary>
            /// Tree check states, all on by default.
            /// </summary>
            public bool joistCheck = true;
            public bool supportCheck = true;
            public bool slabCheck = true;

            //new file dialog
            public List<string> recentFiles = new List<string>();  // DEPRECATED

            //version file download dialog
            public bool checkForUpdates = true;
            
            /// <summary>
            /// Reminder toggles, both on by default.
            /// </summary>
            public bool remindLicenseExpire = true;
            public bool remindUpdateExpire = true;

            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to create the instance it
            /// fills on load.
            /// </summary>
            public UserSettings()
            {
            }

            /// <summary>
            /// Returns true on success and false on any exception. The exception itself is not
            /// passed on.
            /// </summary>
            public static bool SaveSettingsFile(UserSettings settings)
            {
                System.IO.MemoryStream mStream = null;
                System.IO.FileStream fStream = null;

                try
                {
                    mStream = new System.IO.MemoryStream();
                    // FileMode.Create creates the file or truncates an existing one.
                    fStream = new System.IO.FileStream(
                        settings.filename,
                        System.IO.FileMode.Create,
                        System.IO.FileAccess.Write);

                    System.Xml.Serialization.XmlSerializer ser =
                        new System.Xml.Serialization.XmlSerializer(
                        typeof(UserSettings)
                        );
                    // Serializes into memory first, then writes the whole buffer to the file in
                    // one call.
                    ser.Serialize(mStream, settings);
                    mStream.Seek(0, System.IO.SeekOrigin.Begin);
                    // The cast to int limits the buffer to int.MaxValue bytes.
                    fStream.Write(mStream.ToArray(), 0, (int)mStream.Length);
                    mStream.Close();
                    fStream.Close();
                    // The streams are closed here and again in finally. Closing an already closed
                    // stream has no effect, so the finally block only matters on the exception
                    // path.
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (mStream != null)
                    {
                        mStream.Close();
                    }
                    if (fStream != null)
                    {
                        fStream.Close();
                    }
                }
            }

            /// <summary>
            /// Replaces the caller's reference with a freshly deserialized object only on success.
            /// On a missing file or any exception it returns false and leaves the passed instance
            /// as it was.
            /// </summary>
            public static bool LoadSettingsFile(ref UserSettings settings)
            {
                System.IO.MemoryStream mStream = null;

                try
                {
                    // The path comes from the passed instance's private filename field, so the
                    // argument must not be null.
                    if (!System.IO.File.Exists(settings.filename))
                    {
                        return false;
                    }

                    // Reads the whole file into memory before deserializing, so the file is not
                    // held open while parsing.
                    byte[] streamedData = System.IO.File.ReadAllBytes(settings.filename);
                    System.Xml.Serialization.XmlSerializer ser =
                        new System.Xml.Serialization.XmlSerializer(
                        typeof(UserSettings)
                        );
                    mStream = new System.IO.MemoryStream(streamedData);
                    mStream.Seek(0, System.IO.SeekOrigin.Begin);
                    // A file that fails to parse throws here and ends in the false return below.
                    // Settings is then left untouched.
                    settings = (UserSettings)ser.Deserialize(mStream);
                    mStream.Close();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (mStream != null)
                    {
                        mStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// One full snapshot of the editable model. Undo and redo entries share this shape.
        /// </summary>
        private class UndoObject
            {
            /// <summary>
            /// Filled from norm.GiveInitBuilding() and then from the live building, not from a
            /// reference to the live building itself.
            /// </summary>
            public Building Buildings;
            public List<Material> Materials;
            public List<Material> MaterialsJoist;
            public List<Material> MaterialsSupport;
            public List<Material> MaterialsSlab;
            public List<Material> MaterialsRoof;
            public List<BackgroundLayer> BackLayer;
            /// <summary>
            /// -1 means no floor node had focus, and restoring then leaves the focus Update_data
            /// sets.
            /// </summary>
            public int selectedFloor = -1;
            }

        /// <summary>
        /// Result codes for a batch calculation run. The meaning of each member is in its trailing
        /// comment.
        /// </summary>
        public enum BatchCalcState
            {
            None, // no batch calculation performed
            NotNeeded, // no batch calculation possible for the moment because there is no model or no building model
            NotPossible, // batch calculation most likely infeasible (e.g. no floors present, ...)
            Ok, // success
            Failed, // calculation fails due to e.g. DLL internal errors
            NotImplemented, // currently ineligible for batch calculation mode
            Exception // calculation ends with exception
            };

        /// <summary>
        /// Call before a change is applied, so the snapshot holds the state the user can return to.
        /// Any exception is swallowed, and because the snapshot is pushed only at the end, a
        /// failure adds nothing to undo_list.
        /// </summary>
        public void Save_undo()
            {
            try
                {
                // While skipUndo is set, no history is recorded at all.
                if (skipUndo)
                    {
                    return;
                    }

                //neue temporäre Klasse für Zwischenspeicherung
                UndoObject tmp = new UndoObject();

                //Buildings-Klasse vollständig dem tmp-Objekt zuordnen
                if (norm != null)
                    {
                    // Without norm there is no way to create the snapshot's building, so nothing
                    // is recorded.
                    tmp.Buildings = norm.GiveInitBuilding();
                    }
                else
                    {
                    return;
                    }
                if (floorTree.FocusedNode != null)
                    {
                    // Stores the tree node Id, which the restore methods look up again with
                    // FindNodeByID.
                    tmp.selectedFloor = floorTree.FocusedNode.Id;
                    }

                // The base parts are imported first, then the norm-specific parts, which take the
                // norm as an extra argument.
                tmp.Buildings.importBaseParts(building);
                tmp.Buildings.importNormParts(building, norm);
                
                //Listen der Materialien zuordnen
                tmp.Materials = new List<Material>();
                tmp.MaterialsJoist = new List<Material>();
                tmp.MaterialsSupport = new List<Material>();
                tmp.MaterialsSlab = new List<Material>();
                tmp.MaterialsRoof = new List<Material>();

                foreach (Material material in Basics.matLists.materials)
                {
                    // Activator.CreateInstance calls a constructor of the material's runtime type
                    // that takes the material itself. The snapshot therefore holds new objects,
                    // not the instances in the live list.
                    tmp.Materials.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }

                foreach (Material material in Basics.matLists.materialsJoist)
                {
                    tmp.MaterialsJoist.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }
                foreach (Material material in Basics.matLists.materialsSupport)
                {
                    tmp.MaterialsSupport.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }
                foreach (Material material in Basics.matLists.materialsSlab)
                {
                    tmp.MaterialsSlab.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }
                foreach (Material material in Basics.matLists.materialsRoof)
                {
                    tmp.MaterialsRoof.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }

                //Hintergrundbilder zuordnen
                tmp.BackLayer = new List<BackgroundLayer>();
                // Null entries are kept as nulls, so the layer list keeps its length and
                // positions.
                foreach (BackgroundLayer layer in backLayer)
                {
                    if (layer == null)
                    {
                        tmp.BackLayer.Add(null);
                    }
                    else
                    {
                        tmp.BackLayer.Add((BackgroundLayer)(System.Activator.CreateInstance(layer.GetType(), layer)));
                    }
                }
                
                // The newest snapshot is always the last element. Example: with max_undo = 20, the
                // 21st push removes index 0, the oldest entry.
                undo_list.Add(tmp);
                if (undo_list.Count > max_undo)
                    undo_list.RemoveAt(0);

                if (undo_list.Count > 0)
                    barButtonItemUndo.Enabled = true;
                // A real user edit starts a new branch of history, so the redo entries no longer
                // apply. During an undo or redo, internalUpdate is true and the redo list is kept.
                if (!internalUpdate)
                {
                    //wenn manuell eine Veränderung eintritt, muss Redolist geleert werden
                    redo_list.Clear();
                    barButtonItemRedo.Enabled = false;
                }
                // Any recorded change marks the results as needing a new calculation.
                norm.newCalculationNeeded = true;
                }
            catch (Exception)
                {
                }
            }

        /// <summary>
        /// Captures the current state onto redo_list before an undo overwrites it. It copies the
        /// state the same way Save_undo does, but ignores skipUndo, has no catch of its own and
        /// does not touch undo_list or the calculation flag.
        /// </summary>
        private void Save_Redo()
            {
            //neue temporäre Klasse für Zwischenspeicherung
            UndoObject tmp = new UndoObject();

            //Buildings-Klasse vollständig dem tmp-Objekt zuordnen
            if (norm != null)
                {
                tmp.Buildings = norm.GiveInitBuilding();
                }
            else
                {
                return;
                }
            if (floorTree.FocusedNode != null)
                {
                tmp.selectedFloor = floorTree.FocusedNode.Id;
                }

            tmp.Buildings.importBaseParts(building);
            tmp.Buildings.importNormParts(building, norm);

            //Listen der Materialien zuordnen
            tmp.Materials = new List<Material>();
            tmp.MaterialsJoist = new List<Material>();
            tmp.MaterialsSupport = new List<Material>();
            tmp.MaterialsSlab = new List<Material>();
            tmp.MaterialsRoof = new List<Material>();

            foreach (Material material in Basics.matLists.materials)
                {
                tmp.Materials.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }

            foreach (Material material in Basics.matLists.materialsJoist)
                {
                tmp.MaterialsJoist.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }
            foreach (Material material in Basics.matLists.materialsSupport)
                {
                tmp.MaterialsSupport.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }
            foreach (Material material in Basics.matLists.materialsSlab)
                {
                tmp.MaterialsSlab.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }
            foreach (Material material in Basics.matLists.materialsRoof)
                {
                tmp.MaterialsRoof.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                }

            //Hintergrundbilder zuordnen
            tmp.BackLayer = new List<BackgroundLayer>();
            foreach (BackgroundLayer layer in backLayer)
                {
                if (layer == null)
                    {
                    tmp.BackLayer.Add(null);
                    }
                else
                    {
                    tmp.BackLayer.Add((BackgroundLayer)(System.Activator.CreateInstance(layer.GetType(), layer)));
                    }
                }
            redo_list.Add(tmp);
            // Capped by the same max_undo as the undo list, discarding the oldest entry first.
            if (redo_list.Count > max_undo)
                redo_list.RemoveAt(0);

            if (redo_list.Count > 0)
                barButtonItemRedo.Enabled = true;
            }

        /// <summary>
        /// Saves the current state for redo, then replaces the live model with the newest undo
        /// snapshot. An exception clears internalUpdate and reaches the caller.
        /// </summary>
        public void Restore_undo()
            {
            try
                {

                // With an empty list nothing changes apart from the button state check below.
                if (undo_list.Count > 0)
                    {
                    // Set before Save_Redo so that nothing called during the restore treats it as
                    // a user edit.
                    internalUpdate = true;

                    // Must run before the live data is overwritten below, or the redo entry would
                    // hold the restored state instead of the current one.
                    Save_Redo();

                    panelDraw.Focus();
                    // The wall tree and support data are cleared before the building is replaced.
                    wallTree.ClearNodes();
                    supportData.ClearNodes();

                    // The last element is the top of the stack. Its building is copied into the
                    // existing building object rather than replacing that object.
                    building.importBaseParts(undo_list[undo_list.Count - 1].Buildings);
                    building.importNormParts(undo_list[undo_list.Count - 1].Buildings, norm);

                    // Each live material list is emptied and refilled with new objects built from
                    // the snapshot, so later edits don't act on the snapshot's instances.
                    Basics.matLists.materials.Clear();
                    Basics.matLists.materialsJoist.Clear();
                    Basics.matLists.materialsSupport.Clear();
                    Basics.matLists.materialsSlab.Clear();
                    Basics.matLists.materialsRoof.Clear();
                    foreach (Material material in undo_list[undo_list.Count - 1].Materials)
                        {
                        Basics.matLists.materials.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }
                    foreach (Material material in undo_list[undo_list.Count - 1].MaterialsJoist)
                        {
                        Basics.matLists.materialsJoist.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }
                    foreach (Material material in undo_list[undo_list.Count - 1].MaterialsSupport)
                        {
                        Basics.matLists.materialsSupport.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }
                    foreach (Material material in undo_list[undo_list.Count - 1].MaterialsSlab)
                        {
                        Basics.matLists.materialsSlab.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }
                    foreach (Material material in undo_list[undo_list.Count - 1].MaterialsRoof)
                        {
                        Basics.matLists.materialsRoof.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }

                    // Restores the background layers, with nulls kept in their positions.
                    backLayer.Clear();
                    foreach (BackgroundLayer layer in undo_list[undo_list.Count - 1].BackLayer)
                        {
                        if (layer == null)
                            {
                            backLayer.Add(null);
                            }
                        else
                            {
                            backLayer.Add((BackgroundLayer)(System.Activator.CreateInstance(layer.GetType(), layer)));
                            }
                        }

                    // Read before RemoveAt, since the entry is gone afterwards.
                    int selectedFloor = undo_list[undo_list.Count - 1].selectedFloor;

                    // The entry is popped only after all copying succeeded. An exception above
                    // leaves it on the stack.
                    undo_list.RemoveAt(undo_list.Count - 1);

                    // Rebuilds the trees, which resets floor focus to the first node. The saved
                    // floor is then focused again by its Id.
                    Update_data();
                    if (selectedFloor > -1)
                        {
                        floorTree.FocusedNode = floorTree.FindNodeByID(selectedFloor);
                        }
                    showFloor();
                    
                    internalUpdate = false;
                    }
                if (undo_list.Count == 0)
                    {
                    barButtonItemUndo.Enabled = false;
                    }
                }
            catch (Exception)
                {
                // Clears the flag so later edits clear the redo list again, then passes the
                // exception on unchanged.
                internalUpdate = false;
                throw;
                }
            }

        /// <summary>
        /// Mirror of Restore_undo. The current state goes onto the undo list, then the newest redo
        /// snapshot is copied back and popped.
        /// </summary>
        private void Restore_Redo()
            {
            try
            {
                if (redo_list.Count > 0)
                    {

                    internalUpdate = true;

                    // internalUpdate is already true here, so Save_undo keeps redo_list instead of
                    // clearing it. If skipUndo is set, no undo entry is recorded.
                    Save_undo();

                    panelDraw.Focus();
                    wallTree.ClearNodes();
                    supportData.ClearNodes();

                    building.importBaseParts(redo_list[redo_list.Count - 1].Buildings);
                    building.importNormParts(redo_list[redo_list.Count - 1].Buildings, norm);

                    Basics.matLists.materials.Clear();
                    Basics.matLists.materialsJoist.Clear();
                    Basics.matLists.materialsSupport.Clear();
                    Basics.matLists.materialsSlab.Clear();
                    Basics.matLists.materialsRoof.Clear();
                    foreach (Material material in redo_list[redo_list.Count - 1].Materials)
                        {
                        Basics.matLists.materials.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }
                    foreach (Material material in redo_list[redo_list.Count - 1].MaterialsJoist)
                        {
                        Basics.matLists.materialsJoist.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }
                    foreach (Material material in redo_list[redo_list.Count - 1].MaterialsSupport)
                        {
                        Basics.matLists.materialsSupport.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }
                    foreach (Material material in redo_list[redo_list.Count - 1].MaterialsSlab)
                        {
                        Basics.matLists.materialsSlab.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }
                    foreach (Material material in redo_list[redo_list.Count - 1].MaterialsRoof)
                        {
                        Basics.matLists.materialsRoof.Add((Material)(System.Activator.CreateInstance(material.GetType(), material)));
                        }

                    backLayer.Clear();
                    foreach (BackgroundLayer layer in redo_list[redo_list.Count - 1].BackLayer)
                        {
                        if (layer == null)
                            {
                            backLayer.Add(null);
                            }
                        else
                            {
                            backLayer.Add((BackgroundLayer)(System.Activator.CreateInstance(layer.GetType(), layer)));
                            }
                        }

                    int selectedFloor = redo_list[redo_list.Count - 1].selectedFloor;

                    // Popped only after the snapshot was fully copied into the live data.
                    redo_list.RemoveAt(redo_list.Count - 1);

                    Update_data();
                    if (selectedFloor > -1)
                        {
                        floorTree.FocusedNode = floorTree.FindNodeByID(selectedFloor);
                        }
                    showFloor();
                    internalUpdate = false;
                    }
                // Also disables the button when the list was already empty on entry.
                if (redo_list.Count == 0)
                    {
                    barButtonItemRedo.Enabled = false;
                    }
                }
            catch (Exception)
                {
                // Resets the flag before passing the exception on, like Restore_undo.
                internalUpdate = false;
                throw;
                }
            }

        /// <summary>
        /// Drops the newest undo snapshot without applying it. Redo entries are left as they are.
        /// </summary>
        public void RemoveLastUndo()
        {
            if (undo_list.Count > 0)
                undo_list.RemoveAt(undo_list.Count - 1);

            if (undo_list.Count == 0)
                barButtonItemUndo.Enabled = false;
        }

        /// <summary>
        /// Empties both histories and disables both buttons.
        /// </summary>
        private void ResetUndo()
        {
            undo_list.Clear();
            redo_list.Clear();
            barButtonItemUndo.Enabled = false;
            barButtonItemRedo.Enabled = false;
        }

        /// <summary>
        /// Refreshes every view of the model after the building or materials were replaced. It
        /// rewrites the building tree values, rebuilds the used-type sets, resets the material list
        /// selections and rebuilds the floor tree.
        /// </summary>
        private void Update_data()
        {
            buildingTree.BeginUpdate();
            // Assumes the building tree has at least one root node. Its children are matched by
            // the display text in column 1 against resource strings.
            foreach (TreeListNode node in buildingTree.Nodes[0].Nodes)
            {
                // The project data row keeps its value.
                if (Text_MINEA_Main.MF_BuildingTreeEntry_Projektdaten == node.GetDisplayText(1))
                    continue;

                if (Text_MINEA_Main.MF_BuildingTreeEntry_Stockwerke == node.GetDisplayText(1))
                {
                    // The floors row shows the floor count directly, not a value from the norm.
                    node.SetValue(2, building.floors.Count);
                    continue;
                }

                node.SetValue(2, norm.GiveBuildingVal(node.GetDisplayText(1), building));
            }

            // Every row under root nodes 1 and later takes its value from the norm.
            for (int k = 1; k < buildingTree.Nodes.Count; k++)
            {
                foreach (TreeListNode node in buildingTree.Nodes[k].Nodes)
                {
                    node.SetValue(2, norm.GiveBuildingVal(node.GetDisplayText(1), building));
                }
            }

            buildingTree.EndUpdate();
            // Focus moves back to the first root node.
            buildingTree.FocusedNode = buildingTree.Nodes[0];
            buildingTree.ExpandAll();

            // The sets are cleared and then filled from the walls and joists below.
            Basics.usedMaterialTypes.Clear();
            Basics.usedJoistMaterialTypes.Clear();
            Basics.usedMasonryTypes.Clear();

            foreach (Floor floor in building.floors)
            {
                // With a single floor plan, only the floor at index 0 counts. Example: with three
                // floors, only floors[0] adds its types.
                if (singleFloorPlanCheck.Checked && building.floors.IndexOf(floor) != 0)
                    continue;

                foreach (Wall wall in floor.walls)
                {
                    // A MaterialType of -1 is skipped, so it never enters the used-type sets.
                    if (wall.MaterialType == -1)
                        continue;
                    Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, wall.MaterialType);
                }

                foreach (Joist joist in floor.joists)
                {
                    if (joist.MaterialType == -1)
                        continue;
                    Basics.updateUsedJoistTypes(Basics.UpdateUsedTypesMode.addMat, joist.MaterialType);
                }
            }

            // Refresh redraws each list, and SelectedIndex = -1 leaves no material selected.
            this.listBoxMaterial.Refresh();
            listBoxMaterial.SelectedIndex = -1;
            this.listBoxJoistMaterial.Refresh();
            listBoxJoistMaterial.SelectedIndex = -1;
            this.listBoxSupMaterial.Refresh();
            listBoxSupMaterial.SelectedIndex = -1;
            this.listBoxSlabMaterial.Refresh();
            listBoxSlabMaterial.SelectedIndex = -1;
            this.listBoxRoofMaterial.Refresh();
            listBoxRoofMaterial.SelectedIndex = -1;

            this.floorTree.BeginUnboundLoad();
            this.floorTree.Nodes.Clear();
            // Rows are labelled from 1, while the floors list is indexed from 0, hence i - 1.
            for (int i = 1; i <= building.floors.Count; ++i)
            {
                floorTree.AppendNode(new object[] { i.ToString(), building.floors[i - 1].Height }, null);
            }

            if (singleFloorPlanCheck.Checked)
            {
                // With a single floor plan, every row shows the height of the first floor. No
                // floors means no rows, so this loop does nothing.
                foreach (object node in floorTree.Nodes)
                    ((TreeListNode)node).SetValue(1, building.floors[0].Height);
            }

            this.floorTree.EndUnboundLoad();
            // FirstNode is null when there are no floors, which leaves the tree without focus.
            this.floorTree.FocusedNode = this.floorTree.Nodes.FirstNode;

            // Selections in the wall, joist and support views are cleared.
            this.wallTree.Selection.Clear();
            this.joistTree.Selection.Clear();
            this.supportData.Selection.Clear();
        }

        private delegate void AlertDelegate(string caption, string msg);

        /// <summary>
        /// True when at least one undo snapshot is on the stack.
        /// </summary>
        public bool UndoAvailable()
        {
            return (undo_list.Count > 0) ? true : false;
        }
    }
}
