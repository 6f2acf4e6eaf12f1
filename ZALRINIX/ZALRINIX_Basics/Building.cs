/*
 * Keeps the building model that does not depend on the norm: customer data plus a list of floors,
 * each with walls, joists, supports and a slab outline with openings. It stores the model in a
 * versioned binary file, moves it as a whole and checks whether it is plausible. Save writes
 * layout 14 or the reduced layout 11. Load reads the leading layout number and handles layouts 2
 * to 14 in their own branches, appending the floors it rebuilds. The plausibility methods walk
 * floors in a fixed order and append localized messages to a string the caller passes by ref. They
 * fold the results with maxStatus, return on the first severe finding and mostly finish with
 * checkAllMats, which validates the properties of every material in use. checkPointDistance adds
 * only hints about near-coincident points and sharp angles, and the empty virtual members are
 * hooks for derived classes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Abstract base holding a floors list that the methods below read or change in place.
    /// floors[0] doubles as the single floor plan. The slab of the last floor is treated as the
    /// roof by the material checks.
    /// </summary>
    public abstract class Building
    {
        /// <summary>
        /// Severity scale for all checks. The underlying numbers order the states, so maxStatus can
        /// keep the worse of two: MinorFlaw (2) beats NoCalc (1), and SevereFlaw (3) beats both.
        /// The aliases at the end reuse these numbers, so an alias and its base name compare as
        /// equal and fold the same way.
        /// </summary>
        public enum PlausibilityState
        {
            CheckPassed = 0,

            /// <summary>
            /// Returned by SingleFPMode_isPlausible when the single floor plan has no walls. It
            /// ranks below every flaw, so any later warning or error found in the same run replaces
            /// it.
            /// </summary>
            NoCalc = 1,
            /// <summary>
            /// Used for conditions that do not stop the checks: floor heights of 10 or less, and
            /// every hint that checkPointDistance collects about short distances and small angles.
            /// </summary>
            MinorFlaw = 2,

            /// <summary>
            /// The geometric and material checks in this class return as soon as they record this
            /// state, and checkAllMats stops its chain once a sub-check reports it.
            /// </summary>
            SevereFlaw = 3,
            /// <summary>
            /// Ranks above SevereFlaw. checkAllMats tests with &gt;= SevereFlaw, so a sub-check
            /// returning this state would also end its chain.
            /// </summary>
            CriticalFlaw = 4,

            // the names the FE buildings (DIN4149_DIN1053_100_3D, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM) give
            // the same states: passed, a warning the user may accept, a flaw that stops the calculation
            plausible = CheckPassed,
            NoProblemFound = CheckPassed,
            implausibleWarning = MinorFlaw,
            WarningsFound = MinorFlaw,
            implausible = SevereFlaw,
            ErrorsFound = SevereFlaw
        }

        /// <summary>
        /// Persisted as its int value from layout 7 on. Load casts the stored int back to the enum
        /// without checking the range, so a number outside 0 to 2 survives as an unnamed enum
        /// value.
        /// </summary>
        public enum RoofLoadDistributionMode
        {
            /// <summary>
            /// Default chosen by the constructor. Layouts older than 7 leave the mode at whatever
            /// value the building already had.
            /// </summary>
            unitLoad = 0,

            linearLength = 1,
            freely = 2
        }

        /// <summary>
        /// Layout number that Save writes for the current format and the highest number that Load
        /// accepts. Raising it means adding a matching branch to Load and a write block to Save,
        /// both with the same field order.
        /// </summary>
        public static readonly int baseFileVersion = 14;
        /// <summary>
        /// Set by Save to the layout it was asked to write and exposed through BdFileVersion. Load
        /// does not update it, so after a load it still holds its earlier value.
        /// </summary>
        protected int bdFileVersion;

        /// <summary>
        /// Written right after the layout number. Load compares it with the name found in the file
        /// and rejects a mismatch, unless the call comes through LoadBaseParts, which skips that
        /// comparison.
        /// </summary>
        protected readonly string _normName;
        /// <summary>
        /// Chooses between one plan shared by all floors, checked through floors[0] only, and
        /// separate plans per floor. checkPointDistance also looks at just one floor when it is
        /// set.
        /// </summary>
        protected bool _singleFloorPlan;
        /// <summary>
        /// Replaced by a new Customer object whenever Load succeeds in reading a branch. References
        /// to the previous object held elsewhere therefore do not see the loaded values.
        /// </summary>
        public Customer customer;
        /// <summary>
        /// Only put into the text of the angle hints in checkPointDistance. The comparisons there
        /// use the literal 5, so changing this field changes the message but not the threshold
        /// actually applied.
        /// </summary>
        protected double maxAngle = 5;


        /// <summary>
        /// Distance threshold in checkPointDistance. Two points are reported when their distance is
        /// above 0 and below this value. With 5, a gap of 3 triggers a hint, while gaps of 0 and 5
        /// do not.
        /// </summary>
        protected double maxDist = 5;
        public List<Floor> floors;
        /// <summary>
        /// Starts as unitLoad and is persisted from layout 7 on. importBaseParts does not copy it.
        /// </summary>
        protected RoofLoadDistributionMode _roofLoadDistrMode;
        /// <summary>
        /// Starts as false and is persisted from layout 13 on. It decides whether the negative wind
        /// forces count in WindGiven.
        /// </summary>
        protected bool _useNegativeWindLoads;

        /// <summary>
        /// Builds a usable empty building. The customer strings are empty and notes holds one empty
        /// string, so Save can write them without null checks. One default floor is added so
        /// floors[0] exists before any check indexes it.
        /// </summary>
        public Building(string normName)
        {
            customer = new Customer();
            customer.name = string.Empty;
            customer.street = string.Empty;
            customer.city = string.Empty;
            customer.jobnr = string.Empty;
            customer.notes = new string[] { string.Empty };
            // The capacity of 16 only presizes the list and sets no limit; more floors can be
            // added.
            floors = new List<Floor>(16);
            floors.Add(new Floor()); // Istelement for a single floor plan
            _normName = normName;
            _singleFloorPlan = true;
            _roofLoadDistrMode = RoofLoadDistributionMode.unitLoad;
            _useNegativeWindLoads = false;
        }

        public string NormName => _normName;

        /// <summary>
        /// Setting this only flips the flag. Floors are neither added nor removed, so the list
        /// keeps whatever it held before.
        /// </summary>
        public bool SingleFloorPlan
        {
            get => _singleFloorPlan;
            set => _singleFloorPlan = value;
        }

        /// <summary>
        /// Plain accessor. The value chosen here is written by Save in both layouts it produces.
        /// </summary>
        public RoofLoadDistributionMode RoofLoadDistrMode
        {
            get => _roofLoadDistrMode;
            set => _roofLoadDistrMode = value;
        }

        /// <summary>
        /// True when any floor has a nonzero X or Y wind force. Negative-direction forces count
        /// only while UseNegativeWindLoads is set. Example: all positive forces are 0 and one floor
        /// has WindForceXNeg 2.5; the result is false with the flag off and true with it on.
        /// </summary>
        public bool WindGiven
        {
            get
            {
                var isGiven = false;
                // The |= keeps the result true once any floor has set it. The loop still visits
                // every floor, and an exact comparison with 0 means even tiny values count as
                // given.
                foreach (Floor floor in floors) isGiven |= floor.WindForceX != 0 || floor.WindForceY != 0 ||
                                                           (UseNegativeWindLoads &&
                                                            (floor.WindForceXNeg != 0 || floor.WindForceYNeg != 0));
                return isGiven;
            }
        }

        /// <summary>
        /// Changing this flag alters WindGiven immediately, because that property reads it on every
        /// call rather than caching a result.
        /// </summary>
        public bool UseNegativeWindLoads
        {
            get => _useNegativeWindLoads;
            set => _useNegativeWindLoads = value;
        }

        /// <summary>
        /// Reports the layout last requested from Save, which is not necessarily the layout of the
        /// file last loaded.
        /// </summary>
        public int BdFileVersion => bdFileVersion;

        /// <summary>
        /// Takes the geometry over from another building: the single-floor flag, the negative-wind
        /// flag and deep copies of all its floors, made through the Floor copy constructor.
        /// Customer data, the norm name and the roof load distribution mode of this building stay
        /// as they are.
        /// </summary>
        public void importBaseParts(Building orig)
        {
            _singleFloorPlan = orig.SingleFloorPlan;
            _useNegativeWindLoads = orig._useNegativeWindLoads;
            // Clearing first also drops the default floor from the constructor, so afterwards
            // floors matches orig.floors one to one in count and order.
            floors.Clear();
            // Each floor is copied rather than shared, so later edits on either building leave the
            // other untouched at the floor level.
            foreach (Floor origFloor in orig.floors) floors.Add(new Floor(origFloor));
        }

        /// <summary>
        /// Copies the four customer strings and the notes from orig. Strings are immutable in .NET,
        /// and the notes array is allocated fresh, so replacing a note in either building leaves
        /// the other unchanged.
        /// </summary>
        public void importCustomerParts(Building orig)
        {
            customer.name = orig.customer.name;
            customer.street = orig.customer.street;
            customer.city = orig.customer.city;
            customer.jobnr = orig.customer.jobnr;
            // An array of the same length filled by CopyTo duplicates the slots. An empty source
            // yields an empty array, which Save then writes as a count of 0.
            customer.notes = new string[orig.customer.notes.Length];
            orig.customer.notes.CopyTo(customer.notes, 0);
        }

        /// <summary>
        /// Empty in the base class. A derived class can take norm-specific data from orig for the
        /// given norm here.
        /// </summary>
        public virtual void importNormParts(Building orig, Norm norm)
        {
        }

        /// <summary>
        /// Empty base implementation that goes with canImportNormVals below.
        /// </summary>
        public virtual void importNormVals(Building orig)
        {
        }

        /// <summary>
        /// Empty base hook with nothing to prepare in the base class.
        /// </summary>
        public virtual void InitImportBuilding()
        {
        }

        /// <summary>
        /// The base class reports that it cannot import norm values. This matches the empty
        /// importNormVals above.
        /// </summary>
        public virtual bool canImportNormVals()
        {
            return false;
        }

        /// <summary>
        /// Shifts every element on every floor by the same offset and rounds each new coordinate to
        /// one decimal. It then recomputes the floor extents. Example: a wall end at X 12.34 moved
        /// by 1.0 becomes 13.3. Rounding happens after the addition, so a series of small moves can
        /// differ from one move by their sum.
        /// </summary>
        public void moveFloorPlan(double offsetX, double offsetY)
        {
            foreach (Floor floor in floors)
            {
                foreach (Wall wall in floor.walls)
                {
                    // The bend points of each wall are discarded, not shifted. A moved wall
                    // therefore runs straight between its two shifted ends, and layout 14 files
                    // then store a bend-point count of 0 for it.
                    wall.extraPoints.Clear();
                    // Math.Round with one digit uses banker's rounding by default, so a value
                    // exactly halfway, such as 2.25, rounds to the even neighbour, 2.2.
                    wall.X1 = Math.Round(wall.X1 + offsetX, 1);
                    wall.Y1 = Math.Round(wall.Y1 + offsetY, 1);
                    wall.X2 = Math.Round(wall.X2 + offsetX, 1);
                    wall.Y2 = Math.Round(wall.Y2 + offsetY, 1);
                    // calcLine refreshes the wall's derived line data from the new ends. It has to
                    // follow all four coordinate updates, otherwise the line would mix old and new
                    // values.
                    wall.calcLine();
                }

                // Joists get the same shift, rounding and calcLine refresh as walls. They carry no
                // bend points, so there is nothing to clear.
                foreach (Joist joist in floor.joists)
                {
                    joist.X1 = Math.Round(joist.X1 + offsetX, 1);
                    joist.Y1 = Math.Round(joist.Y1 + offsetY, 1);
                    joist.X2 = Math.Round(joist.X2 + offsetX, 1);
                    joist.Y2 = Math.Round(joist.Y2 + offsetY, 1);
                    joist.calcLine();
                }

                // Slab and opening points are PointF, so the offset is turned into a SizeF once
                // per floor and added in single precision before rounding.
                var offset = new SizeF((float)offsetX, (float)offsetY);
                // Index-based loop because PointF is a value type: the shifted copy has to be
                // written back into the list at the same position.
                for (var j = 0; j < floor.slab.edgePolygon.Count; j++)
                {
                    // PointF.Add returns a new point, and the rounding is applied to that copy
                    // before it replaces the stored point.
                    var p = PointF.Add(floor.slab.edgePolygon[j], offset);
                    p.X = (float)Math.Round(p.X, 1);
                    p.Y = (float)Math.Round(p.Y, 1);
                    floor.slab.edgePolygon[j] = p;
                }

                // Only the points inside each opening are replaced, through its indexer; the
                // opening objects themselves stay the same in the list.
                foreach (var opening in floor.slab.openings)
                    for (var k = 0; k < opening.Count; k++)
                    {
                        var p = PointF.Add(opening[k], offset);
                        p.X = (float)Math.Round(p.X, 1);
                        p.Y = (float)Math.Round(p.Y, 1);
                        opening[k] = p;
                    }

                // Supports are single points, so shifting and rounding X and Y covers them
                // completely.
                foreach (Support support in floor.supports)
                {
                    support.X = Math.Round(support.X + offsetX, 1);
                    support.Y = Math.Round(support.Y + offsetY, 1);
                }

                // Recomputes the floor's extents from the moved parts, after all of them were
                // updated.
                floor.findMaxValues();
            }
        }

        /// <summary>
        /// Writes the building with a BinaryWriter that uses UTF-16 strings, each prefixed by its
        /// encoded byte length. The requested layout chooses the format: 14 is the current one and
        /// 11 is the reduced older one. The writer is not closed on success, so the stream stays
        /// open at the end of the base data. On any exception it is closed and an IOException with
        /// a localized message is thrown.
        /// </summary>
        public virtual bool Save(FileStream outStream, int bdFileVersion)
        {
            // Encoding.Unicode has to match the reader in Load. With any other encoding the
            // length-prefixed strings would not decode back to the same text.
            var w = new BinaryWriter(outStream, Encoding.Unicode);

            try
            {
                // Recorded before anything is written, so BdFileVersion reports the layout last
                // requested even if writing fails later.
                this.bdFileVersion = bdFileVersion;
                if (bdFileVersion == baseFileVersion)
                {
                    // From here the field order mirrors the layout 14 branch of Load exactly.
                    // Adding, removing or reordering any write needs the same change there, or
                    // every later field would be read at the wrong offset.
                    w.Write(baseFileVersion);
                    // The norm name follows the layout number because Load reads these two fields
                    // first to decide whether to go on.
                    w.Write(_normName);
                    w.Write(_singleFloorPlan);
                    w.Write((int)_roofLoadDistrMode);
                    // Layout 14 stores the negative-wind flag right after the distribution mode,
                    // the place where Load's branches for 13 and 14 expect it.
                    w.Write(_useNegativeWindLoads);
                    w.Write(customer.name);
                    w.Write(customer.street);
                    w.Write(customer.city);
                    w.Write(customer.jobnr);
                    // Notes are written as a count followed by each string. Load allocates an
                    // array of exactly that count before reading them.
                    w.Write(customer.notes.Length);
                    foreach (var s in customer.notes) w.Write(s);
                    // Floors are written in list order, so floor indices, and with them the
                    // bottom-to-top order the checks rely on, survive a save and load.
                    w.Write(floors.Count);
                    foreach (Floor floor in floors)
                    {
                        // Thirteen doubles per floor: the height, then six values for positive
                        // wind (forces, points of application, torsion factors), then the same six
                        // for negative wind.
                        w.Write(floor.Height);
                        w.Write(floor.WindForceX);
                        w.Write(floor.WindForceY);
                        w.Write(floor.WindPointOfApplicationX);
                        w.Write(floor.WindPointOfApplicationY);
                        w.Write(floor.WindTorsionFactorX);
                        w.Write(floor.WindTorsionFactorY);
                        w.Write(floor.WindForceXNeg);
                        w.Write(floor.WindForceYNeg);
                        w.Write(floor.WindPointOfApplicationXNeg);
                        w.Write(floor.WindPointOfApplicationYNeg);
                        w.Write(floor.WindTorsionFactorXNeg);
                        w.Write(floor.WindTorsionFactorYNeg);
                        // The wall count is read back as MaxWallName, and Load names walls 1 to
                        // that count by position. Names are therefore not stored, and gaps in the
                        // names are closed on reload.
                        w.Write(floor.walls.Count);
                        foreach (Wall wall in floor.walls)
                        {
                            // Coordinates go out as X1, X2, Y1, Y2, not as two points. Load reads
                            // them in this same order, so keeping it matters more than its
                            // readability.
                            w.Write(wall.X1);
                            w.Write(wall.X2);
                            w.Write(wall.Y1);
                            w.Write(wall.Y2);
                            w.Write(wall.MaterialType);
                            // Load reads this flag back and discards it, so a value stored here
                            // does not come back on load.
                            w.Write(wall.RoofLoadBearing);
                            w.Write(wall.RoofLoadDistrFactor);
                            // IsSupportingByUser is the last fixed wall field. Load reads it right
                            // before the bend-point block.
                            w.Write(wall.IsSupportingByUser);
                            // With baseFileVersion fixed at 14 this condition holds. Every wall is
                            // therefore followed by its bend-point count and the points as pairs
                            // of doubles.
                            if (baseFileVersion >= 14)
                            {
                                w.Write(wall.extraPoints.Count);
                                foreach (var p in wall.extraPoints)
                                {
                                    w.Write(p.X);
                                    w.Write(p.Y);
                                }
                            }
                        }

                        // The joist count is read back as MaxJoistName. Like walls, joists are
                        // renamed 1 to n by position when loaded.
                        w.Write(floor.joists.Count);
                        foreach (Joist joist in floor.joists)
                        {
                            w.Write(joist.X1);
                            w.Write(joist.X2);
                            w.Write(joist.Y1);
                            w.Write(joist.Y2);
                            // Joists store only their ends, material type and the screed flag.
                            // Load recomputes their line data with calcLine.
                            w.Write(joist.MaterialType);
                            w.Write(joist.IsScreed);
                        }

                        // Supports keep only position and material type. Load numbers them from 0
                        // by position, unlike walls and joists.
                        w.Write(floor.supports.Count);
                        foreach (Support support in floor.supports)
                        {
                            w.Write(support.X);
                            w.Write(support.Y);
                            w.Write(support.MaterialType);
                        }

                        // Slab values come in a fixed order: self weight, live load, combination
                        // coefficient, braced flag and material type. Load's layouts 5 to 14 read
                        // this order.
                        w.Write(floor.slab.SelfWeight);
                        w.Write(floor.slab.LiveLoad);
                        w.Write(floor.slab.CombinationCoefficient);
                        w.Write(floor.slab.IsBraced);
                        w.Write(floor.slab.MaterialType);
                        // Edge polygon points are PointF and go out as two floats each, unlike the
                        // doubles used for wall and joist coordinates.
                        w.Write(floor.slab.edgePolygon.Count);
                        foreach (var p in floor.slab.edgePolygon)
                        {
                            w.Write(p.X);
                            w.Write(p.Y);
                        }

                        // Each opening is written as its point count followed by its points as
                        // floats. An empty opening list writes just a 0.
                        w.Write(floor.slab.openings.Count);
                        foreach (Polygon opening in floor.slab.openings)
                        {
                            w.Write(opening.Count);
                            foreach (var p in opening)
                            {
                                w.Write(p.X);
                                w.Write(p.Y);
                            }
                        }
                    }
                }
                else if (bdFileVersion == 11)
                {
                    // Writes layout 11. It leaves out the negative-wind flag, the negative wind
                    // values, wall bend points and all joists, so any data in those parts is not
                    // stored in this format.
                    w.Write(bdFileVersion);
                    w.Write(_normName);
                    w.Write(_singleFloorPlan);
                    w.Write((int)_roofLoadDistrMode);
                    w.Write(customer.name);
                    w.Write(customer.street);
                    w.Write(customer.city);
                    w.Write(customer.jobnr);
                    // Customer and note blocks are identical to layout 14, because Load's branch
                    // for 11 reads them the same way.
                    w.Write(customer.notes.Length);
                    foreach (var s in customer.notes) w.Write(s);
                    // Each floor here has seven doubles: the height, both forces, both points of
                    // application and both torsion factors, the order Load's branch for 11
                    // expects.
                    w.Write(floors.Count);
                    foreach (Floor floor in floors)
                    {
                        w.Write(floor.Height);
                        w.Write(floor.WindForceX);
                        w.Write(floor.WindForceY);
                        w.Write(floor.WindPointOfApplicationX);
                        w.Write(floor.WindPointOfApplicationY);
                        w.Write(floor.WindTorsionFactorX);
                        w.Write(floor.WindTorsionFactorY);
                        w.Write(floor.walls.Count);
                        foreach (Wall wall in floor.walls)
                        {
                            w.Write(wall.X1);
                            w.Write(wall.X2);
                            w.Write(wall.Y1);
                            w.Write(wall.Y2);
                            w.Write(wall.MaterialType);
                            w.Write(wall.RoofLoadBearing);
                            w.Write(wall.RoofLoadDistrFactor);
                            // Walls end with IsSupportingByUser here. No bend-point count follows,
                            // because layout 11 has none.
                            w.Write(wall.IsSupportingByUser);
                        }

                        // No joist block is written: Load's branch for 11 goes straight from the
                        // walls to the supports.
                        w.Write(floor.supports.Count);
                        foreach (Support support in floor.supports)
                        {
                            w.Write(support.X);
                            w.Write(support.Y);
                            w.Write(support.MaterialType);
                        }

                        // The slab part matches layout 14 byte for byte, so only the floor header,
                        // the walls and the joists distinguish the two formats.
                        w.Write(floor.slab.SelfWeight);
                        w.Write(floor.slab.LiveLoad);
                        w.Write(floor.slab.CombinationCoefficient);
                        w.Write(floor.slab.IsBraced);
                        w.Write(floor.slab.MaterialType);
                        w.Write(floor.slab.edgePolygon.Count);
                        foreach (var p in floor.slab.edgePolygon)
                        {
                            w.Write(p.X);
                            w.Write(p.Y);
                        }

                        w.Write(floor.slab.openings.Count);
                        foreach (Polygon opening in floor.slab.openings)
                        {
                            w.Write(opening.Count);
                            foreach (var p in opening)
                            {
                                w.Write(p.X);
                                w.Write(p.Y);
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                // Closing the writer also closes the underlying FileStream before the wrapped
                // exception leaves this method.
                w?.Close();
                // The caught exception becomes the InnerException, so its details stay available
                // to whoever handles the IOException.
                throw new IOException(Properties.Text_Common.ErrorMsg_Write_Building_File, exc);
            }
        }

        /// <summary>
        /// Public entry point that requires the norm name in the file to equal this building's
        /// _normName.
        /// </summary>
        public virtual bool Load(FileStream inStream)
        {
            // Delegates with checkNormName true. A file for another norm is rejected as corrupted.
            return Load(inStream, true);
        }

        /// <summary>
        /// Reads the same data but accepts a file written for any norm. A building of one norm can
        /// therefore take the base parts from a file of another norm.
        /// </summary>
        public bool LoadBaseParts(FileStream inStream)
        {
            // Delegates with checkNormName false. Only a layout number of 0 is still rejected at
            // the header.
            return Load(inStream, false);
        }

        /// <summary>
        /// Reads the layout number and the norm name, rejects 0 or a wrong name, then dispatches to
        /// one branch per known layout (2 to 14, with 8 and 9 sharing one). Each branch creates a
        /// new Customer and appends the floors it reads; the list is not cleared here. Fields that
        /// a layout lacks keep their earlier values. Unknown layouts and exceptions show a message
        /// box and return false.
        /// </summary>
        private bool Load(FileStream inStream, bool checkNormName)
        {
            // j, sum and numExtraPoints are counters shared by each branch and reused for
            // supports, edge points and openings. Each loop reassigns them before use, so stale
            // values from earlier loops do not leak.
            int zahl = 0, sum = 0, j = 0, numExtraPoints = 0,
                fileVersion = 0; //zahl = Anzahl der Notizen und Geschosse
            var version = string.Empty;

            // Uses the same Encoding.Unicode as Save so the length-prefixed strings decode to the
            // text that was written.
            var r = new BinaryReader(inStream, Encoding.Unicode);

            try
            {
                // Every layout starts with an int layout number followed by the norm name string.
                // That shared header is what allows it to be read before choosing a branch.
                fileVersion = r.ReadInt32();
                version = r.ReadString();

                // A layout number of 0 is treated as a corrupted file. When checkNormName is
                // false, the name is read but not compared.
                if (0 == fileVersion || (checkNormName && (version != _normName)))
                {
                    // Closing the reader closes inStream as well, so the stream cannot be read
                    // further after this returns false.
                    r?.Close();
                    XtraMessageBox.Show(Properties.Text_Common.ErrorMsg_Corrupted_Building_File,
                        Properties.Text_Common.ErrorMsgHeader_Corrupted_Building_File,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);

                    return false;
                }

                // Oldest accepted layout. It has no single-floor flag, no wind, walls with width,
                // masonry type and stone strength, no supports and no slab material.
                // _singleFloorPlan and the roof mode keep their current values.
                if (2 == fileVersion)
                {
                    // Each branch creates a new Customer before reading, replacing the object set
                    // up by the constructor or by an earlier load.
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    // A negative note count makes this array allocation throw. That ends in the
                    // catch block, which shows the exception message and returns false.
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    // The same local is reused for the floor count once the notes have been read.
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    // Floors are appended after whatever the list already holds, including the
                    // constructor's default floor when Load runs on a fresh instance.
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        // The stored wall count is kept as MaxWallName and also drives the loop. A
                        // count of 0 gives a floor without walls.
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            // Wall(index + 1) gives 1-based names by position in the file, so the
                            // first wall read is wall 1.
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            // Width, masonry type and stone strength are stored per wall only in
                            // layouts 2 to 4. From layout 5 on, the wall stores only its material
                            // type.
                            w.Width = r.ReadInt32();
                            w.MaterialType = r.ReadInt32();
                            w.MasonryType = r.ReadInt32();
                            w.StoneStrength = r.ReadInt32();
                            // calcLine has to run after the four coordinates are set, so the
                            // wall's derived line matches them.
                            w.calcLine();
                            // maxX and maxY grow with every wall end, support and edge point read
                            // here; opening points are not included. Example: wall ends at X 8 and
                            // 12 and an edge point at X 12.5 leave maxX at least 12.5.
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        // The slab fields follow the walls directly in this layout, because layout
                        // 2 has no support block.
                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            // Points are read as floats in X, Y order and added in file order.
                            // That order defines the sequence of the polygon's edges.
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            // Each opening is a count followed by that many float points. An
                            // opening with fewer than three points is accepted here; only the
                            // plausibility checks reject it.
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        // The floor is appended only after all of its parts were read. An
                        // exception partway through leaves the half-built floor out of the list.
                        floors.Add(temp);
                    }

                    // Success leaves the reader open; only the failure paths close it. The stream
                    // therefore stays positioned right after the base data.
                    return true;
                }

                // Same as layout 2, plus a support block after the walls in which each support
                // stores X, Y and an area instead of a material type.
                if (3 == fileVersion)
                {
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.Width = r.ReadInt32();
                            w.MaterialType = r.ReadInt32();
                            w.MasonryType = r.ReadInt32();
                            w.StoneStrength = r.ReadInt32();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        // j holds the support count here. Inside the loop k is the counter, so j
                        // is free to be reused for the edge points afterwards.
                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            // Support(k) numbers supports from 0, unlike walls and joists, which
                            // start at 1.
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            // The area is set on the support itself in layouts 3 and 4. Later
                            // layouts store a material type in its place.
                            s.Area = r.ReadDouble();
                            // Support positions widen the floor extents just like wall ends do.
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layout 4 is layout 3 with the single-floor flag stored first, before the
                // customer data.
                if (4 == fileVersion)
                {
                    // From this layout on, the flag comes from the file instead of keeping the
                    // constructor's true.
                    _singleFloorPlan = r.ReadBoolean();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.Width = r.ReadInt32();
                            w.MaterialType = r.ReadInt32();
                            w.MasonryType = r.ReadInt32();
                            w.StoneStrength = r.ReadInt32();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            s.Area = r.ReadDouble();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layout 5 drops the wall width, masonry type and stone strength and keeps only
                // the material type. Supports get a material type instead of an area, and the slab
                // gets a material type.
                if (5 == fileVersion)
                {
                    _singleFloorPlan = r.ReadBoolean();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            // From this layout on, only the material type follows the four wall
                            // coordinates.
                            w.MaterialType = r.ReadInt32();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            // The support's material type takes the slot that held the area in
                            // layouts 3 and 4. The value is now an int instead of a double.
                            s.MaterialType = r.ReadInt32();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        // The slab material type is new in this layout and comes after IsBraced,
                        // the position Save still uses.
                        temp.slab.MaterialType = r.ReadInt32();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layout 6 adds the floor's X and Y wind forces right after the height.
                if (6 == fileVersion)
                {
                    _singleFloorPlan = r.ReadBoolean();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        // The wind forces sit between the height and the wall count, the same
                        // place Save writes them.
                        temp.WindForceX = r.ReadDouble();
                        temp.WindForceY = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.MaterialType = r.ReadInt32();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            s.MaterialType = r.ReadInt32();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        temp.slab.MaterialType = r.ReadInt32();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layout 7 adds the roof load distribution mode after the single-floor flag, plus
                // two values per wall: a flag and the roof load distribution factor.
                if (7 == fileVersion)
                {
                    _singleFloorPlan = r.ReadBoolean();
                    // The int is cast straight to the enum, so values outside 0 to 2 are kept
                    // without complaint.
                    _roofLoadDistrMode = (RoofLoadDistributionMode)r.ReadInt32();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.WindForceX = r.ReadDouble();
                        temp.WindForceY = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.MaterialType = r.ReadInt32();
                            r.ReadBoolean(); //IsSupporting == false
                            // The factor follows the discarded flag. Reading the flag, even though
                            // it is not used, keeps the stream aligned for every later field.
                            w.RoofLoadDistrFactor = r.ReadDouble();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            s.MaterialType = r.ReadInt32();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        temp.slab.MaterialType = r.ReadInt32();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layouts 8 and 9 share one format: layout 7 plus the wind point of application in
                // X and Y per floor.
                if (8 == fileVersion || fileVersion == 9)
                {
                    _singleFloorPlan = r.ReadBoolean();
                    _roofLoadDistrMode = (RoofLoadDistributionMode)r.ReadInt32();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.WindForceX = r.ReadDouble();
                        temp.WindForceY = r.ReadDouble();
                        // The points of application follow the two forces, the same order Save
                        // uses.
                        temp.WindPointOfApplicationX = r.ReadDouble();
                        temp.WindPointOfApplicationY = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.MaterialType = r.ReadInt32();
                            r.ReadBoolean(); //IsSupporting == false
                            w.RoofLoadDistrFactor = r.ReadDouble();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            s.MaterialType = r.ReadInt32();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        temp.slab.MaterialType = r.ReadInt32();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layout 10 adds IsSupportingByUser after each wall's distribution factor.
                if (10 == fileVersion)
                {
                    _singleFloorPlan = r.ReadBoolean();
                    _roofLoadDistrMode = (RoofLoadDistributionMode)r.ReadInt32();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.WindForceX = r.ReadDouble();
                        temp.WindForceY = r.ReadDouble();
                        temp.WindPointOfApplicationX = r.ReadDouble();
                        temp.WindPointOfApplicationY = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.MaterialType = r.ReadInt32();
                            r.ReadBoolean(); //IsSupporting == false
                            w.RoofLoadDistrFactor = r.ReadDouble();
                            // This flag stays the last wall field until layout 14 appends the bend
                            // points after it.
                            w.IsSupportingByUser = r.ReadBoolean();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            s.MaterialType = r.ReadInt32();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        temp.slab.MaterialType = r.ReadInt32();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layout 11 adds the two wind torsion factors per floor. It is also the older
                // format that Save can still write.
                if (11 == fileVersion)
                {
                    _singleFloorPlan = r.ReadBoolean();
                    _roofLoadDistrMode = (RoofLoadDistributionMode)r.ReadInt32();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.WindForceX = r.ReadDouble();
                        temp.WindForceY = r.ReadDouble();
                        temp.WindPointOfApplicationX = r.ReadDouble();
                        temp.WindPointOfApplicationY = r.ReadDouble();
                        // The torsion factors follow the points of application, the order Save's
                        // layout 11 block writes them.
                        temp.WindTorsionFactorX = r.ReadDouble();
                        temp.WindTorsionFactorY = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.MaterialType = r.ReadInt32();
                            r.ReadBoolean(); //IsSupporting == false
                            w.RoofLoadDistrFactor = r.ReadDouble();
                            w.IsSupportingByUser = r.ReadBoolean();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            s.MaterialType = r.ReadInt32();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        temp.slab.MaterialType = r.ReadInt32();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layout 12 inserts a joist block between the walls and the supports. Otherwise it
                // matches layout 11.
                if (12 == fileVersion)
                {
                    _singleFloorPlan = r.ReadBoolean();
                    _roofLoadDistrMode = (RoofLoadDistributionMode)r.ReadInt32();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.WindForceX = r.ReadDouble();
                        temp.WindForceY = r.ReadDouble();
                        temp.WindPointOfApplicationX = r.ReadDouble();
                        temp.WindPointOfApplicationY = r.ReadDouble();
                        temp.WindTorsionFactorX = r.ReadDouble();
                        temp.WindTorsionFactorY = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.MaterialType = r.ReadInt32();
                            r.ReadBoolean(); //IsSupporting == false
                            w.RoofLoadDistrFactor = r.ReadDouble();
                            w.IsSupportingByUser = r.ReadBoolean();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        // The joist count becomes MaxJoistName, and joists are named 1 to that
                        // count by position.
                        temp.MaxJoistName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxJoistName; index++)
                        {
                            // Joist(index + 1) numbers joists from 1, the same scheme as for
                            // walls.
                            var joi = new Joist(index + 1);
                            joi.X1 = r.ReadDouble();
                            joi.X2 = r.ReadDouble();
                            joi.Y1 = r.ReadDouble();
                            joi.Y2 = r.ReadDouble();
                            joi.MaterialType = r.ReadInt32();
                            // IsScreed is the last joist field. calcLine then derives the joist
                            // line from the coordinates just read.
                            joi.IsScreed = r.ReadBoolean();
                            joi.calcLine();
                            // Joist ends widen the floor extents the same way wall ends do.
                            temp.maxX = Math.Max(temp.maxX, Math.Max(joi.X1, joi.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(joi.Y1, joi.Y2));
                            temp.joists.Add(joi);
                        }

                        // The support block moves behind the joists in this layout, so j receives
                        // the support count only after the joist loop.
                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            s.MaterialType = r.ReadInt32();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        temp.slab.MaterialType = r.ReadInt32();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layout 13 adds the negative-wind flag after the distribution mode, and six
                // negative wind values per floor after the positive ones.
                if (13 == fileVersion)
                {
                    _singleFloorPlan = r.ReadBoolean();
                    _roofLoadDistrMode = (RoofLoadDistributionMode)r.ReadInt32();
                    // The flag is read before the customer data, matching the place Save writes it
                    // in layout 14.
                    _useNegativeWindLoads = r.ReadBoolean();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.WindForceX = r.ReadDouble();
                        temp.WindForceY = r.ReadDouble();
                        temp.WindPointOfApplicationX = r.ReadDouble();
                        temp.WindPointOfApplicationY = r.ReadDouble();
                        temp.WindTorsionFactorX = r.ReadDouble();
                        temp.WindTorsionFactorY = r.ReadDouble();
                        // The negative values mirror the positive block in the same order: forces,
                        // then points of application, then torsion factors.
                        temp.WindForceXNeg = r.ReadDouble();
                        temp.WindForceYNeg = r.ReadDouble();
                        temp.WindPointOfApplicationXNeg = r.ReadDouble();
                        temp.WindPointOfApplicationYNeg = r.ReadDouble();
                        temp.WindTorsionFactorXNeg = r.ReadDouble();
                        temp.WindTorsionFactorYNeg = r.ReadDouble();
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.MaterialType = r.ReadInt32();
                            r.ReadBoolean(); //IsSupporting == false
                            w.RoofLoadDistrFactor = r.ReadDouble();
                            w.IsSupportingByUser = r.ReadBoolean();
                            w.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        temp.MaxJoistName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxJoistName; index++)
                        {
                            var joi = new Joist(index + 1);
                            joi.X1 = r.ReadDouble();
                            joi.X2 = r.ReadDouble();
                            joi.Y1 = r.ReadDouble();
                            joi.Y2 = r.ReadDouble();
                            joi.MaterialType = r.ReadInt32();
                            joi.IsScreed = r.ReadBoolean();
                            joi.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(joi.X1, joi.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(joi.Y1, joi.Y2));
                            temp.joists.Add(joi);
                        }

                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            s.MaterialType = r.ReadInt32();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        temp.slab.MaterialType = r.ReadInt32();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        floors.Add(temp);
                    }

                    return true;
                }

                // Layout 14 is the format Save writes for baseFileVersion: layout 13 plus a list
                // of bend points after each wall's IsSupportingByUser.
                if (14 == fileVersion)
                {
                    _singleFloorPlan = r.ReadBoolean();
                    _roofLoadDistrMode = (RoofLoadDistributionMode)r.ReadInt32();
                    // The negative-wind flag is read here, so WindGiven reflects the file as soon
                    // as the load returns.
                    _useNegativeWindLoads = r.ReadBoolean();
                    customer = new Customer();
                    customer.name = r.ReadString();
                    customer.street = r.ReadString();
                    customer.city = r.ReadString();
                    customer.jobnr = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der notes
                    customer.notes = new string[zahl];
                    for (var i = 0; i < zahl; i++) customer.notes[i] = r.ReadString();
                    zahl = r.ReadInt32(); //Anzahl der Geschosse
                    for (var i = 0; i < zahl; i++)
                    {
                        var temp = new Floor();
                        temp.Height = r.ReadDouble();
                        temp.WindForceX = r.ReadDouble();
                        temp.WindForceY = r.ReadDouble();
                        temp.WindPointOfApplicationX = r.ReadDouble();
                        temp.WindPointOfApplicationY = r.ReadDouble();
                        temp.WindTorsionFactorX = r.ReadDouble();
                        temp.WindTorsionFactorY = r.ReadDouble();
                        temp.WindForceXNeg = r.ReadDouble();
                        temp.WindForceYNeg = r.ReadDouble();
                        temp.WindPointOfApplicationXNeg = r.ReadDouble();
                        temp.WindPointOfApplicationYNeg = r.ReadDouble();
                        temp.WindTorsionFactorXNeg = r.ReadDouble();
                        temp.WindTorsionFactorYNeg = r.ReadDouble();
                        // The wall count read here drives the loop and is kept as MaxWallName, as
                        // in every earlier layout.
                        temp.MaxWallName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxWallName; index++)
                        {
                            var w = new Wall(index + 1);
                            w.X1 = r.ReadDouble();
                            w.X2 = r.ReadDouble();
                            w.Y1 = r.ReadDouble();
                            w.Y2 = r.ReadDouble();
                            w.MaterialType = r.ReadInt32();
                            r.ReadBoolean(); //IsSupporting == false
                            w.RoofLoadDistrFactor = r.ReadDouble();
                            w.IsSupportingByUser = r.ReadBoolean();
                            // The bend points are doubles in PointD, unlike the float slab points,
                            // and they are added before calcLine runs. A count of 0 leaves the
                            // list empty.
                            var numWallPoints = r.ReadInt32();
                            for (var l = 0; l < numWallPoints; l++)
                            {
                                var p = new PointD();
                                p.X = r.ReadDouble();
                                p.Y = r.ReadDouble();
                                w.extraPoints.Add(p);
                            }

                            w.calcLine();
                            // The extents use only the wall ends; bend points do not enlarge maxX
                            // or maxY.
                            temp.maxX = Math.Max(temp.maxX, Math.Max(w.X1, w.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(w.Y1, w.Y2));
                            temp.walls.Add(w);
                        }

                        // The joist block is unchanged from layouts 12 and 13.
                        temp.MaxJoistName = r.ReadInt32();
                        for (var index = 0; index < temp.MaxJoistName; index++)
                        {
                            var joi = new Joist(index + 1);
                            joi.X1 = r.ReadDouble();
                            joi.X2 = r.ReadDouble();
                            joi.Y1 = r.ReadDouble();
                            joi.Y2 = r.ReadDouble();
                            joi.MaterialType = r.ReadInt32();
                            joi.IsScreed = r.ReadBoolean();
                            joi.calcLine();
                            temp.maxX = Math.Max(temp.maxX, Math.Max(joi.X1, joi.X2));
                            temp.maxY = Math.Max(temp.maxY, Math.Max(joi.Y1, joi.Y2));
                            temp.joists.Add(joi);
                        }

                        j = r.ReadInt32();
                        for (var k = 0; k < j; k++)
                        {
                            var s = new Support(k);
                            s.X = r.ReadDouble();
                            s.Y = r.ReadDouble();
                            s.MaterialType = r.ReadInt32();
                            temp.maxX = Math.Max(temp.maxX, s.X);
                            temp.maxY = Math.Max(temp.maxY, s.Y);
                            temp.supports.Add(s);
                        }

                        // The slab block is identical in layouts 5 to 14, so only the earlier
                        // parts differ between these branches.
                        temp.slab.SelfWeight = r.ReadDouble();
                        temp.slab.LiveLoad = r.ReadDouble();
                        temp.slab.CombinationCoefficient = r.ReadDouble();
                        temp.slab.IsBraced = r.ReadBoolean();
                        temp.slab.MaterialType = r.ReadInt32();
                        sum = r.ReadInt32(); //Anzahl Kanten
                        for (j = 0; j < sum; j++)
                        {
                            var point = new PointF();
                            point.X = r.ReadSingle();
                            point.Y = r.ReadSingle();
                            temp.maxX = Math.Max(temp.maxX, point.X);
                            temp.maxY = Math.Max(temp.maxY, point.Y);
                            temp.slab.edgePolygon.Add(point);
                        }

                        numExtraPoints = r.ReadInt32(); //Anzahl Öffnung
                        for (j = 0; j < numExtraPoints; j++)
                        {
                            var polygon = new Polygon();
                            sum = r.ReadInt32();
                            for (var k = 0; k < sum; k++)
                            {
                                var point = new PointF();
                                point.X = r.ReadSingle();
                                point.Y = r.ReadSingle();
                                polygon.Add(point);
                            }

                            temp.slab.openings.Add(polygon);
                        }

                        // The floor joins the list once its slab openings are complete, as in
                        // every other branch.
                        floors.Add(temp);
                    }

                    return true;
                }

                // Reached for any layout number not handled above, such as 1 or a number above 14.
                // The file is then reported as unreadable rather than corrupted.
                r?.Close();
                XtraMessageBox.Show(Properties.Text_Common.ErrorMsg_Building_File_Not_Readable,
                    Properties.Text_Common.ErrorMsgHeader_Building_File_Not_Readable,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);

                return false;
            }
            catch (Exception exc)
            {
                // Any exception during reading, including a stream that ends early or a negative
                // note count, is shown with its own message under a generic error header and ends
                // in false.
                r?.Close();
                XtraMessageBox.Show(exc.Message,
                    Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Empty in the base class. The ref parameters let an override replace the mesh objects it
        /// receives.
        /// </summary>
        public virtual void Mesh(ref PrepareMesh pm, ref GenerateMesh gm)
        {
        }

        /// <summary>
        /// The base version gives null for both outputs.
        /// </summary>
        public virtual void Mesh2(out object pm, out object gm)
        {
            pm = null;
            gm = null;
        }

        /// <summary>
        /// Runs the full single-floor-plan check with isSE false, so the presence checks for the
        /// intermediate slab and roof materials are included.
        /// </summary>
        public virtual PlausibilityState SingleFPMode_isPlausible(ref string s)
        {
            var pState = SingleFPMode_isPlausible(ref s, false);
            return pState;
        }

        /// <summary>
        /// Lighter check of floors[0]. It tests material presence, joist length, support position,
        /// validity of the edge polygon and the slab and roof materials. It skips wall length, wall
        /// overlap, containment of walls and joists, and all opening tests. Messages are appended
        /// to s, and the first severe finding returns at once.
        /// </summary>
        public virtual PlausibilityState SimpleSingleFPMode_isPlausible(ref string s)
        {
            var status = PlausibilityState.CheckPassed;

            // A height at or below 10 only warns and the check goes on. For example 10 gives
            // MinorFlaw, while 10.1 passes.
            if (floors[0].Height <= 10)
            {
                s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Floor_Height, floors[0].Height);
                status = maxStatus(status, PlausibilityState.MinorFlaw);
            }

            // The element checks run only when the floor has walls. Without walls, the edge
            // polygon and material checks below still run.
            if (floors[0].walls.Count != 0)
            {
                foreach (Wall w in floors[0].walls)
                {
                    // A material type of -1 and a type whose Material object is null both count as
                    // a missing material.
                    if (-1 == w.MaterialType || null == w.Material)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Wallmaterial,
                                w.NameText);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }
                }

                // Joists are only visited when walls exist, because this loop sits inside the
                // walls branch.
                foreach (Joist j in floors[0].joists)
                {
                    // A joist of exactly zero length is rejected before its material is examined.
                    if (0 == j.Length)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Joist_zero_length,
                                j.NameText);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                    if (-1 == j.MaterialType || null == j.Material)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Joistmaterial,
                                j.NameText);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }
                }

                foreach (Support sp in floors[0].supports)
                {
                    if (-1 == sp.MaterialType || null == sp.Material)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Supportmaterial,
                                sp.NameText);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                    // Only the outside relation is reported. The support's coordinates are cast to
                    // float because the polygon works with PointF.
                    if (Polygon.Point2PolyRelation.outside ==
                        floors[0].slab.edgePolygon.whereIs(new PointF((float)sp.X, (float)sp.Y)))
                    {
                        s = s + string.Format(
                            Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Support_not_in_Edgepoly, sp.NameText);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }
                }
            }

            // Fewer than three points cannot enclose an area, so Area and isSimple below are only
            // reached with at least a triangle.
            if (floors[0].slab.edgePolygon.Count < 3)
            {
                s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Edgepoly_less_than_3_edges;
                status = maxStatus(status, PlausibilityState.SevereFlaw);
                return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
            }

            // An area of exactly 0 is rejected, for example when all points lie on one line. Tiny
            // nonzero areas pass.
            if (0 == floors[0].slab.edgePolygon.Area())
            {
                s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Edgepoly_Area_Zero;
                status = maxStatus(status, PlausibilityState.SevereFlaw);
                return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
            }

            // Runs last of the three outline tests, so the message for a non-simple outline
            // appears only when count and area were acceptable.
            if (!floors[0].slab.edgePolygon.isSimple())
            {
                s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Edgepoly_not_simple;
                status = maxStatus(status, PlausibilityState.SevereFlaw);
                return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
            }

            // With more than one floor, the slab of floors[0] is an intermediate slab and needs
            // its own material. With one floor it is the roof and is checked right after.
            if (floors.Count > 1)
            {
                if (-1 == floors[0].slab.MaterialType || null == floors[0].slab.Material)
                {
                    s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Slabmaterial_intermediate;
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }
            }

            // The last floor's slab is the roof. In a building with one floor this is floors[0]
            // itself.
            if (-1 == floors[floors.Count - 1].slab.MaterialType || null == floors[floors.Count - 1].slab.Material)
            {
                s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Roofmaterial;
                status = maxStatus(status, PlausibilityState.SevereFlaw);
                return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
            }

            return status;
        }

        /// <summary>
        /// Per-floor version of the simple check. A floor without walls gets only the height test,
        /// because every other test, edge polygon and slab material included, sits inside the walls
        /// branch. There are no cross-floor tests and no material property checks here.
        /// </summary>
        public virtual PlausibilityState SimpleMultiFPMode_isPlausible(ref string s)
        {
            var status = PlausibilityState.CheckPassed;
            foreach (Floor floor in floors)
            {
                // IndexOf gives the 0-based position, so i is the 1-based floor number shown in
                // messages. The lowest floor is 1.
                var i = floors.IndexOf(floor) + 1;

                // The height warning is issued for every floor, with or without walls, and the
                // loop continues after it.
                if (floor.Height <= 10)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Floor_Height, i,
                            floor.Height);
                    status = maxStatus(status, PlausibilityState.MinorFlaw);
                }

                if (floor.walls.Count != 0)
                {
                    foreach (Wall w in floor.walls)
                    {
                        if (-1 == w.MaterialType || null == w.Material)
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Wallmaterial,
                                    w.NameText, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }
                    }

                    foreach (Joist j in floor.joists)
                    {
                        if (0 == j.Length)
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Joist_zero_length,
                                    j.NameText, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }

                        if (-1 == j.MaterialType || null == j.Material)
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Joistmaterial,
                                    j.NameText, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }
                    }

                    foreach (Support sp in floor.supports)
                    {
                        if (-1 == sp.MaterialType || null == sp.Material)
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Supportmaterial,
                                    sp.NameText, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }

                        if (Polygon.Point2PolyRelation.outside ==
                            floor.slab.edgePolygon.whereIs(new PointF((float)sp.X, (float)sp.Y)))
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Support_not_in_Edgepoly, sp.NameText,
                                i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }
                    }

                    // These outline tests sit inside the walls branch, so a floor without walls is
                    // not checked for its outline.
                    if (floor.slab.edgePolygon.Count < 3)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Edgepoly_less_than_3_edges,
                                i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                    if (0 == floor.slab.edgePolygon.Area())
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Edgepoly_Area_Zero, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                    if (!floor.slab.edgePolygon.isSimple())
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Edgepoly_not_simple, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                    // Every floor with walls needs a slab material here, the top floor included.
                    // Unlike the single-plan variant, there is no separate roof material test.
                    if (-1 == floor.slab.MaterialType || null == floor.slab.Material)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Slabmaterial, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Full check of the single floor plan in floors[0]: walls, joists, supports, edge polygon
        /// and openings; then, unless isSE is set, the intermediate slab and roof materials;
        /// finally all material properties through checkAllMats. Findings are appended to s, and
        /// the first severe one returns. Height and missing walls only raise the state.
        /// </summary>
        public virtual PlausibilityState SingleFPMode_isPlausible(ref string s, bool isSE)
        {
            var status = PlausibilityState.CheckPassed;

            if (floors[0].Height <= 10)
            {
                s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Floor_Height, floors[0].Height);
                status = maxStatus(status, PlausibilityState.MinorFlaw);
            }

            // No walls gives NoCalc, the mildest state that does not pass, and skips only the wall
            // loop. Joists, supports, polygons and materials are still checked.
            if (floors[0].walls.Count == 0)
            {
                s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Walls;
                status = maxStatus(status, PlausibilityState.NoCalc);
            }
            else
            {
                foreach (Wall w in floors[0].walls)
                {
                    // A wall without a material stops the check before its geometry is looked at.
                    if (-1 == w.MaterialType || null == w.Material)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Wallmaterial,
                                w.NameText);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                    // Compares the length times 10 with the width. For example, length 2 and width
                    // 24 give 20 < 24 and reject the wall; length 3 gives 30 and passes.
                    if (w.Length * 10 < w.Width)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Shorter_than_width,
                                w.NameText);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                    // Each wall is compared with every other wall by Name, so the first
                    // overlapping pair found ends the check.
                    foreach (Wall w2 in floors[0].walls)
                        if (w.Name != w2.Name && w.overlaps(w2))
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Walls_overlap,
                                    w.NameText, w2.NameText);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                        }

                    // checkSupportOverlap yields either CheckPassed or SevereFlaw. The test right
                    // after turns SevereFlaw into an immediate return.
                    status = maxStatus(status, checkSupportOverlap(floors[0], w, ref s));
                    if (status == PlausibilityState.SevereFlaw)
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View

                    // A wall with bend points is checked segment by segment against the edge
                    // polygon; a straight wall is checked as a whole.
                    if (w.extraPoints.Count > 0)
                    {
                        var p0 = new PointD(w.X1, w.Y1);
                        var pe = new PointD(w.X2, w.Y2);

                        // i runs from -1 to Count-1, giving Count+1 segments: start to first bend,
                        // bend to bend, last bend to end. With two bend points that makes three
                        // segments.
                        for (var i = -1; i < w.extraPoints.Count; i++)
                        {
                            var startP = new PointD();
                            var endP = new PointD();
                            if (i == -1)
                            {
                                startP = p0;
                                endP = w.extraPoints[i + 1];
                            }
                            else if (i == w.extraPoints.Count - 1)
                            {
                                startP = w.extraPoints[i];
                                endP = pe;
                            }
                            else
                            {
                                startP = w.extraPoints[i];
                                endP = w.extraPoints[i + 1];
                            }

                            // A temporary Wall with the segment's ends and the wall's width,
                            // material, stone strength and name lets wallCheck test the segment
                            // like a real wall. It is never added to the floor.
                            var temp = new Wall(startP.X, startP.Y, endP.X, endP.Y, w.Width, w.MaterialType, w.StoneStrength, w.Name);
                            // wallCheck is called with true, true for containment. A false result
                            // means the segment leaves the edge polygon, and the message names the
                            // whole wall.
                            if (!floors[0].slab.edgePolygon.wallCheck(temp, true, true))
                            {
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Wallpart_not_in_Edgepoly,
                                    w.NameText);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status;
                            }
                        }
                    }
                    else if (!floors[0].slab.edgePolygon.wallCheck(w, true, true))
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Wall_not_in_Edgepoly,
                                w.NameText);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }
                }
            }

            // Joists are checked whether or not walls exist: zero length, material, containment
            // and overlap, in that order.
            foreach (Joist j in floors[0].joists)
            {
                if (0 == j.Length)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Joist_zero_length,
                            j.NameText);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }

                if (-1 == j.MaterialType || null == j.Material)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Joistmaterial,
                            j.NameText);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }

                // Joists get the same containment test against the edge polygon as straight walls.
                if (!floors[0].slab.edgePolygon.joistCheck(j, true, true))
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Joist_not_in_Edgepoly,
                            j.NameText);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }

                // Each joist is compared with every other joist by Name, and the first overlapping
                // pair ends the check.
                foreach (Joist j2 in floors[0].joists)
                    if (j.Name != j2.Name && j.overlaps(j2))
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Joists_overlap,
                                j2.NameText, j.NameText);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }
            }

            // Supports need a material and must not lie outside the edge polygon. Both failures
            // are severe.
            foreach (Support sp in floors[0].supports)
            {
                if (-1 == sp.MaterialType || null == sp.Material)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Supportmaterial,
                            sp.NameText);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }

                if (Polygon.Point2PolyRelation.outside ==
                    floors[0].slab.edgePolygon.whereIs(new PointF((float)sp.X, (float)sp.Y)))
                {
                    s = s + string.Format(
                        Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Support_not_in_Edgepoly, sp.NameText);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }
            }

            // The outline must have at least three points, a nonzero area and pass isSimple. Any
            // failure stops the check before the openings are examined.
            if (floors[0].slab.edgePolygon.Count < 3)
            {
                s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Edgepoly_less_than_3_edges;
                status = maxStatus(status, PlausibilityState.SevereFlaw);
                return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
            }

            if (0 == floors[0].slab.edgePolygon.Area())
            {
                s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Edgepoly_Area_Zero;
                status = maxStatus(status, PlausibilityState.SevereFlaw);
                return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
            }

            if (!floors[0].slab.edgePolygon.isSimple())
            {
                s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Edgepoly_not_simple;
                status = maxStatus(status, PlausibilityState.SevereFlaw);
                return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
            }

            // Openings are numbered from 1 in messages. Each must be a valid polygon that lies
            // inside the edge polygon.
            for (var i = 0; i < floors[0].slab.openings.Count; i++)
            {
                // An opening needs at least three points before its area and shape are tested, the
                // same order as for the outline.
                if (floors[0].slab.openings[i].Count < 3)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_nth_Opening_less_than_3_edges,
                        i + 1);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }

                if (0 == floors[0].slab.openings[i].Area())
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_nth_Opening_Area_Zero, i + 1);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }

                if (!floors[0].slab.openings[i].isSimple())
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_nth_Opening_not_simple,
                        i + 1);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }

                // Only an opening that passed its own count, area and shape tests is tested for
                // inclusion in the outline.
                if (!floors[0].slab.edgePolygon.includes(floors[0].slab.openings[i]))
                {
                    s = s + string.Format(
                        Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_nth_Opening_not_in_Edgepoly, i + 1);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }

                // j starts at i+1, so each pair of openings is tested once and no opening is
                // compared with itself. With three openings the pairs are (1,2), (1,3) and (2,3).
                for (var j = i + 1; j < floors[0].slab.openings.Count; j++)
                    if (floors[0].slab.openings[i].overlaps(floors[0].slab.openings[j]))
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Openings_overlap, i + 1,
                                j + 1);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                //Is there a wall in the Opening?
                foreach (Wall w in floors[0].walls)
                    if (!floors[0].slab.openings[i].wallCheck(w, false, true))
                    {
                        // Here wallCheck is called with false as its second argument, and a false
                        // result is reported as the wall lying in this opening.
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Wall_in_Opening,
                                w.NameText, i + 1);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                //Is there a Joist in the slap Opening?
                foreach (Joist j in floors[0].joists)
                    if (!floors[0].slab.openings[i].joistCheck(j, false, true))
                    {
                        // Joists use the same inverted call of joistCheck against each opening,
                        // and a false result is reported as the joist lying in it.
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Joist_in_Opening,
                                j.NameText, i + 1);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                //Is there a Support in the slap Opening?
                foreach (Support sup in floors[0].supports)
                    if (Polygon.Point2PolyRelation.inside ==
                        floors[0].slab.openings[i].whereIs(new PointF((float)sup.X, (float)sup.Y)))
                    {
                        // Only the inside relation is reported, the counterpart to the outline
                        // test, where only outside counted.
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Support_in_Opening,
                                sup.NameText, i + 1);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }
            }

            // isSE skips only the presence checks for the intermediate slab and roof materials.
            // checkAllMats below still runs either way.
            if (!isSE)
            {
                // An intermediate slab exists only with more than one floor. With one floor,
                // floors[0]'s slab is covered by the roof test below.
                if (floors.Count > 1)
                    if (-1 == floors[0].slab.MaterialType || null == floors[0].slab.Material)
                    {
                        s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Slabmaterial_intermediate;
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                    }

                if (-1 == floors[floors.Count - 1].slab.MaterialType || null == floors[floors.Count - 1].slab.Material)
                {
                    s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_No_Roofmaterial;
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status; // returning any state > NoCalc(=1) prevents further calculations in 3D-View
                }
            }

            // The material property checks run only if no geometric check returned early. Their
            // state is folded into the overall result.
            status = maxStatus(status, checkAllMats(ref s));

            return status;
        }

        /// <summary>
        /// Full check for separate floor plans. Each floor is tested much like the single plan;
        /// then every upper floor's walls and supports are tested against the slab below; finally
        /// the material properties are checked. Findings go into s with 1-based floor numbers, and
        /// the first severe one returns.
        /// </summary>
        public virtual PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            var status = PlausibilityState.CheckPassed;
            foreach (Floor floor in floors)
            {
                // i is the 1-based floor number used in every message of this loop.
                var i = floors.IndexOf(floor) + 1;

                if (floor.Height <= 10)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Floor_Height, i,
                            floor.Height);
                    status = maxStatus(status, PlausibilityState.MinorFlaw);
                }

                // Unlike the single-plan check, a floor without walls is a severe flaw here and
                // stops the check.
                if (floor.walls.Count == 0)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Walls, i);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status;
                }

                // Wall tests per floor: material, length against width, overlap, collision with
                // supports and containment in that floor's outline.
                foreach (Wall w in floor.walls)
                {
                    if (-1 == w.MaterialType || null == w.Material)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Wallmaterial,
                                w.NameText, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    // A wall shorter than a tenth of its width only adds a message here; the state
                    // is not raised. For example, length 2 and width 24 are reported but the check
                    // continues.
                    if (w.Length * 10 < w.Width)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Shorter_than_width,
                                w.NameText, i);
                    }

                    // Overlap is tested by Name within the same floor only; walls on different
                    // floors are never compared here.
                    foreach (Wall w2 in floor.walls)
                        if (w.Name != w2.Name && w.overlaps(w2))
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Walls_overlap,
                                    w.NameText, w2.NameText, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }

                    // Support collisions are checked with the same helper as the single plan, so
                    // its message has no floor number.
                    status = maxStatus(status, checkSupportOverlap(floor, w, ref s));
                    if (status == PlausibilityState.SevereFlaw)
                        return status;

                    if (w.extraPoints.Count > 0)
                    {
                        // The bend segments start and end at X1s, Y1s and X2s, Y2s, while the
                        // single-plan check uses X1, Y1 and X2, Y2.
                        var p0 = new PointD(w.X1s, w.Y1s);
                        var pe = new PointD(w.X2s, w.Y2s);

                        // As in the single-plan check, j from -1 to Count-1 produces Count+1
                        // segments, each tested as a temporary wall.
                        for (var j = -1; j < w.extraPoints.Count; j++)
                        {
                            var startP = new PointD();
                            var endP = new PointD();
                            if (j == -1)
                            {
                                startP = p0;
                                endP = w.extraPoints[j + 1];
                            }
                            else if (j == w.extraPoints.Count - 1)
                            {
                                startP = w.extraPoints[j];
                                endP = pe;
                            }
                            else
                            {
                                startP = w.extraPoints[j];
                                endP = w.extraPoints[j + 1];
                            }

                            var temp = new Wall(startP.X, startP.Y, endP.X, endP.Y, w.Width, w.MaterialType, w.StoneStrength, w.Name);
                            if (!floor.slab.edgePolygon.wallCheck(temp, true, true))
                            {
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Wallpart_not_in_Edgepoly,
                                    w.NameText, i);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status;
                            }
                        }
                    }
                    else if (!floor.slab.edgePolygon.wallCheck(w, true, true))
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Wall_not_in_Edgepoly,
                                w.NameText, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                }

                // Joist tests per floor: zero length, material, containment and overlap, each
                // severe and ending the check.
                foreach (Joist j in floor.joists)
                {
                    if (0 == j.Length)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Joist_zero_length,
                                j.NameText, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    if (-1 == j.MaterialType || null == j.Material)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Joistmaterial,
                                j.NameText, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    // A joist must lie inside its own floor's outline; the same true, true
                    // containment arguments are used as for walls.
                    if (!floor.slab.edgePolygon.joistCheck(j, true, true))
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Joist_not_in_Edgepoly,
                                j.NameText, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    foreach (Joist j2 in floor.joists)
                        if (j.Name != j2.Name && j.overlaps(j2))
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Joists_overlap,
                                    j2.NameText, j.NameText, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }
                }


                // Supports on each floor need a material and must not be outside that floor's
                // outline.
                foreach (Support sp in floor.supports)
                {
                    if (-1 == sp.MaterialType || null == sp.Material)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Supportmaterial,
                                sp.NameText, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    if (Polygon.Point2PolyRelation.outside ==
                        floor.slab.edgePolygon.whereIs(new PointF((float)sp.X, (float)sp.Y)))
                    {
                        s = s + string.Format(
                            Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Support_not_in_Edgepoly, sp.NameText, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                }

                // The outline of every floor must have at least three points, a nonzero area and
                // pass isSimple.
                if (floor.slab.edgePolygon.Count < 3)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Edgepoly_less_than_3_edges,
                            i);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status;
                }

                if (0 == floor.slab.edgePolygon.Area())
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Edgepoly_Area_Zero, i);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status;
                }

                if (!floor.slab.edgePolygon.isSimple())
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Edgepoly_not_simple, i);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status;
                }

                // Openings are numbered by IndexOf, starting at 1, and the messages name both the
                // opening and the floor number.
                foreach (Polygon opening in floor.slab.openings)
                {
                    var num = floor.slab.openings.IndexOf(opening) + 1;

                    if (opening.Count < 3)
                    {
                        s = s + string.Format(
                            Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_nth_Opening_less_than_3_edges, num, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    if (0 == opening.Area())
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_nth_Opening_Area_Zero,
                                num, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    if (!opening.isSimple())
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_nth_Opening_not_simple,
                                num, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    // An opening must be included in its own floor's outline before it is compared
                    // with the others.
                    if (!floor.slab.edgePolygon.includes(opening))
                    {
                        s = s + string.Format(
                            Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_nth_Opening_not_in_Edgepoly, num, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    foreach (Polygon opening2 in floor.slab.openings)
                    {
                        // num2 is the 1-based number of the compared opening and appears in the
                        // overlap message after num.
                        var num2 = floor.slab.openings.IndexOf(opening2) + 1;
                        if (opening.overlaps(opening2))
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Openings_overlap,
                                    num, num2, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }
                    }

                    foreach (Wall w in floor.walls)
                        if (!opening.wallCheck(w, false, true))
                        {
                            // In this message's arguments the floor number comes before the
                            // opening number, the reverse of the outline messages above.
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Wall_in_Opening,
                                    w.NameText, i, num);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }

                    foreach (Joist j in floor.joists)
                        if (!opening.joistCheck(j, false, true))
                        {
                            // Joists reaching into an opening are reported with the same argument
                            // order: joist, floor, opening.
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Joist_in_Opening,
                                    j.NameText, i, num);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }

                    foreach (Support sup in floor.supports)
                        if (Polygon.Point2PolyRelation.inside ==
                            opening.whereIs(new PointF((float)sup.X, (float)sup.Y)))
                        {
                            // A support inside an opening is reported with support, floor and
                            // opening, in that order.
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Support_in_Opening,
                                    sup.NameText, i, num);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }
                }

                // Every floor's slab needs a material, the top floor's included, before the
                // cross-floor pass starts.
                if (-1 == floor.slab.MaterialType || null == floor.slab.Material)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Slabmaterial, i);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status;
                }
            }

            for (var I = 1; I < floors.Count; I++)
            {
                var i = I + 1;
                foreach (Wall w in floors[I].walls)
                {
                    // Each upper wall must lie within the slab outline of the floor below, tested
                    // as a whole with the same true, true arguments.
                    if (!floors[I - 1].slab.edgePolygon.wallCheck(w, true, true))
                    {
                        s = s + string.Format(
                            Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Wall_not_in_DownFloor_Edgepoly, w.NameText,
                            i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    // j walks the lower floor's openings, and the message shows j+1 as the opening
                    // number.
                    for (var j = 0; j < floors[I - 1].slab.openings.Count; j++)
                        if (!floors[I - 1].slab.openings[j].wallCheck(w, false, true))
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics
                                    .PlausibilityMsg_MFP_Wall_in_DownFloor_Opening, w.NameText, i, j + 1);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }
                }

                // Upper supports must stand on the lower slab: not outside its outline and not
                // inside any of its openings.
                foreach (Support sp in floors[I].supports)
                {
                    if (Polygon.Point2PolyRelation.outside ==
                        floors[I - 1].slab.edgePolygon.whereIs(new PointF((float)sp.X, (float)sp.Y)))
                    {
                        s = s + string.Format(
                            Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Support_not_in_DownFloor_Edgepoly,
                            sp.NameText, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    for (var j = 0; j < floors[I - 1].slab.openings.Count; j++)
                        if (Polygon.Point2PolyRelation.inside ==
                            floors[I - 1].slab.openings[j].whereIs(new PointF((float)sp.X, (float)sp.Y)))
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics
                                    .PlausibilityMsg_MFP_Support_in_DownFloor_Opening, sp.NameText, i, j + 1);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;
                        }
                }
            }

            // Material properties are checked only after every floor passed all geometric tests.
            status = maxStatus(status, checkAllMats(ref s));

            return status;
        }

        public virtual PlausibilityState Simple3DPlausibilityCheck(ref string s)
        {
            var status = PlausibilityState.CheckPassed;

            // The single-plan branch covers only floors[0]; the multi-plan branch walks all floors
            // and then compares neighbouring floors.
            if (SingleFloorPlan)
            {
                if (floors[0].Height <= 10)
                {
                    s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Floor_Height,
                            floors[0].Height);
                    status = maxStatus(status, PlausibilityState.MinorFlaw);
                }
 
                // All single-plan geometry tests, the outline and openings included, run only when
                // walls exist. Otherwise only the height was checked.
                if (floors[0].walls.Count != 0)
                {
                    // There are no material presence tests in this method; walls are checked only
                    // for overlap, support collisions and containment.
                    foreach (Wall w in floors[0].walls)
                    {
                        foreach (Wall w2 in floors[0].walls)
                            if (w.Name != w2.Name && w.overlaps(w2))
                            {
                                s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Walls_overlap,
                                    w.NameText, w2.NameText);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status;// keine 3D Ansicht
                            }

                        // A collision found by checkSupportOverlap returns right away with
                        // SevereFlaw.
                        status = maxStatus(status, checkSupportOverlap(floors[0], w, ref s));
                        if (status == PlausibilityState.SevereFlaw)
                            return status;

                        // Bend segments are tested as temporary walls, the same way as in
                        // SingleFPMode_isPlausible.
                        if (w.extraPoints.Count > 0)
                        {
                            var p0 = new PointD(w.X1, w.Y1);
                            var pe = new PointD(w.X2, w.Y2);

                            for (var i = -1; i < w.extraPoints.Count; i++)
                            {
                                var startP = new PointD();
                                var endP = new PointD();
                                if (i == -1)
                                {
                                    startP = p0;
                                    endP = w.extraPoints[i + 1];
                                }
                                else if (i == w.extraPoints.Count - 1)
                                {
                                    startP = w.extraPoints[i];
                                    endP = pe;
                                }
                                else
                                {
                                    startP = w.extraPoints[i];
                                    endP = w.extraPoints[i + 1];
                                }

                                var temp = new Wall(startP.X, startP.Y, endP.X, endP.Y, w.Width, w.MaterialType, w.StoneStrength, w.Name);
                                if (!floors[0].slab.edgePolygon.wallCheck(temp, true, true))
                                {
                                    s = s + string.Format(
                                        Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Wallpart_not_in_Edgepoly,
                                        w.NameText);
                                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                                    return status;// keine 3D Ansicht
                                }
                            }
                        }
                        else if (!floors[0].slab.edgePolygon.wallCheck(w, true, true))
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Wall_not_in_Edgepoly,
                                w.NameText);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;// keine 3D Ansicht
                        }
                    }

                    // Supports only need to lie inside or on the outline here; their material is
                    // not tested.
                    foreach (Support sp in floors[0].supports)
                        if (Polygon.Point2PolyRelation.outside ==
                            floors[0].slab.edgePolygon.whereIs(new PointF((float)sp.X, (float)sp.Y)))
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Support_not_in_Edgepoly, sp.NameText);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;// keine 3D Ansicht
                        }

                    // The outline tests follow the element tests, each one severe and ending the
                    // check.
                    if (floors[0].slab.edgePolygon.Count < 3)
                    {
                        s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Edgepoly_less_than_3_edges;
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;//keine 3D Ansicht
                    }

                    if (0 == floors[0].slab.edgePolygon.Area())
                    {
                        s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Edgepoly_Area_Zero;
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;//keine 3D Ansicht
                    }

                    if (!floors[0].slab.edgePolygon.isSimple())
                    {
                        s = s + Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Edgepoly_not_simple;
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;//keine 3D Ansicht
                    }

                    //Hat der Deckenpolygon Öffnungen?
                    for (var i = 0; i < floors[0].slab.openings.Count; i++)
                    {
                        // The opening tests match SingleFPMode_isPlausible, except that joists
                        // inside openings are not checked here.
                        if (floors[0].slab.openings[i].Count < 3)
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_nth_Opening_less_than_3_edges, i + 1);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;//keine 3D Ansicht
                        }

                        if (0 == floors[0].slab.openings[i].Area())
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_nth_Opening_Area_Zero,
                                i + 1);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;//keine 3D Ansicht
                        }

                        if (!floors[0].slab.openings[i].isSimple())
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_nth_Opening_not_simple, i + 1);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;//keine 3D Ansicht
                        }

                        // An opening must be included in the outline before overlap and intrusion
                        // are tested.
                        if (!floors[0].slab.edgePolygon.includes(floors[0].slab.openings[i]))
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_nth_Opening_not_in_Edgepoly, i + 1);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status;//keine 3D Ansicht
                        }

                        //Überlagern sich zwei Deckenöffnungen?
                        for (var j = i + 1; j < floors[0].slab.openings.Count; j++)
                            if (floors[0].slab.openings[i].overlaps(floors[0].slab.openings[j]))
                            {
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Openings_overlap, i + 1, j + 1);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status;//keine 3D Ansicht
                            }

                        //Ist eine Wand in der Deckenöffnung?
                        foreach (Wall w in floors[0].walls)
                            if (!floors[0].slab.openings[i].wallCheck(w, false, true))
                            {
                                // A wall reaching into an opening prevents the 3D view, reported
                                // with wall and opening number.
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Wall_in_Opening, w.NameText, i + 1);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status;//keine 3D Ansicht
                            }

                        //Ist eine Stütze in der Deckenöffnung?
                        foreach (Support sup in floors[0].supports)
                            if (Polygon.Point2PolyRelation.inside ==
                                floors[0].slab.openings[i].whereIs(new PointF((float)sup.X, (float)sup.Y)))
                            {
                                // A support strictly inside an opening ends the single-plan branch
                                // with SevereFlaw.
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Support_in_Opening, sup.NameText,
                                    i + 1);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status; //keine 3D Ansicht
                            }
                    }
                }
            }
            else
            {
                // Multi-plan branch. Every floor is tested in turn, and any severe finding returns
                // at once.
                foreach (Floor floor in floors)
                {
                    var i = floors.IndexOf(floor) + 1;

                    if (floor.Height <= 10)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Floor_Height, i,
                                floor.Height);
                        status = maxStatus(status, PlausibilityState.MinorFlaw);
                    }

                    // A floor without walls stops the multi-plan check, unlike the single-plan
                    // branch, which simply skips its tests.
                    if (floor.walls.Count == 0)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_No_Walls, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; // keine 3D Ansicht
                    }

                    foreach (Wall w in floor.walls)
                    {
                        foreach (Wall w2 in floor.walls)
                            if (w.Name != w2.Name && w.overlaps(w2))
                            {
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Walls_overlap,
                                    w.NameText, w2.NameText, i);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status; // keine 3D Ansicht
                            }

                        // The wall–support collision is tested inline here with the multi-plan
                        // message, which includes the floor number.
                        foreach (Support sup in floor.supports)
                            if (w.collidesWithSupport(sup))
                            {
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Wall_collides_with_Support,
                                    sup.NameText, w.NameText, i);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status; // keine 3D Ansicht
                            }

                        // Walls with bend points skip the outline test in this branch; only
                        // straight walls are tested for containment.
                        if (w.extraPoints.Count <= 0 && !floor.slab.edgePolygon.wallCheck(w, true, true))
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Wall_not_in_Edgepoly,
                                w.NameText, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status; // keine 3D Ansicht
                        }
                    }

                    // A support outside its floor's outline is severe, reported with the floor
                    // number.
                    foreach (Support sp in floor.supports)
                        if (Polygon.Point2PolyRelation.outside ==
                            floor.slab.edgePolygon.whereIs(new PointF((float)sp.X, (float)sp.Y)))
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Support_not_in_Edgepoly, sp.NameText,
                                i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status; // keine 3D Ansicht
                        }

                    if (floor.slab.edgePolygon.Count < 3)
                    {
                        s = s + string.Format(
                            Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Edgepoly_less_than_3_edges, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; //keine 3D Ansicht
                    }

                    if (0 == floor.slab.edgePolygon.Area())
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Edgepoly_Area_Zero, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; //keine 3D Ansicht
                    }

                    if (!floor.slab.edgePolygon.isSimple())
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Edgepoly_not_simple, i);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status; //keine 3D Ansicht
                    }

                    //Hat der Deckenpolygon Öffnungen?
                    foreach (Polygon opening in floor.slab.openings)
                    {
                        // num is the 1-based opening number and is paired with the floor number i
                        // in each message.
                        var num = floor.slab.openings.IndexOf(opening) + 1;

                        if (opening.Count < 3)
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_nth_Opening_less_than_3_edges, num, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status; //keine 3D Ansicht
                        }

                        if (0 == opening.Area())
                        {
                            s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_nth_Opening_Area_Zero,
                                    num, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status; //keine 3D Ansicht
                        }

                        if (!opening.isSimple())
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_nth_Opening_not_simple, num, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status; //keine 3D Ansicht
                        }

                        if (!floor.slab.edgePolygon.includes(opening))
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_nth_Opening_not_in_Edgepoly, num, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status; //keine 3D Ansicht
                        }

                        // Each opening is compared through overlaps with the entries of the
                        // floor's opening list.
                        foreach (Polygon opening2 in floor.slab.openings)
                        {
                            //Überlagern sich zwei Deckenöffnungen?
                            var i2 = floor.slab.openings.IndexOf(opening2) + 1;
                            if (opening.overlaps(opening2))
                            {
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Openings_overlap, num, i2, i);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status; //keine 3D Ansicht
                            }
                        }

                        //Ist eine Wand in der Deckenöffnung?
                        foreach (Wall w in floor.walls)
                            if (!opening.wallCheck(w, false, true))
                            {
                                s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Wall_in_Opening,
                                    w.NameText, i, num);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status; //keine 3D Ansicht
                            }

                        //Ist eine Stütze in der Deckenöffnung?
                        foreach (Support sup in floor.supports)
                            if (Polygon.Point2PolyRelation.inside ==
                                opening.whereIs(new PointF((float)sup.X, (float)sup.Y)))
                            {
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Support_in_Opening, sup.NameText, i,
                                    num);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status; //keine 3D Ansicht
                            }
                    }
                }

                // Same cross-floor pass as in MultiFPMode_isPlausible: upper walls and supports
                // against the slab, outline and openings of the floor below.
                for (var I = 1; I < floors.Count; I++)
                {
                    var i = I + 1;
                    foreach (Wall w in floors[I].walls)
                    {
                        // An upper wall outside the lower slab's outline ends the check with the
                        // upper floor's number.
                        if (!floors[I - 1].slab.edgePolygon.wallCheck(w, true, true))
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Wall_not_in_DownFloor_Edgepoly,
                                w.NameText,
                                i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status; // keine 3D Ansicht
                        }

                        for (var j = 0; j < floors[I - 1].slab.openings.Count; j++)
                            if (!floors[I - 1].slab.openings[j].wallCheck(w, false, true))
                            {
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics
                                        .PlausibilityMsg_MFP_Wall_in_DownFloor_Opening, w.NameText, i, j + 1);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status; // keine 3D Ansicht
                            }
                    }

                    // Upper supports must lie within the lower outline and outside every lower
                    // opening.
                    foreach (Support sp in floors[I].supports)
                    {
                        if (Polygon.Point2PolyRelation.outside ==
                            floors[I - 1].slab.edgePolygon.whereIs(new PointF((float)sp.X, (float)sp.Y)))
                        {
                            s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Support_not_in_DownFloor_Edgepoly,
                                sp.NameText, i);
                            status = maxStatus(status, PlausibilityState.SevereFlaw);
                            return status; // keine 3D Ansicht
                        }

                        for (var j = 0; j < floors[I - 1].slab.openings.Count; j++)
                            if (Polygon.Point2PolyRelation.inside ==
                                floors[I - 1].slab.openings[j].whereIs(new PointF((float)sp.X, (float)sp.Y)))
                            {
                                s = s + string.Format(
                                    Properties.Text_MINEA_Basics
                                        .PlausibilityMsg_MFP_Support_in_DownFloor_Opening, sp.NameText, i, j + 1);
                                status = maxStatus(status, PlausibilityState.SevereFlaw);
                                return status; // keine 3D Ansicht
                            }
                    }
                }
            }

            // The material property checks run here too, so a broken material also blocks the 3D
            // view.
            status = maxStatus(status, checkAllMats(ref s));
            
            return status;
        }

        /// <summary>
        /// Reports the first support on floor f that collidesWithSupport finds for wall w and
        /// returns SevereFlaw; otherwise it returns CheckPassed. The message names the support and
        /// the wall but not the floor.
        /// </summary>
        protected virtual PlausibilityState checkSupportOverlap(Floor f, Wall w, ref string s)
        {
            var status = PlausibilityState.CheckPassed;

            // The first colliding support ends the loop, so at most one message is appended per
            // call.
            foreach (Support sup in f.supports)
                if (w.collidesWithSupport(sup))
                {
                    s = s + string.Format(
                        Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Wall_collides_with_Support,
                        sup.NameText, w.NameText);
                    status = maxStatus(status, PlausibilityState.SevereFlaw);
                    return status;// keine 3D Ansicht
                }

            return status;
        }

        /// <summary>
        /// Runs the material checks in a fixed order, walls, joists, supports, slabs and roof, and
        /// stops after the first that reports SevereFlaw or worse. Since every sub-check writes a
        /// message only together with SevereFlaw and returns right after, at most one material
        /// message is appended.
        /// </summary>
        protected virtual PlausibilityState checkAllMats(ref string s)
        {
            var status = PlausibilityState.CheckPassed;

            status = maxStatus(status, checkWallMats(ref s));
            if (status >= PlausibilityState.SevereFlaw)
                return status;
            status = maxStatus(status, checkJoistMats(ref s));
            if (status >= PlausibilityState.SevereFlaw)
                return status;
            status = maxStatus(status, checkSupportMats(ref s));
            if (status >= PlausibilityState.SevereFlaw)
                return status;
            status = maxStatus(status, checkSlabMats(ref s));
            if (status >= PlausibilityState.SevereFlaw)
                return status;
            // The roof check is last, so its result is folded in without a further early exit.
            status = maxStatus(status, checkRoofMat(ref s));

            return status;
        }

        /// <summary>
        /// For each type in Basics.usedMaterialTypes, finds the wall material with that Id and
        /// validates it in three steps. Every property of a fresh default of the same class must
        /// exist by name; numeric properties must be positive; the Querkontraktionszahl must lie
        /// strictly between 0 and 0.5. The first failing material appends a message and returns
        /// SevereFlaw. Used types without a matching material are skipped.
        /// </summary>
        protected virtual PlausibilityState checkWallMats(ref string s)
        {
            var status = PlausibilityState.CheckPassed;
            
            foreach (var i in Basics.usedMaterialTypes)
            {
                Material usedMTypex = null;
                // There is no break, so if several materials share the Id, the last one in the
                // list is the one checked.
                foreach (Material wmat in Basics.matLists.materials) 
                    if (i.materialType == wmat.Id) usedMTypex = wmat;

                if (usedMTypex != null)
                {
                    // Activator calls the constructor of the material's own class that takes one
                    // argument, passing 0, to get a default instance whose property set serves as
                    // the reference.
                    var newMat = (Material)Activator.CreateInstance(usedMTypex.GetType(), 0);
                    var missingPropList = new List<string>();

                    // Names found in the default but not in the used material are collected by
                    // Description, so the message lists readable labels rather than internal
                    // names.
                    foreach (MTypeProperty propBase in newMat.Properties)
                    {
                        var gefunden = false;
                        foreach (MTypeProperty propAct in usedMTypex.Properties)
                            if (propBase.Name == propAct.Name)
                            {
                                gefunden = true;
                                break;
                            }

                        if (!gefunden) missingPropList.Add(propBase.Description);
                    }

                    if (missingPropList.Count > 0)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_WallMat_MissingProp,
                                usedMTypex.Name, Li2Str(missingPropList));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    // Concrete and steel property names are gathered only for confined masonry
                    // with a MaterialCommonMasonryDIN_EN material. Those properties are then
                    // checked even when they are not Visible.
                    var steelAndReinfProps = new List<MTypeProperty>();
                    var steelAndReinfPropNames = new List<string>();
                    if (Global.norm.IsConfinedMasonry() && usedMTypex is MaterialCommonMasonryDIN_EN)
                    {
                        Concrete.AddConcreteProps(steelAndReinfProps);
                        SteelDIN_EN.AddProps(steelAndReinfProps);

                        foreach (var mtp in steelAndReinfProps) steelAndReinfPropNames.Add(mtp.Name);
                    }

                    // Properties named in this list may be zero. They are flagged only when
                    // negative or NaN, and only if visible.
                    var exceptions = new List<string>();
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Enddämpfung);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Rohdichte);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_d2_S);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_d2_Bl);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Ausbaulast);

                    var zeroValues = new List<string>();
                    // The wall width is tested directly on the MaterialWall, independent of the
                    // property list, and listed under a fixed literal label.
                    if (((MaterialWall)usedMTypex).Width <= 0) zeroValues.Add("Wanddicke");

                    // Rule per property. Outside the exception list, a double that is visible (or
                    // on the confined-masonry list) must be above 0 and not NaN, and an int must
                    // be above 0. Inside the list, a visible value must only be at least 0.
                    // Example: a visible double of 0 fails in the first case and passes in the
                    // second.
                    foreach (MTypeProperty prop in usedMTypex.Properties)
                        if (!exceptions.Contains(prop.Name))
                        {
                            if (prop.Visible || steelAndReinfPropNames.Contains(prop.Name))
                            {
                                if (prop.ValueTypeName == "double")
                                {
                                    var v = Convert.ToDouble(prop.Value);
                                    // NaN needs its own test because every comparison with NaN is
                                    // false, so v <= 0 alone would let it through.
                                    if (v <= 0 || double.IsNaN(v)) zeroValues.Add(prop.Description + " " + prop.ShortName);
                                }

                                if (prop.ValueTypeName == "int")
                                    if (Convert.ToInt32(prop.Value) <= 0)
                                        zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }
                        }
                        else if (prop.Visible)
                        {
                            // Exception-list properties are tested only when visible; the
                            // confined-masonry extras do not apply to them.
                            if (prop.ValueTypeName == "double")
                            {
                                var v = Convert.ToDouble(prop.Value);
                                if (v < 0 || double.IsNaN(v)) zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }

                            if (prop.ValueTypeName == "int")
                                if (Convert.ToInt32(prop.Value) < 0)
                                    zeroValues.Add(prop.Description + " " + prop.ShortName);
                        }

                    // All offending properties are collected first, so one message names every bad
                    // value of this material.
                    if (zeroValues.Count > 0)
                    {
                        s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_WallMat_ZeroValues, usedMTypex.Name,
                                Li2Str(zeroValues));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                    // The Querkontraktionszahl is read through the material's indexer by name and
                    // must lie in the open interval from 0 to 0.5: 0.2 passes, while 0 and 0.5
                    // fail.
                    if (Convert.ToDouble(usedMTypex[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) <= 0 || Convert.ToDouble(usedMTypex[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) >= 0.5)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_Querkontraktionszahl, usedMTypex.Name);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// The same three-step validation for the types in Basics.usedJoistMaterialTypes, looked up
        /// in the joist material list.
        /// </summary>
        protected virtual PlausibilityState checkJoistMats(ref string s)
        {
            var status = PlausibilityState.CheckPassed;

            foreach (var i in Basics.usedJoistMaterialTypes)
            {
                Material usedMTypex = null;
                // As with walls, the last material with a matching Id wins, because the loop does
                // not break.
                foreach (Material jmat in Basics.matLists.materialsJoist)
                    if (i.materialType == jmat.Id) usedMTypex = jmat;

                if (usedMTypex != null)
                {
                    // A default instance of the joist material's own class provides the reference
                    // set of property names.
                    var newMat = (Material)Activator.CreateInstance(usedMTypex.GetType(), 0);

                    var missingPropList = new List<string>();
                    foreach (MTypeProperty propBase in newMat.Properties)
                    {
                        var gefunden = false;
                        foreach (MTypeProperty propAct in usedMTypex.Properties)
                            if (propBase.Name == propAct.Name)
                            {
                                gefunden = true;
                                break;
                            }

                        if (!gefunden) missingPropList.Add(propBase.Description);
                    }

                    if (missingPropList.Count > 0)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_JoistMat_MissingProp,
                                usedMTypex.Name, Li2Str(missingPropList));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                    
                    // The exception list is empty, so every visible numeric property must be
                    // strictly positive, and there is no separate width or thickness test.
                    var exceptions = new List<string>();

                    var zeroValues = new List<string>();
                    foreach (MTypeProperty prop in usedMTypex.Properties)
                        if (!exceptions.Contains(prop.Name))
                        {
                            if (prop.Visible)
                            {
                                if (prop.ValueTypeName == "double")
                                {
                                    var v = Convert.ToDouble(prop.Value);
                                    if (v <= 0 || double.IsNaN(v)) zeroValues.Add(prop.Description + " " + prop.ShortName);
                                }

                                if (prop.ValueTypeName == "int")
                                    if (Convert.ToInt32(prop.Value) <= 0)
                                        zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }
                        }
                        else if (prop.Visible)
                        {
                            if (prop.ValueTypeName == "double")
                            {
                                var v = Convert.ToDouble(prop.Value);
                                if (v < 0 || double.IsNaN(v)) zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }

                            if (prop.ValueTypeName == "int")
                                if (Convert.ToInt32(prop.Value) < 0)
                                    zeroValues.Add(prop.Description + " " + prop.ShortName);
                        }

                    if (zeroValues.Count > 0)
                    {
                        s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_JoistMat_ZeroValues, usedMTypex.Name,
                                Li2Str(zeroValues));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                    // Joist materials must also have a Querkontraktionszahl strictly between 0 and
                    // 0.5.
                    if (Convert.ToDouble(usedMTypex[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) <= 0 || Convert.ToDouble(usedMTypex[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) >= 0.5)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_Querkontraktionszahl, usedMTypex.Name);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                }
            }

            return status;
        }

        protected virtual PlausibilityState checkSupportMats(ref string s)
        {
            var status = PlausibilityState.CheckPassed;

            // Walks all support materials instead of a usage list and validates only those that
            // some support on some floor uses.
            foreach (var mat in Basics.matLists.materialsSupport)
            {
                var usedSM = false;
                foreach (Floor f in floors)
                    foreach (Support sp in f.supports)
                        if (sp.MaterialType == mat.Id)
                        {
                            usedSM = true;
                            // break leaves only the support loop of the current floor. Later
                            // floors are still scanned, which does not change a result that is
                            // already true.
                            break;
                        }

                if (usedSM)
                {
                    // Unused support materials are never instantiated, so a broken but unused
                    // entry causes no message.
                    var newMat = (Material)Activator.CreateInstance(mat.GetType(), 0);

                    var missingPropList = new List<string>();
                    foreach (MTypeProperty propBase in newMat.Properties)
                    {
                        var gefunden = false;
                        foreach (MTypeProperty propAct in mat.Properties)
                            if (propBase.Name == propAct.Name)
                            {
                                gefunden = true;
                                break;
                            }

                        if (!gefunden) missingPropList.Add(propBase.Description);
                    }

                    if (missingPropList.Count > 0)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SupportMat_MissingProp,
                                mat.Name, Li2Str(missingPropList));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                    
                    // These five properties may be zero for supports and are flagged only when
                    // negative or NaN.
                    var exceptions = new List<string>();
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Rohdichte);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge);
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit);

                    var zeroValues = new List<string>();
                    // This tests the area for exactly 0 and lists it under a fixed literal label
                    // before the property scan.
                    if (((MaterialSupport)mat).Area == 0) zeroValues.Add("Fläche");

                    foreach (MTypeProperty prop in mat.Properties)
                        if (!exceptions.Contains(prop.Name))
                        {
                            if (prop.Visible)
                            {
                                if (prop.ValueTypeName == "double")
                                {
                                    var v = Convert.ToDouble(prop.Value);
                                    if (v <= 0 || double.IsNaN(v)) zeroValues.Add(prop.Description + " " + prop.ShortName);
                                }

                                if (prop.ValueTypeName == "int")
                                    if (Convert.ToInt32(prop.Value) <= 0)
                                        zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }
                        }
                        else if (prop.Visible)
                        {
                            if (prop.ValueTypeName == "double")
                            {
                                var v = Convert.ToDouble(prop.Value);
                                if (v < 0 || double.IsNaN(v)) zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }

                            if (prop.ValueTypeName == "int")
                                if (Convert.ToInt32(prop.Value) < 0)
                                    zeroValues.Add(prop.Description + " " + prop.ShortName);
                        }

                    if (zeroValues.Count > 0)
                    {
                        s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_SupportMat_ZeroValues, mat.Name,
                                Li2Str(zeroValues));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                    // The same Querkontraktionszahl range applies to support materials.
                    if (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) <= 0 || Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) >= 0.5)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_Querkontraktionszahl, mat.Name);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Validates the slab materials used by any floor except the top one, whose slab counts as
        /// the roof and is handled by checkRoofMat. With a single floor the search finds nothing,
        /// so no slab material is checked here.
        /// </summary>
        protected virtual PlausibilityState checkSlabMats(ref string s)
        {
            var status = PlausibilityState.CheckPassed;

            foreach (var mat in Basics.matLists.materialsSlab)
            {
                var usedSM = false;
                // The bound Count - 1 excludes the top floor. With 3 floors, indices 0 and 1 are
                // scanned.
                for (var i = 0; i < floors.Count - 1; i++)
                    if (floors[i].slab.MaterialType == mat.Id)
                    {
                        usedSM = true;
                        break;
                    }

                if (usedSM)
                {
                    // Only materials found in use reach this point, so each used slab material is
                    // validated once, however many floors share it.
                    var newMat = (Material)Activator.CreateInstance(mat.GetType(), 0);

                    var missingPropList = new List<string>();
                    foreach (MTypeProperty propBase in newMat.Properties)
                    {
                        var gefunden = false;
                        foreach (MTypeProperty propAct in mat.Properties)
                            if (propBase.Name == propAct.Name)
                            {
                                gefunden = true;
                                break;
                            }

                        if (!gefunden) missingPropList.Add(propBase.Description);
                    }

                    if (missingPropList.Count > 0)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_SlabMat_MissingProp, mat.Name,
                                Li2Str(missingPropList));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    // Only one property may be zero for slabs; every other visible numeric
                    // property must be positive.
                    var exceptions = new List<string>();
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Rohdichte);

                    var zeroValues = new List<string>();
                    // A thickness at or below 0 is listed under a fixed literal label before the
                    // property scan.
                    if (((MaterialSlab)mat).Thickness <= 0) zeroValues.Add("Dicke");

                    foreach (MTypeProperty prop in mat.Properties)
                        if (!exceptions.Contains(prop.Name))
                        {
                            if (prop.Visible)
                            {
                                if (prop.ValueTypeName == "double")
                                {
                                    var v = Convert.ToDouble(prop.Value);
                                    if (v <= 0 || double.IsNaN(v)) zeroValues.Add(prop.Description + " " + prop.ShortName);
                                }

                                if (prop.ValueTypeName == "int")
                                    if (Convert.ToInt32(prop.Value) <= 0)
                                        zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }
                        }
                        else if (prop.Visible)
                        {
                            if (prop.ValueTypeName == "double")
                            {
                                var v = Convert.ToDouble(prop.Value);
                                if (v < 0 || double.IsNaN(v)) zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }

                            if (prop.ValueTypeName == "int")
                                if (Convert.ToInt32(prop.Value) < 0)
                                    zeroValues.Add(prop.Description + " " + prop.ShortName);
                        }

                    if (zeroValues.Count > 0)
                    {
                        s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_SlabMat_ZeroValues, mat.Name,
                                Li2Str(zeroValues));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                    // Slab materials share the same open range from 0 to 0.5 for the
                    // Querkontraktionszahl.
                    if (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) <= 0 || Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) >= 0.5)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_Querkontraktionszahl, mat.Name);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Validates the roof list entries whose Id matches the top floor's slab material type. The
        /// thickness must be above 0, and the usual property rules apply.
        /// </summary>
        protected virtual PlausibilityState checkRoofMat(ref string s)
        {
            var status = PlausibilityState.CheckPassed;

            foreach (var mat in Basics.matLists.materialsRoof)
            {
                var usedSM = false;
                // Only the top floor's slab counts as the roof; with one floor that is floors[0].
                if (floors[floors.Count - 1].slab.MaterialType == mat.Id) usedSM = true;

                if (usedSM)
                {
                    // The reference instance comes from the roof material's own class, like in the
                    // other checks.
                    var newMat = (Material)Activator.CreateInstance(mat.GetType(), 0);

                    var missingPropList = new List<string>();
                    foreach (MTypeProperty propBase in newMat.Properties)
                    {
                        var gefunden = false;
                        foreach (MTypeProperty propAct in mat.Properties)
                            if (propBase.Name == propAct.Name)
                            {
                                gefunden = true;
                                break;
                            }

                        if (!gefunden) missingPropList.Add(propBase.Description);
                    }

                    if (missingPropList.Count > 0)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_RoofMat_MissingProp, mat.Name,
                                Li2Str(missingPropList));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }

                    // As for slabs, only one property may be zero for roofs.
                    var exceptions = new List<string>();
                    exceptions.Add(Properties.Text_NoTranslation.MaterialProperty_Rohdichte);

                    var zeroValues = new List<string>();
                    // A thickness at or below 0 is listed under a fixed literal label before the
                    // property scan.
                    if (((MaterialSlab_roof)mat).Thickness <= 0) zeroValues.Add("Dicke");

                    foreach (MTypeProperty prop in mat.Properties)
                        if (!exceptions.Contains(prop.Name))
                        {
                            if (prop.Visible)
                            {
                                if (prop.ValueTypeName == "double")
                                {
                                    var v = Convert.ToDouble(prop.Value);
                                    if (v <= 0 || double.IsNaN(v))
                                        zeroValues.Add(prop.Description + " " + prop.ShortName);
                                }

                                if (prop.ValueTypeName == "int")
                                    if (Convert.ToInt32(prop.Value) <= 0)
                                        zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }
                        }
                        else if (prop.Visible)
                        {
                            if (prop.ValueTypeName == "double")
                            {
                                var v = Convert.ToDouble(prop.Value);
                                if (v < 0 || double.IsNaN(v)) zeroValues.Add(prop.Description + " " + prop.ShortName);
                            }

                            if (prop.ValueTypeName == "int")
                                if (Convert.ToInt32(prop.Value) < 0)
                                    zeroValues.Add(prop.Description + " " + prop.ShortName);
                        }

                    // Roof materials use their own message resource for the collected zero values,
                    // unlike the other material checks.
                    if (zeroValues.Count > 0)
                    {
                        s = s + string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_Roof_Mateigenschaften_unvollstaendig,
                                mat.Name,
                                Li2Str(zeroValues));
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                    // The roof material also needs a Querkontraktionszahl strictly between 0 and
                    // 0.5; failing this is the last severe case here.
                    if (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) <= 0 || Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) >= 0.5)
                    {
                        s = s + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_Querkontraktionszahl, mat.Name);
                        status = maxStatus(status, PlausibilityState.SevereFlaw);
                        return status;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Joins the entries in parentheses, separated by a comma and a space. ["a", "b"] builds
        /// "(a, b, ", cuts the last two characters and closes to "(a, b)".
        /// </summary>
        protected string Li2Str(List<string> list)
        {
            // An empty list returns an empty string, so Substring never runs on the bare "(" with
            // nothing to cut.
            if (list.Count == 0) return "";

            var s = "(";
            foreach (var n in list) s = s + n + ", ";
            s = s.Substring(0, s.Length - 2);
            s += ")";

            return s;
        }

        /// <summary>
        /// Produces hints for meshing, not errors. For each floor it examines (only floors[0] in
        /// single-plan mode), it collects messages about distinct points closer than maxDist and
        /// about segments meeting at angles between 0 and 5 degrees. Points that coincide exactly,
        /// at distance 0, are not reported. If any hints exist, they are appended to s and
        /// MinorFlaw is returned; otherwise CheckPassed.
        /// </summary>
        protected PlausibilityState checkPointDistance(ref string s)
        {
            // In multi-plan mode every floor is examined; single-plan mode limits the loop to
            // floors[0].
            var i_max = floors.Count;
            if (SingleFloorPlan)
                i_max = 1;

            var minorMsg = "";
            var res = "";
            // This PrepareMesh instance is used only for its point distance helper. It is created
            // once and reused for all floors.
            var pm = new PrepareMesh(this, null);

            for (var i = 0; i < i_max; i++)
            {
                // minorMsg is reset per floor, so each floor's header is followed only by its own
                // hints.
                minorMsg = "";
                // WallPair entries record pairs already reported. Checking both orders keeps a
                // pair from being reported twice, once from each side.
                var checkPassed1 = new List<WallPair>();
                foreach (Wall w1 in floors[i].walls)
                    foreach (Wall w2 in floors[i].walls)
                    {
                        var w1i = floors[i].walls.IndexOf(w1);
                        var w2i = floors[i].walls.IndexOf(w2);
                        // Pairs of a wall with itself are excluded before any distance is
                        // computed.
                        if (w1 != w2)
                        {
                            // Any of the four end-to-end combinations counts. With maxDist 5, ends
                            // 3 apart trigger a hint; ends at the same point or exactly 5 apart do
                            // not.
                            if (pm.distance(new PointF((float)w1.X1, (float)w1.Y1), new PointF((float)w2.X1, (float)w2.Y1)) < maxDist && pm.distance(new PointF((float)w1.X1, (float)w1.Y1), new PointF((float)w2.X1, (float)w2.Y1)) > 0 ||
                                pm.distance(new PointF((float)w1.X1, (float)w1.Y1), new PointF((float)w2.X2, (float)w2.Y2)) < maxDist && pm.distance(new PointF((float)w1.X1, (float)w1.Y1), new PointF((float)w2.X2, (float)w2.Y2)) > 0 ||
                                pm.distance(new PointF((float)w1.X2, (float)w1.Y2), new PointF((float)w2.X1, (float)w2.Y1)) < maxDist && pm.distance(new PointF((float)w1.X2, (float)w1.Y2), new PointF((float)w2.X1, (float)w2.Y1)) > 0 ||
                                pm.distance(new PointF((float)w1.X2, (float)w1.Y2), new PointF((float)w2.X2, (float)w2.Y2)) < maxDist && pm.distance(new PointF((float)w1.X2, (float)w1.Y2), new PointF((float)w2.X2, (float)w2.Y2)) > 0)
                            {
                                var wp1 = new WallPair(w1i, w2i);
                                var wp2 = new WallPair(w2i, w1i);

                                if (!checkPassed1.Contains(wp1) && !checkPassed1.Contains(wp2))
                                {
                                    minorMsg += string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wandabstand, w1.NameText, w2.NameText, maxDist);
                                    checkPassed1.Add(wp1);
                                }
                            }
                        }
                    }

                // checkPassed2 holds wall indices. A wall gets at most one outline-distance hint,
                // whether a vertex in this loop or an edge in the next one triggers it, because
                // both loops share this list.
                var checkPassed2 = new List<int>();
                foreach (Wall w in floors[i].walls)
                {
                    var wi = floors[i].walls.IndexOf(w);
                    foreach (PointF point in floors[i].slab.edgePolygon)
                    {
                        // Both wall ends are measured against each outline vertex, and either one
                        // being close is enough.
                        var d1 = pm.distance(new PointF((float)w.X1, (float)w.Y1), point);
                        var d2 = pm.distance(new PointF((float)w.X2, (float)w.Y2), point);

                        if ((d1 < maxDist && d1 > 0 || d2 < maxDist && d2 > 0) && !checkPassed2.Contains(wi))
                        {
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygonabstand,
                                w.NameText, maxDist);
                            checkPassed2.Add(wi);
                        }
                    }
                }

                foreach (Wall w in floors[i].walls)
                {
                    var wi = floors[i].walls.IndexOf(w);
                    // nn wraps to 0 for the last point, so the closing edge from the last point
                    // back to the first is included.
                    for (var n = 0; n < floors[i].slab.edgePolygon.Count; n++)
                    {
                        var nn = n + 1;
                        if (n == floors[i].slab.edgePolygon.Count - 1)
                            nn = 0;
                        var cl = false;
                        double helpD = 0;
                        var d1 = 0f;
                        PointF cp;
                        cp = new PointF();

                        // The segment distance sets cl only when the perpendicular foot lies on
                        // the edge. The test requires cl, so ends beyond an edge's span are left
                        // to the vertex test above.
                        d1 = distance(floors[i].slab.edgePolygon[n], floors[i].slab.edgePolygon[nn],
                            new PointF((float)w.X1, (float)w.Y1), ref cl, ref cp, ref helpD);

                        if (d1 < maxDist && d1 > 0 && cl && !checkPassed2.Contains(wi))
                        {
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygonabstand,
                                w.NameText, maxDist);
                            checkPassed2.Add(wi);
                        }

                        d1 = distance(floors[i].slab.edgePolygon[n], floors[i].slab.edgePolygon[nn],
                            new PointF((float)w.X2, (float)w.Y2), ref cl, ref cp, ref helpD);

                        if (d1 < maxDist && d1 > 0 && cl && !checkPassed2.Contains(wi))
                        {
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygonabstand,
                                w.NameText, maxDist);
                            checkPassed2.Add(wi);
                        }
                    }
                }

                // A fresh list, so a wall hinted for the outline can still get an opening hint.
                // Within openings, each wall is hinted once in total, for the first opening that
                // triggers.
                checkPassed2 = new List<int>();
                foreach (Wall w in floors[i].walls)
                {
                    var wi = floors[i].walls.IndexOf(w);
                    foreach (Polygon op in floors[i].slab.openings)
                    {
                        var opi = floors[i].slab.openings.IndexOf(op);
                        foreach (PointF point in op)
                        {
                            var d1 = pm.distance(new PointF((float)w.X1, (float)w.Y1), point);
                            var d2 = pm.distance(new PointF((float)w.X2, (float)w.Y2), point);

                            if ((d1 < maxDist && d1 > 0 || d2 < maxDist && d2 > 0) && !checkPassed2.Contains(wi))
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygonabstand,
                                    w.NameText, opi + 1, maxDist);
                                checkPassed2.Add(wi);
                            }
                        }
                    }
                }

                foreach (Wall w in floors[i].walls)
                {
                    var wi = floors[i].walls.IndexOf(w);
                    foreach (Polygon op in floors[i].slab.openings)
                    {
                        var opi = floors[i].slab.openings.IndexOf(op);
                        for (var n = 0; n < op.Count; n++)
                        {
                            var nn = n + 1;
                            if (n == op.Count - 1)
                                nn = 0;
                            var cl = false;
                            double helpD = 0;
                            var d1 = 0f;
                            PointF cp;
                            cp = new PointF();

                            // The same segment distance as for the outline, here against each
                            // opening edge, including the closing edge through nn.
                            d1 = distance(op[n], op[nn], new PointF((float)w.X1, (float)w.Y1), ref cl, ref cp,
                                ref helpD);

                            if (d1 < maxDist && d1 > 0 && cl && !checkPassed2.Contains(wi))
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygonabstand,
                                    w.NameText, opi + 1, maxDist);
                                checkPassed2.Add(wi);
                            }

                            d1 = distance(op[n], op[nn], new PointF((float)w.X2, (float)w.Y2), ref cl, ref cp,
                                ref helpD);

                            if (d1 < maxDist && d1 > 0 && cl && !checkPassed2.Contains(wi))
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygonabstand,
                                    w.NameText, opi + 1, maxDist);
                                checkPassed2.Add(wi);
                            }
                        }
                    }
                }

                // No bookkeeping for wall–joist pairs: each pair is visited once, so it yields at
                // most one hint.
                foreach (Wall w in floors[i].walls)
                    foreach (Joist j in floors[i].joists)
                    {
                        if (pm.distance(new PointF((float)w.X1, (float)w.Y1),
                                    new PointF((float)j.X1, (float)j.Y1)) < maxDist &&
                                pm.distance(new PointF((float)w.X1, (float)w.Y1),
                                    new PointF((float)j.X1, (float)j.Y1)) > 0 ||
                            pm.distance(new PointF((float)w.X1, (float)w.Y1),
                                    new PointF((float)j.X2, (float)j.Y2)) < maxDist &&
                                pm.distance(new PointF((float)w.X1, (float)w.Y1),
                                    new PointF((float)j.X2, (float)j.Y2)) > 0 ||
                            pm.distance(new PointF((float)w.X2, (float)w.Y2),
                                    new PointF((float)j.X1, (float)j.Y1)) < maxDist &&
                                pm.distance(new PointF((float)w.X2, (float)w.Y2),
                                    new PointF((float)j.X1, (float)j.Y1)) > 0 ||
                            pm.distance(new PointF((float)w.X2, (float)w.Y2),
                                    new PointF((float)j.X2, (float)j.Y2)) < maxDist &&
                            pm.distance(new PointF((float)w.X2, (float)w.Y2), new PointF((float)j.X2, (float)j.Y2)) >
                            0)
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Unterzugabstand,
                                w.NameText, j.NameText, maxDist);
                    }

                // Each wall–support pair is also visited once. A support near either wall end
                // gives one hint for that pair.
                foreach (Wall w in floors[i].walls)
                    foreach (Support sup in floors[i].supports)
                    {
                        var p = new PointF((float)sup.X, (float)sup.Y);
                        if (pm.distance(new PointF((float)w.X1, (float)w.Y1), p) < maxDist &&
                                pm.distance(new PointF((float)w.X1, (float)w.Y1), p) > 0 ||
                            pm.distance(new PointF((float)w.X2, (float)w.Y2), p) < maxDist &&
                            pm.distance(new PointF((float)w.X2, (float)w.Y2), p) > 0)
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Stuetzeabstand,
                                w.NameText, sup.NameText, maxDist);
                    }

                // Support pairs reuse WallPair with support indices to report each unordered pair
                // once.
                checkPassed1 = new List<WallPair>();
                foreach (Support s1 in floors[i].supports)
                {
                    var s1i = floors[i].supports.IndexOf(s1);
                    foreach (Support s2 in floors[i].supports)
                    {
                        var s2i = floors[i].supports.IndexOf(s2);
                        if (s1 != s2 &&
                            pm.distance(new PointF((float)s1.X, (float)s1.Y), new PointF((float)s2.X, (float)s2.Y)) <
                            maxDist &&
                            pm.distance(new PointF((float)s1.X, (float)s1.Y), new PointF((float)s2.X, (float)s2.Y)) > 0)
                        {
                            var wp1 = new WallPair(s1i, s2i);
                            var wp2 = new WallPair(s2i, s1i);

                            if (!checkPassed1.Contains(wp1) && !checkPassed1.Contains(wp2))
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Stuetze_Stuetzeabstand,
                                    s1.NameText, s2.NameText, maxDist);
                                checkPassed1.Add(wp1);
                            }
                        }
                    }
                }

                // Each support is hinted at most once for the outline, even when it lies near
                // several vertices.
                checkPassed2 = new List<int>();
                foreach (Support sup in floors[i].supports)
                {
                    var si = floors[i].supports.IndexOf(sup);
                    foreach (PointF point in floors[i].slab.edgePolygon)
                    {
                        var d = pm.distance(new PointF((float)sup.X, (float)sup.Y), point);

                        if (d < maxDist && d > 0 && !checkPassed2.Contains(si))
                        {
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Stuetze_Randpolygonabstand,
                                sup.NameText, maxDist);
                            checkPassed2.Add(si);
                        }
                    }
                }

                // Each support is hinted at most once across all openings, naming the first
                // opening that triggers.
                checkPassed2 = new List<int>();
                foreach (Support sup in floors[i].supports)
                {
                    var si = floors[i].supports.IndexOf(sup);
                    foreach (Polygon op in floors[i].slab.openings)
                    {
                        var opi = floors[i].slab.openings.IndexOf(op);
                        foreach (PointF point in op)
                        {
                            var d = pm.distance(new PointF((float)sup.X, (float)sup.Y), point);

                            if (d < maxDist && d > 0 && !checkPassed2.Contains(si))
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Stuetze_Oeffnungspolygonabstand,
                                    sup.NameText, opi + 1, maxDist);
                                checkPassed2.Add(si);
                            }
                        }
                    }
                }

                // Support–joist pairs are visited once each, with either joist end close enough to
                // trigger.
                foreach (Support sup in floors[i].supports)
                    foreach (Joist j in floors[i].joists)
                        if (pm.distance(new PointF((float)sup.X, (float)sup.Y), new PointF((float)j.X1, (float)j.Y1)) <
                                maxDist &&
                                pm.distance(new PointF((float)sup.X, (float)sup.Y), new PointF((float)j.X1, (float)j.Y1)) >
                                0 ||
                            pm.distance(new PointF((float)sup.X, (float)sup.Y), new PointF((float)j.X2, (float)j.Y2)) <
                            maxDist &&
                            pm.distance(new PointF((float)sup.X, (float)sup.Y), new PointF((float)j.X2, (float)j.Y2)) >
                            0)
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Stuetze_Unterzugabstand,
                                sup.NameText, j.NameText, maxDist);

                // Pairs of openings are reported once per unordered pair, for the first close pair
                // of vertices found.
                checkPassed1 = new List<WallPair>();
                foreach (Polygon op1 in floors[i].slab.openings)
                    foreach (PointF p1 in op1)
                    {
                        var op1i = floors[i].slab.openings.IndexOf(op1);
                        foreach (Polygon op2 in floors[i].slab.openings)
                            if (op1 != op2)
                            {
                                var op2i = floors[i].slab.openings.IndexOf(op2);
                                foreach (PointF p2 in op2)
                                    if (pm.distance(p1, p2) < maxDist && pm.distance(p1, p2) > 0)
                                    {
                                        var wp1 = new WallPair(op1i, op2i);
                                        var wp2 = new WallPair(op2i, op1i);

                                        if (!checkPassed1.Contains(wp1) && !checkPassed1.Contains(wp2))
                                        {
                                            minorMsg += string.Format(
                                                Properties.Text_MINEA_Basics
                                                    .PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Oeffnungspolygonabstand,
                                                op1i + 1, op2i + 1, maxDist);
                                            checkPassed1.Add(wp1);
                                        }
                                    }
                            }
                    }

                // Each opening is hinted at most once for being close to the outline vertices.
                checkPassed2 = new List<int>();
                foreach (Polygon op in floors[i].slab.openings)
                {
                    var opi = floors[i].slab.openings.IndexOf(op);
                    foreach (PointF p1 in op)
                        foreach (PointF p2 in floors[i].slab.edgePolygon)
                            if (pm.distance(p1, p2) < maxDist && pm.distance(p1, p2) > 0 && !checkPassed2.Contains(opi)
                            )
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics
                                        .PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygonabstand, opi + 1,
                                    maxDist);
                                checkPassed2.Add(opi);
                            }
                }

                // Opening–joist hints are deduplicated by pairs of opening and joist index.
                checkPassed1 = new List<WallPair>();
                foreach (Polygon op in floors[i].slab.openings)
                {
                    var opi = floors[i].slab.openings.IndexOf(op);
                    foreach (PointF p in op)
                        foreach (Joist j in floors[i].joists)
                        {
                            var ji = floors[i].joists.IndexOf(j);
                            if (pm.distance(p, new PointF((float)j.X1, (float)j.Y1)) < maxDist &&
                                    pm.distance(p, new PointF((float)j.X1, (float)j.Y1)) > 0 ||
                                pm.distance(p, new PointF((float)j.X2, (float)j.Y2)) < maxDist &&
                                pm.distance(p, new PointF((float)j.X2, (float)j.Y2)) > 0)
                            {
                                var wp1 = new WallPair(opi, ji);
                                var wp2 = new WallPair(ji, opi);

                                if (!checkPassed1.Contains(wp1) && !checkPassed1.Contains(wp2))
                                {
                                    minorMsg += string.Format(
                                        Properties.Text_MINEA_Basics
                                            .PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Unterzugabstand, opi + 1,
                                        j.NameText, maxDist);
                                    checkPassed1.Add(wp1);
                                }
                            }
                        }
                }

                // Joist pairs are deduplicated like wall pairs, by index in both orders.
                checkPassed1 = new List<WallPair>();
                foreach (Joist j1 in floors[i].joists)
                    foreach (Joist j2 in floors[i].joists)
                    {
                        var j1i = floors[i].joists.IndexOf(j1);
                        var j2i = floors[i].joists.IndexOf(j2);
                        if (j1 != j2)
                            if (pm.distance(new PointF((float)j1.X1, (float)j1.Y1),
                                        new PointF((float)j2.X1, (float)j2.Y1)) < maxDist &&
                                    pm.distance(new PointF((float)j1.X1, (float)j1.Y1),
                                        new PointF((float)j2.X1, (float)j2.Y1)) > 0 ||
                                pm.distance(new PointF((float)j1.X1, (float)j1.Y1),
                                        new PointF((float)j2.X2, (float)j2.Y2)) < maxDist &&
                                    pm.distance(new PointF((float)j1.X1, (float)j1.Y1),
                                        new PointF((float)j2.X2, (float)j2.Y2)) > 0 ||
                                pm.distance(new PointF((float)j1.X2, (float)j1.Y2),
                                        new PointF((float)j2.X1, (float)j2.Y1)) < maxDist &&
                                    pm.distance(new PointF((float)j1.X2, (float)j1.Y2),
                                        new PointF((float)j2.X1, (float)j2.Y1)) > 0 ||
                                pm.distance(new PointF((float)j1.X2, (float)j1.Y2),
                                        new PointF((float)j2.X2, (float)j2.Y2)) < maxDist &&
                                pm.distance(new PointF((float)j1.X2, (float)j1.Y2),
                                    new PointF((float)j2.X2, (float)j2.Y2)) > 0)
                            {
                                var wp1 = new WallPair(j1i, j2i);
                                var wp2 = new WallPair(j2i, j1i);

                                if (!checkPassed1.Contains(wp1) && !checkPassed1.Contains(wp2))
                                {
                                    minorMsg += string.Format(
                                        Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Unterzugabstand,
                                        j1.NameText, j2.NameText, maxDist);
                                    checkPassed1.Add(wp1);
                                }
                            }
                    }

                // Each joist is hinted at most once for having an end near an outline vertex.
                checkPassed2 = new List<int>();
                foreach (Joist j in floors[i].joists)
                {
                    var ji = floors[i].joists.IndexOf(j);
                    foreach (PointF p in floors[i].slab.edgePolygon)
                        if (pm.distance(new PointF((float)j.X1, (float)j.Y1), p) < maxDist &&
                                pm.distance(new PointF((float)j.X1, (float)j.Y1), p) > 0 ||
                            pm.distance(new PointF((float)j.X2, (float)j.Y2), p) < maxDist &&
                            pm.distance(new PointF((float)j.X2, (float)j.Y2), p) > 0)
                            if (!checkPassed2.Contains(ji))
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygonabstand,
                                    j.NameText, maxDist);
                                checkPassed2.Add(ji);
                            }
                }

                // Outline vertex pairs. p1 != p2 compares coordinates, and IndexOf returns the
                // first matching index. The message carries no point numbers, so several close
                // pairs repeat the same text.
                checkPassed1 = new List<WallPair>();
                foreach (PointF p1 in floors[i].slab.edgePolygon)
                    foreach (PointF p2 in floors[i].slab.edgePolygon)
                        if (p1 != p2)
                        {
                            var p1i = floors[i].slab.edgePolygon.IndexOf(p1);
                            var p2i = floors[i].slab.edgePolygon.IndexOf(p2);
                            if (pm.distance(p1, p2) < maxDist && pm.distance(p1, p2) > 0)
                            {
                                var wp1 = new WallPair(p1i, p2i);
                                var wp2 = new WallPair(p2i, p1i);

                                if (!checkPassed1.Contains(wp1) && !checkPassed1.Contains(wp2))
                                {
                                    minorMsg += string.Format(
                                        Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Randpolygonabstand,
                                        maxDist);
                                    checkPassed1.Add(wp1);
                                }
                            }
                        }

                // Close vertex pairs within each opening produce a hint that names the opening
                // number.
                checkPassed1.Clear();
                foreach (Polygon op in floors[i].slab.openings)
                {
                    var op1i = floors[i].slab.openings.IndexOf(op);
                    foreach (PointF p1 in op)
                        foreach (PointF p2 in op)
                            if (p1 != p2)
                            {
                                var p1i = floors[i].slab.openings[op1i].IndexOf(p1);
                                var p2i = floors[i].slab.openings[op1i].IndexOf(p2);
                                if (pm.distance(p1, p2) < maxDist && pm.distance(p1, p2) > 0)
                                {
                                    var wp1 = new WallPair(p1i, p2i);
                                    var wp2 = new WallPair(p2i, p1i);

                                    if (!checkPassed1.Contains(wp1) && !checkPassed1.Contains(wp2))
                                    {
                                        minorMsg += string.Format(
                                            Properties.Text_MINEA_Basics
                                                .PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygonabstand, op1i + 1,
                                            maxDist);
                                        checkPassed1.Add(wp1);
                                    }
                                }
                            }
                }

                // The angle hints start here. Each wall's straight end-to-end line is tested
                // against every outline edge, the closing edge included, and gives at most one
                // hint.
                foreach (Wall w in floors[i].walls)
                {
                    var p1 = new PointF((float)w.X1, (float)w.Y1);
                    var p2 = new PointF((float)w.X2, (float)w.Y2);
                    var warnTouchPassed = false;
                    for (var j = 0; j < floors[i].slab.edgePolygon.Count; j++)
                    {
                        PointF p3, p4;
                        if (j != floors[i].slab.edgePolygon.Count - 1)
                        {
                            p3 = floors[i].slab.edgePolygon[j];
                            p4 = floors[i].slab.edgePolygon[j + 1];
                        }
                        else
                        {
                            p3 = floors[i].slab.edgePolygon[j];
                            p4 = floors[i].slab.edgePolygon[0];
                        }

                        double angle = 0;
                        // hasAngle is true only when the segments touch or cross. The literal 5 is
                        // the threshold, and angle > 0 drops segments that lie on top of each
                        // other.
                        if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0 && !warnTouchPassed
                           )
                        {
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygon_Winkel,
                                w.NameText, maxAngle);
                            warnTouchPassed = true;
                        }
                    }
                }

                checkPassed1 = new List<WallPair>();
                // Wall pairs are recorded by Name in WallPair, so each pair meeting at a small
                // angle is reported once.
                foreach (Wall w1 in floors[i].walls)
                {
                    var p1 = new PointF((float)w1.X1, (float)w1.Y1);
                    var p2 = new PointF((float)w1.X2, (float)w1.Y2);
                    foreach (Wall w2 in floors[i].walls)
                    {
                        var p3 = new PointF((float)w2.X1, (float)w2.Y1);
                        var p4 = new PointF((float)w2.X2, (float)w2.Y2);

                        if (w1 != w2)
                        {
                            double angle = 0;
                            if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0)
                            {
                                var wp1 = new WallPair(w1.Name, w2.Name);
                                var wp2 = new WallPair(w2.Name, w1.Name);

                                if (!checkPassed1.Contains(wp1) && !checkPassed1.Contains(wp2))
                                {
                                    minorMsg += string.Format(
                                        Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Wand_Winkel,
                                        w1.NameText, w2.NameText, maxAngle);
                                    checkPassed1.Add(wp1);
                                }
                            }
                        }
                    }
                }

                // Wall–joist pairs are not deduplicated, but each pair is visited only once.
                foreach (Wall w in floors[i].walls)
                {
                    var p1 = new PointF((float)w.X1, (float)w.Y1);
                    var p2 = new PointF((float)w.X2, (float)w.Y2);
                    foreach (Joist j in floors[i].joists)
                    {
                        var p3 = new PointF((float)j.X1, (float)j.Y1);
                        var p4 = new PointF((float)j.X2, (float)j.Y2);
                        double angle = 0;
                        if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0)
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Unterzug_Winkel,
                                w.NameText, j.NameText, maxAngle);
                    }
                }

                // passd stores wall names, so a wall gets one opening-angle hint across all
                // openings of the floor.
                var passd = new List<int>();
                foreach (Wall w in floors[i].walls)
                {
                    var p1 = new PointF((float)w.X1, (float)w.Y1);
                    var p2 = new PointF((float)w.X2, (float)w.Y2);
                    foreach (Polygon op in floors[i].slab.openings)
                    {
                        var opi = floors[i].slab.openings.IndexOf(op);
                        for (var j = 0; j < op.Count; j++)
                        {
                            PointF p3, p4;
                            if (j != op.Count - 1)
                            {
                                p3 = op[j];
                                p4 = op[j + 1];
                            }
                            else
                            {
                                p3 = op[j];
                                p4 = op[0];
                            }

                            double angle = 0;
                            if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0 &&
                                !passd.Contains(w.Name))
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygon_Winkel,
                                    w.NameText, opi + 1, maxAngle);
                                passd.Add(w.Name);
                            }
                        }
                    }
                }

                // Joist pairs meeting at a small angle are reported once per pair, keyed by Name.
                checkPassed1 = new List<WallPair>();
                foreach (Joist j1 in floors[i].joists)
                {
                    var p1 = new PointF((float)j1.X1, (float)j1.Y1);
                    var p2 = new PointF((float)j1.X2, (float)j1.Y2);
                    foreach (Joist j2 in floors[i].joists)
                    {
                        var p3 = new PointF((float)j2.X1, (float)j2.Y1);
                        var p4 = new PointF((float)j2.X2, (float)j2.Y2);

                        if (j1 != j2)
                        {
                            double angle = 0;
                            if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0)
                            {
                                var wp1 = new WallPair(j1.Name, j2.Name);
                                var wp2 = new WallPair(j2.Name, j1.Name);

                                if (!checkPassed1.Contains(wp1) && !checkPassed1.Contains(wp2))
                                {
                                    minorMsg += string.Format(
                                        Properties.Text_MINEA_Basics
                                            .PlausibilityMsg_InfoFE_kleiner_Unterzug_Unterzug_Winkel, j1.NameText,
                                        j2.NameText, maxAngle);
                                    checkPassed1.Add(wp1);
                                }
                            }
                        }
                    }
                }

                // Each joist gets at most one hint for a small angle with the outline.
                foreach (Joist j in floors[i].joists)
                {
                    var p1 = new PointF((float)j.X1, (float)j.Y1);
                    var p2 = new PointF((float)j.X2, (float)j.Y2);
                    var warnTouchPassed = false;
                    for (var n = 0; n < floors[i].slab.edgePolygon.Count; n++)
                    {
                        PointF p3, p4;
                        if (n != floors[i].slab.edgePolygon.Count - 1)
                        {
                            p3 = floors[i].slab.edgePolygon[n];
                            p4 = floors[i].slab.edgePolygon[n + 1];
                        }
                        else
                        {
                            p3 = floors[i].slab.edgePolygon[n];
                            p4 = floors[i].slab.edgePolygon[0];
                        }

                        double angle = 0;
                        if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0 && !warnTouchPassed
                           )
                        {
                            minorMsg += string.Format(
                                Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygon_Winkel,
                                j.NameText, maxAngle);
                            warnTouchPassed = true;
                        }
                    }
                }

                // As for walls, passd by name limits each joist to one opening-angle hint.
                passd = new List<int>();
                foreach (Joist j in floors[i].joists)
                {
                    var p1 = new PointF((float)j.X1, (float)j.Y1);
                    var p2 = new PointF((float)j.X2, (float)j.Y2);
                    foreach (Polygon op in floors[i].slab.openings)
                    {
                        var opi = floors[i].slab.openings.IndexOf(op);
                        for (var n = 0; n < op.Count; n++)
                        {
                            PointF p3, p4;
                            if (n != op.Count - 1)
                            {
                                p3 = op[n];
                                p4 = op[n + 1];
                            }
                            else
                            {
                                p3 = op[n];
                                p4 = op[0];
                            }

                            double angle = 0;
                            if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0 &&
                                !passd.Contains(j.Name))
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Unterzug_Oeffnungspolygon_Winkel,
                                    j.NameText, opi + 1, maxAngle);
                                passd.Add(j.Name);
                            }
                        }
                    }
                }

                // Edge-against-edge angles. A single flag stops after the first hint for the whole
                // outline, and l != n skips comparing an edge with itself. Neighbouring edges
                // share a vertex, so a spike sharper than 5 degrees in the outline is caught here.
                var warnWarnPassed = false;
                for (var l = 0; l < floors[i].slab.edgePolygon.Count; l++)
                {
                    PointF p1, p2;
                    if (l != floors[i].slab.edgePolygon.Count - 1)
                    {
                        p1 = floors[i].slab.edgePolygon[l];
                        p2 = floors[i].slab.edgePolygon[l + 1];
                    }
                    else
                    {
                        p1 = floors[i].slab.edgePolygon[l];
                        p2 = floors[i].slab.edgePolygon[0];
                    }

                    for (var n = 0; n < floors[i].slab.edgePolygon.Count; n++)
                    {
                        PointF p3, p4;

                        if (n != floors[i].slab.edgePolygon.Count - 1)
                        {
                            p3 = floors[i].slab.edgePolygon[n];
                            p4 = floors[i].slab.edgePolygon[n + 1];
                        }
                        else
                        {
                            p3 = floors[i].slab.edgePolygon[n];
                            p4 = floors[i].slab.edgePolygon[0];
                        }

                        if (l != n)
                        {
                            double angle = 0;
                            if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0 && !warnWarnPassed
                               )
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Randpolygon_Winkel,
                                    maxAngle);
                                warnWarnPassed = true;
                            }
                        }
                    }
                }

                // Each opening gets at most one hint for an edge meeting the outline at a small
                // angle.
                passd = new List<int>();
                foreach (Polygon op in floors[i].slab.openings)
                {
                    var opi = floors[i].slab.openings.IndexOf(op);
                    for (var l = 0; l < op.Count; l++)
                    {
                        PointF p1, p2;
                        if (l != op.Count - 1)
                        {
                            p1 = op[l];
                            p2 = op[l + 1];
                        }
                        else
                        {
                            p1 = op[l];
                            p2 = op[0];
                        }

                        for (var n = 0; n < floors[i].slab.edgePolygon.Count; n++)
                        {
                            PointF p3, p4;

                            if (n != floors[i].slab.edgePolygon.Count - 1)
                            {
                                p3 = floors[i].slab.edgePolygon[n];
                                p4 = floors[i].slab.edgePolygon[n + 1];
                            }
                            else
                            {
                                p3 = floors[i].slab.edgePolygon[n];
                                p4 = floors[i].slab.edgePolygon[0];
                            }

                            double angle = 0;
                            if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0 && !passd.Contains(opi)
                               )
                            {
                                minorMsg += string.Format(
                                    Properties.Text_MINEA_Basics
                                        .PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygon_Winkel, opi + 1,
                                    maxAngle);
                                passd.Add(opi);
                            }
                        }
                    }
                }

                // Angles between an opening's own edges, at most one hint per opening; a spike
                // sharper than 5 degrees between neighbouring edges triggers it.
                foreach (Polygon op in floors[i].slab.openings)
                {
                    var opi = floors[i].slab.openings.IndexOf(op);
                    var warnTouchPassed = false;
                    for (var l = 0; l < op.Count; l++)
                    {
                        PointF p1, p2;
                        if (l != op.Count - 1)
                        {
                            p1 = op[l];
                            p2 = op[l + 1];
                        }
                        else
                        {
                            p1 = op[l];
                            p2 = op[0];
                        }

                        for (var n = 0; n < op.Count; n++)
                        {
                            PointF p3, p4;

                            if (n != op.Count - 1)
                            {
                                p3 = op[n];
                                p4 = op[n + 1];
                            }
                            else
                            {
                                p3 = op[n];
                                p4 = op[0];
                            }

                            if (l != n)
                            {
                                double angle = 0;
                                if (hasAngle(p1, p2, p3, p4, ref angle) && angle < 5 && angle > 0 &&
                                    !warnTouchPassed)
                                {
                                    minorMsg += string.Format(
                                        Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Winkel,
                                        opi + 1, maxAngle);
                                    warnTouchPassed = true;
                                }
                            }
                        }
                    }
                }

                // A floor adds text only if it has hints. Its header is filled with the 1-based
                // floor number.
                if (minorMsg != "")
                    res = res + string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFE_Floor, i + 1) +
                          minorMsg + "\r\n";
            }

            // The suffix is added once after all floors, and s stays untouched when there are no
            // hints.
            if (res != "")
            {
                res += Properties.Text_MINEA_Basics.PlausibilityMsg_InfoFESuffix_kleiner_Wandabstand;
                s += res;

                return PlausibilityState.MinorFlaw;
            }

            return PlausibilityState.CheckPassed;
        }

        /// <summary>
        /// Returns the more severe state by comparing the underlying enum values; on a tie s1 is
        /// returned, which is the same value. Example: maxStatus(SevereFlaw, MinorFlaw) gives
        /// SevereFlaw.
        /// </summary>
        protected static PlausibilityState maxStatus(PlausibilityState s1, PlausibilityState s2)
        {
            if (s1.CompareTo(s2) < 0)
                return s2;
            return s1;
        }

        /// <summary>
        /// Euclidean distance in single precision, with exact shortcuts for equal points and
        /// axis-parallel pairs. Example: (0,0) and (3,4) give 5.
        /// </summary>
        protected float distance(PointF p1, PointF p2)
        {
            if (p1 == p2)
                return 0;
            if (p1.X == p2.X)
                return Math.Abs(p1.Y - p2.Y);
            if (p1.Y == p2.Y)
                return Math.Abs(p1.X - p2.X);

            return (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }

        /// <summary>
        /// Distance from p1 to the segment g1–g2. When the perpendicular foot lies within the
        /// segment, cut is true, cutPoint holds the foot and the perpendicular distance is
        /// returned. Otherwise cut is false and the distance to the nearer end is returned.
        /// </summary>
        protected float distance(PointF g1, PointF g2, PointF p1, ref bool cut, ref PointF cutPoint, ref double dist)
        {
            // dist is reset to 0 and set only in the sloped case when the foot lies outside the
            // segment; it then holds the perpendicular distance to the infinite line.
            dist = 0;
            cut = false;
            //Trivialfälle
            if (g1 == p1)
            {
                // A point equal to either end lies on the segment at distance 0 with cut true.
                cutPoint = p1;
                cut = true;
                return 0;
            }

            if (g2 == p1)
            {
                cutPoint = p1;
                cut = true;
                return 0;
            }

            //Gerade parallel zur X-Achse
            if (g1.Y == g2.Y)
            {
                //g1 soll links sein
                float g1X = 0;
                // Horizontal segment: the ends are ordered left to right, so the span test below
                // works whichever end comes first.
                float g1Xe = 0;
                PointF g1P;
                g1P = new PointF();
                PointF g1Pe;
                g1Pe = new PointF();
                if (g1.X < g2.X)
                {
                    g1X = g1.X;
                    g1Xe = g2.X;
                    g1P = g1;
                    g1Pe = g2;
                }
                else
                {
                    g1X = g2.X;
                    g1Xe = g1.X;
                    g1P = g2;
                    g1Pe = g1;
                }

                //Punkt gegenüber
                if (g1X <= p1.X && p1.X <= g1Xe)
                {
                    // p1 lies above or below the span, so the foot is (p1.X, g1.Y) and the result
                    // is the vertical gap. Example: segment (0,2)–(10,2) and p1 (4,7) give 5.
                    cut = true;
                    cutPoint = new PointF(p1.X, g1.Y);
                    return Math.Abs(p1.Y - g1.Y);
                }

                // Outside the span, the nearer end is the right one when p1 lies to its right,
                // otherwise the left one.
                if (p1.X > g1Pe.X)
                    return distance(g1Pe, p1);
                return distance(g1P, p1);
            }

            //Gerade parallel zur Y-Achse
            if (g1.X == g2.X)
            {
                //g1 soll unten sein
                float g1Y = 0;
                // Vertical segment, handled like the horizontal case with the ends ordered bottom
                // to top.
                float g1Ye = 0;
                PointF g1P;
                g1P = new PointF();
                PointF g1Pe;
                g1Pe = new PointF();
                if (g1.Y < g2.Y)
                {
                    g1Y = g1.Y;
                    g1Ye = g2.Y;
                    g1P = g1;
                    g1Pe = g2;
                }
                else
                {
                    g1Y = g2.Y;
                    g1Ye = g1.Y;
                    g1P = g2;
                    g1Pe = g1;
                }

                //Punkt gegenüber
                if (g1Y <= p1.Y && p1.Y <= g1Ye)
                {
                    // Example: segment (3,0)–(3,10) and p1 (1,4) give the foot (3,4) and distance
                    // 2.
                    cut = true;
                    cutPoint = new PointF(g1.X, p1.Y);
                    return Math.Abs(g1.X - p1.X);
                }

                if (p1.Y > g1Pe.Y)
                    return distance(g1Pe, p1);
                return distance(g1P, p1);
            }

            // Sloped segment. y holds the slope and x the intercept of the segment's line; x1 is
            // the perpendicular slope -1/y, defined because the line is neither horizontal nor
            // vertical; x2 is the perpendicular's intercept through p1.
            var y = (g2.Y - g1.Y) / (g2.X - g1.X);
            var x = g1.Y - y * g1.X;
            var x1 = -1 / y;
            var x2 = p1.Y - x1 * p1.X;

            var p2 = new PointF();
            // Solving both line equations gives the foot p2. Example: g1 (0,0), g2 (10,10), p1
            // (0,10) give y 1, x 0, x1 -1, x2 10, so p2 is (5,5) and the distance is about 7.07.
            p2.X = (x2 - x) / (y - x1);
            p2.Y = p2.X * y + x;

            // cutPoint is rounded to one decimal, while the returned distance uses the unrounded
            // foot.
            cutPoint = new PointF((float)Math.Round(p2.X, 1), (float)Math.Round(p2.Y, 1));

            float pgX = 0;
            float pgXe = 0;

            if (g1.X < g2.X)
            {
                pgX = g1.X;
                pgXe = g2.X;
            }
            else
            {
                pgX = g2.X;
                pgXe = g1.X;
            }

            // Only the X range is tested. For a sloped segment, X is monotonic along the line,
            // which is enough to tell whether the foot lies between the ends.
            if (pgX <= p2.X && p2.X <= pgXe)
            {
                cut = true;
                return distance(p1, p2);
            }

            // Outside the span, dist keeps the line distance while the return value is the smaller
            // of the two end distances.
            dist = distance(p1, p2);
            float d;
            float d1 = 0;
            d1 = distance(g1, p1);
            d = distance(g2, p1);
            var min = d1;
            if (min > d)
                min = d;
            cut = false;
            return min;
        }

        /// <summary>
        /// Decides whether segments p1–p2 and p3–p4 meet and, if so, sets angle to the smallest
        /// angle in degrees at the meeting point. Identical segments give 0. A shared end measures
        /// from that end. An end lying on the other segment takes the smaller of its two angles.
        /// Crossing segments are measured at their intersection. Segments that do not meet, or any
        /// exception, give false.
        /// </summary>
        protected bool hasAngle(PointF p1, PointF p2, PointF p3, PointF p4, ref double angle)
        {
            try
            {
                var line1 = new Polygon();
                var line2 = new Polygon();

                line1.Add(p1);
                line1.Add(p2);

                line2.Add(p3);
                line2.Add(p4);

                // The same segment in either direction yields 0 at once, which callers drop
                // through their angle > 0 test.
                if (p1 == p3 && p2 == p4 || p1 == p4 && p2 == p3)
                {
                    angle = 0;
                    return true;
                }

                // A parameterless PrepareMesh provides the OnBorder and intersect helpers used
                // below.
                var h = new PrepareMesh();

                //Knotenpunkte?
                if (p1 == p3 || p1 == p4 || p2 == p3 || p2 == p4)
                {
                    // Shared end: both vectors start at the common point and run to the far ends.
                    // Example: (0,0)–(10,0) and (0,0)–(10,0.5) give about 2.86 degrees.
                    Vector2D v1 = null;
                    Vector2D v2 = null;

                    if (p1 == p3)
                    {
                        v1 = new Vector2D(p1, p2);
                        v2 = new Vector2D(p1, p4);
                    }
                    else if (p1 == p4)
                    {
                        v1 = new Vector2D(p1, p2);
                        v2 = new Vector2D(p1, p3);
                    }
                    else if (p2 == p3)
                    {
                        v1 = new Vector2D(p2, p1);
                        v2 = new Vector2D(p2, p4);
                    }
                    else if (p2 == p4)
                    {
                        v1 = new Vector2D(p2, p1);
                        v2 = new Vector2D(p2, p3);
                    }

                    // The factor 180 / PI converts the vector angle to degrees, the unit the
                    // callers compare with 5.
                    if (v1 != null)
                        angle = v1.angle(v2) * 180 / Math.PI;
                }
                else if (h.OnBorder(line1, p3) || h.OnBorder(line1, p4) || h.OnBorder(line2, p1) ||
                         h.OnBorder(line2, p2))
                {
                    // T-junction: the touching end is the apex. v2 points along the touching
                    // segment, while v1 and v3 run along the two parts of the other segment, and
                    // the smaller angle is kept. Example: 3 and 177 degrees give 3.
                    Vector2D v1 = null;
                    Vector2D v2 = null;
                    Vector2D v3 = null;
                    if (h.OnBorder(line1, p3))
                    {
                        v1 = new Vector2D(p3, p1);
                        v2 = new Vector2D(p3, p4);
                        v3 = new Vector2D(p3, p2);
                    }
                    else if (h.OnBorder(line1, p4))
                    {
                        v1 = new Vector2D(p4, p1);
                        v2 = new Vector2D(p4, p3);
                        v3 = new Vector2D(p4, p2);
                    }
                    else if (h.OnBorder(line2, p1))
                    {
                        v1 = new Vector2D(p1, p3);
                        v2 = new Vector2D(p1, p2);
                        v3 = new Vector2D(p1, p4);
                    }
                    else if (h.OnBorder(line2, p2))
                    {
                        v1 = new Vector2D(p2, p3);
                        v2 = new Vector2D(p2, p1);
                        v3 = new Vector2D(p2, p4);
                    }

                    if (v1 != null)
                    {
                        var angle1 = v1.angle(v2) * 180 / Math.PI;
                        var angle2 = v2.angle(v3) * 180 / Math.PI;
                        angle = Math.Min(angle1, angle2);
                    }
                }
                else if (line1.overlaps(line2))
                {
                    // Proper crossing: vectors run from the intersection to all four ends. The
                    // angle between v1 and v3 and the one between v2 and v4 are measured, and the
                    // smaller is kept.
                    var i = h.intersect(p1, p2, p3, p4);
                    var v1 = new Vector2D(i, p1);
                    var v2 = new Vector2D(i, p2);
                    var v3 = new Vector2D(i, p3);
                    var v4 = new Vector2D(i, p4);
                    var angle1 = v1.angle(v3) * 180 / Math.PI;
                    var angle2 = v2.angle(v4) * 180 / Math.PI;
                    angle = Math.Min(angle1, angle2);
                }
                else
                {
                    // Segments that neither share an end, touch nor cross do not meet, and angle
                    // stays unchanged.
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                // Any exception from the helpers is treated as the segments not meeting, so no
                // hint is produced.
                return false;
            }
        }

        /// <summary>
        /// Pair of indices or names, used only to remember reported pairs in checkPointDistance. As
        /// a struct without its own Equals, List.Contains compares both fields in order, so (1,2)
        /// and (2,1) differ and callers test both orders.
        /// </summary>
        protected struct WallPair
        {
            private readonly int wall1;
            private readonly int wall2;

            public WallPair(int w1, int w2)
            {
                wall1 = w1;
                wall2 = w2;
            }
        }
    }
}
