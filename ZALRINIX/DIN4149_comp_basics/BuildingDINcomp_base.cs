/*
 * Extends the building model with seismic inputs: periods, slenderness, ground acceleration per
 * axis, and the factors q, k_0, eta and degrade_M. Both constructors give these the same defaults.
 * The single- and multi-floor-plan plausibility checks run the base checks first. They then stop
 * at a severe flaw, reject use type 0, and, for freely distributed roof loads, require the wall
 * distribution factors to sum to 1. The helper checks for slab/roof materials and wall/joist
 * angles append message text to the shared ref string and return a PlausibilityState. The nested
 * wall and slab data classes write and read a fixed binary field order, which Save and Load must
 * keep identical.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZALRINIX.Properties;
using reportGeneration;
using Tools;

namespace ZALRINIX
{
    public class BuildingDINcomp_base : BuildingDIN_base
    {
        /// <summary>
        /// Periods, slenderness and ground accelerations per axis all start at 0 and are only set
        /// through the properties below.
        /// </summary>
        protected double _periodX;
        protected double _periodY;
        protected double _lambdaX;      //nur übergangsweise so implementiert, da zweiseitig gelagerter Pfeiler zum ausgesteifste wird, doch eigentlich aber nur einseitig gelagert...
        protected double _lambdaY;
        protected double _groundAccelX;
        protected double _groundAccelY;
        /// <summary>
        /// Starts as true in both constructors.
        /// </summary>
        protected bool _reducedShear;

        /// <summary>
        /// Behaviour and reduction factors: q starts at 1.5, while k_0, eta and degrade_M start at
        /// 1.0.
        /// </summary>
        protected double _factor_q;
        protected double _factor_k_0;
        protected double _factor_eta;
        protected double _factor_degrade_M;

        /// <summary>
        /// Starts as fulfilled, so it stays true until someone sets it false.
        /// </summary>
        protected bool _torsionCondFulfilled;

        /// <summary>
        /// KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN ===
        /// </summary>
        public BuildingDINcomp_base() : base("DIN4149_comp_base")
        {
            // The same defaults are repeated in the string constructor, so a change here must be
            // mirrored there.
            _periodX = _periodY = _lambdaX = _lambdaY = _groundAccelX = _groundAccelY = 0;
            _reducedShear = true;

            _factor_degrade_M = 1.0;
            _factor_eta = 1.0;
            _factor_k_0 = 1.0;
            _factor_q = 1.5;

            _torsionCondFulfilled = true;
        }

        /// <summary>
        /// Passes the caller's type string to the base, where the parameterless constructor passes
        /// "DIN4149_comp_base".
        /// </summary>
        public BuildingDINcomp_base(string t) : base(t)
        {
            _periodX = _periodY = _lambdaX = _lambdaY = _groundAccelX = _groundAccelY = 0;
            _reducedShear = true;

            _factor_degrade_M = 1.0;
            _factor_eta = 1.0;
            _factor_k_0 = 1.0;
            _factor_q = 1.5;

            _torsionCondFulfilled = true;
        }

        /// <summary>
        /// METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN ===
        /// </summary>
        #region props

        public double PeriodX { get { return _periodX; } set { _periodX = value; } }
        public double PeriodY { get { return _periodY; } set { _periodY = value; } }
        public double lambdaX { get { return _lambdaX; } set { _lambdaX = value; } }
        public double lambdaY { get { return _lambdaY; } set { _lambdaY = value; } }
        public double GroundAccelerationX { get { return _groundAccelX; } set { _groundAccelX = value; } }
        public double GroundAccelerationY { get { return _groundAccelY; } set { _groundAccelY = value; } }
        public bool ReducedShear { get { return _reducedShear; } set { _reducedShear = value; } }

        public double Factor_q { get { return _factor_q; } set { _factor_q = value; } }
        public double Factor_k_0 { get { return _factor_k_0; } set { _factor_k_0 = value; } }
        public double Factor_eta { get { return _factor_eta; } set { _factor_eta = value; } }
        public double Factor_degrade_M { get { return _factor_degrade_M; } set { _factor_degrade_M = value; } }

        public bool TorsionCondFulfilled { get { return _torsionCondFulfilled; } set { _torsionCondFulfilled = value; } }
        #endregion

        /// <summary>
        /// Results are merged with maxStatus, so a later check can only raise the status, never
        /// lower it. Each rejecting branch appends its message to s and returns at once, so at most
        /// one of these messages is added per call.
        /// </summary>
        public override Building.PlausibilityState SingleFPMode_isPlausible(ref string s)
        {
            Building.PlausibilityState planStatus = Building.PlausibilityState.CheckPassed;
            s = "";

            //prüfe alles bis Ergeschoss:
            planStatus = maxStatus(planStatus, base.SingleFPMode_isPlausible(ref s));
            // Enum CompareTo compares the underlying values, so any base result ranked after
            // MinorFlaw ends the check here with the base messages in s.
            if (0 < planStatus.CompareTo(Building.PlausibilityState.MinorFlaw)) return planStatus;

            /// Verkehrslasten -> klassisch wird es von betretbarer Decke radikal anders versorgt, als von nichtbetretbarer / technischer
            if (0 == _useType)
            {
                //nur Mindesttragfähigkeit UND Schwingungsnachweis für den obersten Deckenabschnitt bei betretbarer Decke (Pkt. 9.2.2., 9.2.3.):
                s += Text_MINEA_Basics.PlausibilityMsg_SFP_Art_der_Verkehrslasten;
                planStatus = maxStatus(planStatus, Building.PlausibilityState.SevereFlaw);
                return planStatus;
            }

            /// Dachlasten?
            if (Building.RoofLoadDistributionMode.freely == _roofLoadDistrMode)
            {
                //prüfen, ob Faktoren allesamt zusammen den Wert 1 ergeben:
                double sum = 0;
                // Only the walls of floors[0] carry the roof-load factors in the single-floor-plan
                // mode. With no walls, the sum stays 0 and the check fails.
                foreach (Wall w in floors[0].walls) sum += w.RoofLoadDistrFactor;
                // Rounding to 4 decimals tolerates float noise. For example,
                // 0.33333+0.33333+0.33334 gives 1.0 and passes, and 0.99999 rounds to 1.0 and
                // passes. A sum of 0.9 or 0.9999 fails.
                if (1.0 != System.Math.Round(sum,4))
                {
                    s += Text_DIN_comp_basics.PlausibilityMsg_SFP_Verteilung_Dachlasten;
                    planStatus = maxStatus(planStatus, Building.PlausibilityState.SevereFlaw);
                    return planStatus;
                }
            }

            if(0 < planStatus.CompareTo(Building.PlausibilityState.MinorFlaw)) return planStatus;
            return planStatus;
        }//ENDE isPlausible

        public override Building.PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            Building.PlausibilityState planStatus = Building.PlausibilityState.CheckPassed;
            s = "";

            //prüfe alles bis Ergeschoss:
            planStatus = maxStatus(planStatus, base.MultiFPMode_isPlausible(ref s));
            if (0 < planStatus.CompareTo(Building.PlausibilityState.MinorFlaw)) return planStatus;

            /// Verkehrslasten -> klassisch wird es von betretbarer Decke radikal anders versorgt, als von nichtbetretbarer / technischer
            if (0 == _useType)
            {
                //nur Mindesttragfähigkeit UND Schwingungsnachweis für den obersten Deckenabschnitt bei betretbarer Decke (Pkt. 9.2.2., 9.2.3.):
                s += Text_MINEA_Basics.PlausibilityMsg_MFP_Art_der_Verkehrslasten;
                planStatus = maxStatus(planStatus, Building.PlausibilityState.SevereFlaw);
                return planStatus;
            }

            /// Dachlasten?
            if (Building.RoofLoadDistributionMode.freely == _roofLoadDistrMode)
            {
                //prüfen, ob Faktoren allesamt zusammen den Wert 1 ergeben:
                double sum = 0;
                // In the multi-floor-plan mode the roof-load factors are read from the walls of
                // the last floor in the list.
                foreach (Wall w in floors[floors.Count -1].walls) sum += w.RoofLoadDistrFactor;
                if (1.0 != System.Math.Round(sum, 4))
                {
                    s += Text_DIN_comp_basics.PlausibilityMsg_MFP_Verteilung_Dachlasten;
                    planStatus = maxStatus(planStatus, Building.PlausibilityState.SevereFlaw);
                    return planStatus;
                }
            }

            return planStatus;
        }//ENDE isPlausible

        /// <summary>
        /// Checks each slab material used by any floor except the last, then the last floor's slab
        /// material separately with its own roof messages. A Poisson ratio outside (0, 0.5], a
        /// zero-valued visible property, or a zero thickness returns SevereFlaw at once. A zero
        /// density only raises MinorFlaw and the checks go on.
        /// </summary>
        protected Building.PlausibilityState checkSlabAndRoofMaterials(ref string s)
        {
            Building.PlausibilityState planStatus = Building.PlausibilityState.CheckPassed;

            // Reset for each material checked, so one material's zero value does not carry into
            // the next.
            bool rhoIsZero = false;
            foreach (Material mat in Basics.matLists.materialsSlab)
            { //welche Decken-Materialien sind im Gebäude vorhanden?
                bool matIsUsed = false;
                // Stops before the last floor, because the last floor's slab is checked afterwards
                // as the roof.
                for (int i = 0; i < floors.Count - 1; i++)
                    if (floors[i].slab.MaterialType == mat.Id) { matIsUsed = true; break; }
                if (matIsUsed)
                { //Fehler, wenn Querkontraktionszahl als 0 oder ≥ 0,5 eingetragen ist:
                    // 0.5 itself passes, while 0, negatives and anything above 0.5 fail. For
                    // example, 0.2 is accepted and 0.6 is rejected.
                    if (Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) <= 0 || Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) > 0.5)
                    {
                        s += string.Format(Text_DIN_comp_basics.PlausibilityMsg_Querkontraktionszahl, mat.Name);
                        planStatus = maxStatus(planStatus, Building.PlausibilityState.SevereFlaw);
                        return planStatus;
                    }
                    //Fehler, wenn ein Materialeigenschaft undefiniert ist (außer Rohdichte) d.h. = 0
                    rhoIsZero = false;
                    // Only visible double or int properties count. Density is excluded here
                    // because a zero density is handled as a lesser flaw below.
                    foreach (MTypeProperty p in mat.Properties)
                    {
                        if (p.Visible && p.Name != Text_NoTranslation.MaterialProperty_Rohdichte)
                        {
                            // The |= keeps the flag set once any property is 0, so a single zero
                            // marks the whole material.
                            if (p.Value is double) rhoIsZero |= (0 == Convert.ToDouble(p.Value));
                            if (p.Value is int) rhoIsZero |= (0 == Convert.ToInt32(p.Value));
                        }
                    }
                    if (rhoIsZero)
                    {
                        s += string.Format(Text_DIN_comp_basics.PlausibilityMsg_Slab_Mateigenschaften_unvollstaendig, mat.Name);
                        planStatus = maxStatus(planStatus, Building.PlausibilityState.SevereFlaw);
                        return planStatus;
                    }
                    if (0 == Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]))
                    {
                        s += string.Format(Text_DIN_comp_basics.PlausibilityMsg_Slab_Rohdichte_0, mat.Name);
                        // Adds MinorFlaw but does not return, so the thickness check and the
                        // remaining materials are still checked.
                        planStatus = maxStatus(planStatus, Building.PlausibilityState.MinorFlaw);
                    }

                    // Relies on every entry of materialsSlab being a MaterialSlab for the cast to
                    // yield a Thickness.
                    if ((mat as MaterialSlab).Thickness == 0)
                    {
                        s += string.Format(Text_DIN_comp_basics.PlausibilityMsg_Slab_Deckendicke_0, mat.Name);
                        planStatus = maxStatus(planStatus, Building.PlausibilityState.SevereFlaw);
                        return planStatus;
                    }
                }
            }

            //Fehler, wenn Materialeigenschaft undefiniert ist (außer Rohdichte) d.h. = 0
            rhoIsZero = false;
            // The last floor's slab material is checked whether or not it appears in
            // materialsSlab.
            foreach (MTypeProperty p in floors[floors.Count - 1].slab.Material.Properties)
            {
                if (p.Visible && p.Name != Text_NoTranslation.MaterialProperty_Rohdichte)
                {
                    if (p.Value is double) rhoIsZero |= (0 == Convert.ToDouble(p.Value));
                    if (p.Value is int) rhoIsZero |= (0 == Convert.ToInt32(p.Value));
                }
            }
            if (rhoIsZero)
            {
                s += string.Format(Text_DIN_comp_basics.PlausibilityMsg_Roof_Mateigenschaften_unvollstaendig, floors[floors.Count - 1].slab.Material.Name);
                planStatus = maxStatus(planStatus, Building.PlausibilityState.SevereFlaw);
                return planStatus;
            }

            // As for the other slabs, a zero density only raises MinorFlaw.
            if (0 == Convert.ToDouble(floors[floors.Count - 1].slab.Material[Text_NoTranslation.MaterialProperty_Rohdichte]))
            {
                s += string.Format(Text_DIN_comp_basics.PlausibilityMsg_Roof_Rohdichte_0, floors[floors.Count - 1].slab.Material.Name);
                planStatus = maxStatus(planStatus, Building.PlausibilityState.MinorFlaw);
            }

            if (floors[floors.Count - 1].slab.Material.Thickness == 0)
            {
                s += string.Format(Text_DIN_comp_basics.PlausibilityMsg_Roof_Deckendicke_0, floors[floors.Count - 1].slab.Material.Name);
                planStatus = maxStatus(planStatus, Building.PlausibilityState.SevereFlaw);
                return planStatus;
            }
            return planStatus;
        }//ENDE checkSlabMaterial

        /// <summary>
        /// Im Falle des alten DIN-Nachweises haben wir sowohl für Wände, als auch für Unterzüge Probleme bei der Behandlung, wenn die Elemente unter einem Winkel verlegt sind
        ///     --> bis eine Lösung implementiert ist, soll der Planer gewarnt werden und aufgefordert werden, entweder Tangential- oder Normalwinkel herzustellen
        /// </summary>
        protected Building.PlausibilityState checkWallAngles(ref string s)
        {
            // Converts NormalAngle from radians to degrees and subtracts 90. It flags any wall
            // whose result is off zero by more than 0.001 and at most 2 degrees, or lies between
            // 88 and 89.999 degrees from zero on either side. For example, a normal angle of π/2 +
            // 0.02 rad gives 91.146 − 90 = 1.146, which is flagged, while exactly π/2 gives 0,
            // which is not.
            int floorCount = this.floors.Count;
            // With a single floor plan, only floors[0] is examined.
            if (this.SingleFloorPlan) floorCount = 1;
            string newText = "";
            for (int i = 0; i < floorCount; i++)
            {
                foreach (Wall w in this.floors[i].walls)
                {
                    double temp = w.NormalAngle * 180 / Math.PI;
                    temp -= 90;
                    //2°-Korridor für sehr knapps verfehlt
                    if ((0.001 < temp && 2 >= temp) || (-0.001 > temp && -2 <= temp)) 
                    { newText += string.Format(Text_DIN_comp_basics.PlausibilityMsg_InfoFE_Wandwinkel, w.NameText, i + 1); }
                    //2°-Korridor für sehr knapps erfüllt
                    if ((88 <= temp && 89.999 > temp) || (-88 >= temp && -89.999 <= temp)) 
                    { newText += string.Format(Text_DIN_comp_basics.PlausibilityMsg_InfoFE_Wandwinkel, w.NameText, i + 1); }
                }
            }
            // The suffix is added once after all hits, and the result is at most MinorFlaw, never
            // SevereFlaw.
            if (newText != "")
            {
                newText += Text_DIN_comp_basics.PlausibilityMsg_InfoFESuffix_Wandwinkel;
                s += newText;
                return Building.PlausibilityState.MinorFlaw;
            }
            return Building.PlausibilityState.CheckPassed;
        }
        /// <summary>
        /// Same corridor test as checkWallAngles, but over each floor's joists. It reuses the
        /// wall-angle suffix text.
        /// </summary>
        protected Building.PlausibilityState checkJoistAngles(ref string s)
        {
            int floorCount = this.floors.Count;
            if (this.SingleFloorPlan) floorCount = 1;
            string newText = "";
            for (int i = 0; i < floorCount; i++)
            {
                foreach (Joist j in this.floors[i].joists)
                {
                    double temp = j.NormalAngle * 180 / Math.PI;
                    temp -= 90;
                    //2°-Korridor für sehr knapps verfehlt
                    if ((0.001 < temp && 2 >= temp) || (-0.001 > temp && -2 <= temp))
                    { newText += string.Format(Text_DIN_comp_basics.PlausibilityMsg_InfoFE_Unterzugwinkel, j.NameText, i + 1); }
                    //2°-Korridor für sehr knapps erfüllt
                    if ((88 <= temp && 89.999 > temp) || (-88 >= temp && -89.999 <= temp)) 
                    { newText += string.Format(Text_DIN_comp_basics.PlausibilityMsg_InfoFE_Unterzugwinkel, j.NameText, i + 1); }
                }
            }
            if (newText != "")
            {
                newText += Text_DIN_comp_basics.PlausibilityMsg_InfoFESuffix_Wandwinkel;
                s += newText;
                return Building.PlausibilityState.MinorFlaw;
            }
            return Building.PlausibilityState.CheckPassed;
        }
        #region Nested Classes
        /// <summary>
        /// Per-wall data holding two integer eccentricity values and a list of integer bracing-wall
        /// entries. Save and Load use the order: eccentricity, middle value, list count, then each
        /// list entry.
        /// </summary>
        public class DINcomp_base_WallData
        {
            protected int _regularExcentricity;
            protected int _regularExcMiddle;
            protected List<int> _bracingWalls;

           /// <summary>
            /// KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN ===
            /// </summary>

            public DINcomp_base_WallData()
            {
                _regularExcentricity = 0;
                _regularExcMiddle = 0;
                _bracingWalls = new List<int>();
            }
            public DINcomp_base_WallData(DINcomp_base_WallData orig)
            {
                _regularExcentricity = orig._regularExcentricity;
                _regularExcMiddle = orig._regularExcMiddle;
                // A new list is made so the copy and the original never share bracing entries.
                _bracingWalls = new List<int>(orig._bracingWalls);
            }

            /// <summary>
            /// METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN ===
            /// </summary>
            public int RegularExcentricity { get => _regularExcentricity; set => _regularExcentricity = value; }
            public int RegularExcMiddle { get => _regularExcMiddle; set => _regularExcMiddle = value; }
            public List<int> BracingWalls { get => _bracingWalls; set => _bracingWalls = value; }

            public virtual bool Save(FileStream outStream)
            {
                // Unicode encoding only affects strings and chars, and only Int32 values are
                // written here. On success the writer is not closed, so outStream stays open for
                // the caller's further writes.
                BinaryWriter bw = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    bw.Write(_regularExcentricity);
                    bw.Write(_regularExcMiddle);
                    bw.Write(_bracingWalls.Count);
                    foreach (int i in _bracingWalls) bw.Write(i);
                }
                catch (Exception e)
                {
                    // Closing the writer also closes outStream, so after a failure the stream
                    // cannot be reused.
                    if (bw != null) bw.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }//ENDE Save

            /// <summary>
            /// Reads the exact field order written by Save. On failure, fields read so far keep
            /// their new values and the method returns false after showing the message.
            /// </summary>
            public virtual bool Load(FileStream inStream)
            {
                BinaryReader reader = null;
                try
                {
                    reader = new BinaryReader(inStream, Encoding.Unicode);
                    _regularExcentricity = reader.ReadInt32();
                    _regularExcMiddle = reader.ReadInt32();
                    int sumWalls = reader.ReadInt32();
                    // Entries are appended without clearing, so loading into an instance that
                    // already holds bracing walls accumulates them. Load into a freshly
                    // constructed object.
                    for (int i = 0; i < sumWalls; i++)
                    {
                        _bracingWalls.Add(reader.ReadInt32());
                    }
                }
                catch (Exception e)
                {
                    if (reader != null) reader.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }//ENDE Load
        }//ENDE class DINcomp_base_WallData

        /// <summary>
        /// Klasse für 3d-Deckennachweis
        /// </summary>
        public class DIN4149_3D_SlabData
        {
            /// <summary>
            /// Angle plus four integer values. The parameterless constructor sets them to 0, 25,
            /// 25, 10 and 10.
            /// </summary>
            protected double angle;
            protected int d1;
            protected int d2;
            protected int d1s;
            protected int d2s;

            /// <summary>
            /// KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN ===
            /// </summary>

            public DIN4149_3D_SlabData()
            {
                Angle = 0;
                D1 = 25;
                D2 = 25;
                D1s = 10;
                D2s = 10;
            }
            public DIN4149_3D_SlabData(DIN4149_3D_SlabData orig)
            {
                angle = orig.angle;
                d1 = orig.d1;
                d2 = orig.d2;
                d1s = orig.d1s;
                d2s = orig.d2s;
            }

            /// <summary>
            /// METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN ===
            /// </summary>

            public double Angle { get => angle; set => angle = value; }

            public int D1 { get => d1; set => d1 = value; }

            public int D2 { get => d2; set => d2 = value; }

            public int D1s { get => d1s; set => d1s = value; }

            public int D2s { get => d2s; set => d2s = value; }

            /// <summary>
            /// Always writes the newest layout: one double and four Int32 values, 24 bytes in all.
            /// </summary>
            public virtual bool Save(FileStream outStream)
            {
                BinaryWriter bw = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    bw.Write(angle);
                    bw.Write(d1);
                    bw.Write(d2);
                    bw.Write(d1s);
                    bw.Write(d2s);
                }
                catch (Exception e)
                {
                    if (bw != null) bw.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }//ENDE Save

            /// <summary>
            /// The layout depends on fileversion. Below 2 nothing is read. From 2 to 5, 20 bytes
            /// are read and discarded only to keep the stream aligned, and the fields keep their
            /// current values. From 6 on, the 24-byte layout of Save is read into the fields.
            /// </summary>
            public virtual bool Load(FileStream inStream, int fileversion)
            {
                BinaryReader reader = null;
                try
                {
                    reader = new BinaryReader(inStream, Encoding.Unicode);
                    //Vor fileversion 2 (alter DIN-Nachweis), war diese Klasse leer
                    if (2 <= fileversion && 5 >= fileversion)
                    {
                        // Two doubles and one Int32 for versions 2 to 5. For example, fileversion
                        // 4 consumes 8+8+4 bytes and leaves angle and the d values untouched.
                        reader.ReadDouble();
                        reader.ReadDouble();
                        reader.ReadInt32();
                    }
                    else if (6 <= fileversion)
                    {
                        angle = reader.ReadDouble();
                        d1 = reader.ReadInt32();
                        d2 = reader.ReadInt32();
                        d1s = reader.ReadInt32();
                        d2s = reader.ReadInt32();
                    }
                }
                catch (Exception e)
                {
                    if (reader != null) reader.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }//ENDE Load
        }//ENDE DIN4149_3D_SlabData
        #endregion
    }//ENDE Klasse BuildingDINcomp_base
}//ENDE namespace MINEA
