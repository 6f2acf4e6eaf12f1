/*
 * Holds the results of a building analysis as plain public-field records: per-element slab and
 * wall values for dimensioning, wall, support and joist section forces, and dimensioning outputs.
 * BuildingForces is the root of a tree that goes floor, then walls, supports and joists, then
 * joist elements. Its operators each build a new tree in which every force value is combined on
 * its own: + adds, * multiplies two trees or scales by a number, and ~ takes the square root.
 * Chaining them, for example ~(a * a + b * b), gives the root of the sum of squares for each
 * value. ZeroOtherFloors is the only member that changes a tree in place.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Values for one slab element on one floor. The identity fields start at -1 until the code
    /// that fills the record sets them.
    /// </summary>
    public class SlabDimElementResult
    {
        /// <summary>
        /// Stays -1 if never assigned, so an unfilled record can be told apart from an assigned
        /// one.
        /// </summary>
        public int eleNumber = -1;
        public int floor = -1;
        public double n11;
        public double n22;
        public double n12;
        public double m11;
        public double m22;
        public double m12;
        public double alpha_x;
    }
    /// <summary>
    /// Has the same value set as SlabDimElementResult, plus the wall index that locates the element
    /// within its floor.
    /// </summary>
    public class WallDimElementResult
    {
        public int eleNumber = -1;
        public int floor = -1;
        /// <summary>
        /// Also -1 until set. Together with floor it ties the element to one wall entry in
        /// FloorDimResults.wallResults.
        /// </summary>
        public int wall = -1;
        public double n11;
        public double n22;
        public double n12;
        public double m11;
        public double m22;
        public double m12;
        public double alpha_x;
    }
    /// <summary>
    /// Groups one floor's slab element records with one WallDimResults per wall. Lists start empty,
    /// not null, so callers can add to them without checking.
    /// </summary>
    public class FloorDimResults
    {
        public int floor = -1;
        public List<SlabDimElementResult> eleData = new List<SlabDimElementResult>();

        /// <summary>
        /// Each entry carries its own floor and wall fields, which nothing here checks against this
        /// record's floor.
        /// </summary>
        public List<WallDimResults> wallResults = new List<WallDimResults>();

    }
    /// <summary>
    /// Holds the element records of one wall. The floor and wall fields repeat the location that
    /// each WallDimElementResult also stores.
    /// </summary>
    public class WallDimResults
    {
        public int floor = -1;
        public int wall = -1;
        public List<WallDimElementResult> eleData = new List<WallDimElementResult>();
    }
    /// <summary>
    /// Root of the dimensioning input tree. Floors keep the order in which they were added, and
    /// nothing here sorts them or indexes them by floor number.
    /// </summary>
    public class BuildingDimResult
    {
        public List<FloorDimResults> floorResults = new List<FloorDimResults>();
    }
    /// <summary>
    /// Section values of one wall at three heights, each with an F, Q and M value. The
    /// BuildingForces operators read and write these nine doubles as one fixed set.
    /// </summary>
    public class WallForcesBase
    {
        public int floor = -1;
        public int wall = -1;
        public double F_top;
        public double Q_top;
        public double M_top;
        public double F_middle;
        public double Q_middle;
        public double M_middle;
        public double F_bottom;
        public double Q_bottom;
        public double M_bottom;
        /// <summary>
        /// None of the BuildingForces operators copy this field, so every tree they build leaves it
        /// null.
        /// </summary>
        public object loadCase;
    }
    /// <summary>
    /// Results for one joist element as two groups of six values, prefixed A_ and B_. The operators
    /// combine all twelve, but they copy ele and length from the left operand unchanged.
    /// </summary>
    public class JoistEleForces
    {
        public int ele = -1;
        /// <summary>
        /// This is not a force. Addition, multiplication, scaling and square root all pass it
        /// through from v1 as it is, so a scaled tree keeps its real lengths.
        /// </summary>
        public double length;
        public double A_Nx;
        public double A_Qy;
        public double A_Qz;
        public double A_Mx;
        public double A_My;
        public double A_Mz;
        public double B_Nx;
        public double B_Qy;
        public double B_Qz;
        public double B_Mx;
        public double B_My;
        public double B_Mz;
    }
    /// <summary>
    /// One joist on one floor, split into element records kept in list order. The operators pair
    /// elements of two joists only by position in eleResults.
    /// </summary>
    public class JoistForcesBase
    {
        public int floor = -1;
        public int joist = -1;
        public List<JoistEleForces> eleResults = new List<JoistEleForces>();
    }

    /// <summary>
    /// Section values of one support, with six components each at top and bottom. Every operator
    /// combines all twelve values.
    /// </summary>
    public class SupportForcesBase
    {
        public int floor = -1;
        public int support = -1;
        public double Nx_top;
        public double Nx_bottom;
        public double Qy_top;
        public double Qy_bottom;
        public double Qz_top;
        public double Qz_bottom;
        public double Mx_top;
        public double Mx_bottom;
        public double My_top;
        public double My_bottom;
        public double Mz_top;
        public double Mz_bottom;
    }
    /// <summary>
    /// All force records of one floor. The three lists are processed independently, so a floor may
    /// have walls but no joists, or any other mix.
    /// </summary>
    public class FloorForces
    {
        public int floor = -1;
        public List<WallForcesBase> wallForces = new List<WallForcesBase>();
        public List<SupportForcesBase> supportForces = new List<SupportForcesBase>();
        public List<JoistForcesBase> joistForces = new List<JoistForcesBase>();
    }

    /// <summary>
    /// Force tree with overloaded arithmetic. Operands are matched by list position at every level,
    /// never by the floor, wall, support, joist or ele numbers. Each operator returns a fresh tree
    /// and leaves its operands unchanged.
    /// </summary>
    public class BuildingForces
    {

        /// <summary>
        /// Position in this list is what the operators and ZeroOtherFloors treat as the floor,
        /// whatever each entry's floor field says.
        /// </summary>
        public List<FloorForces> floorForces = new List<FloorForces>();
        /// <summary>
        /// None of the operators copy this, so results start with an empty description.
        /// </summary>
        public string desc = "";

        /// <summary>
        /// Adds two trees value by value. Example: a wall F_top of 10 in v1 and -4 in v2 gives 6 in
        /// the result. Returns null if either side is null, if floor counts differ, or if any
        /// exception occurs. For example, a shorter wall list in v2 makes the index go out of
        /// range, the exception is caught, and the result is null.
        /// </summary>
        public static BuildingForces operator +(BuildingForces v1, BuildingForces v2)
        {
            try
            {
                // Reference check, since the class does not overload ==. It turns a missing
                // operand into a null result rather than an exception.
                if (v1 == null || v2 == null)
                    return null;
                // Only the floor count is checked up front. Deeper list lengths are not compared,
                // so v1's counts drive every loop and any extra entries in v2 are dropped.
                if (v1.floorForces.Count != v2.floorForces.Count)
                    return null;
                // Builds a new tree so neither operand is changed. Chained expressions such as a +
                // b + c are safe for that reason.
                BuildingForces brc = new BuildingForces();
                for (int i = 0; i < v1.floorForces.Count; i++)
                {
                    FloorForces ff = new FloorForces();
                    // Identity comes from v1 only. v2's floor number is not compared, so two
                    // floors are paired purely because they share index i.
                    ff.floor = v1.floorForces[i].floor;

                    for (int j = 0; j < v1.floorForces[i].wallForces.Count; j++)
                    {
                        WallForcesBase wfb = new WallForcesBase();
                        // The wall and floor numbers are copied from v1. A v2 wall at the same
                        // index but with a different number is still added in silently.
                        wfb.wall = v1.floorForces[i].wallForces[j].wall;
                        wfb.floor = v1.floorForces[i].wallForces[j].floor;
                        wfb.F_top = v1.floorForces[i].wallForces[j].F_top + v2.floorForces[i].wallForces[j].F_top;
                        wfb.Q_top = v1.floorForces[i].wallForces[j].Q_top + v2.floorForces[i].wallForces[j].Q_top;
                        wfb.M_top = v1.floorForces[i].wallForces[j].M_top + v2.floorForces[i].wallForces[j].M_top;
                        wfb.F_middle = v1.floorForces[i].wallForces[j].F_middle + v2.floorForces[i].wallForces[j].F_middle;
                        wfb.Q_middle = v1.floorForces[i].wallForces[j].Q_middle + v2.floorForces[i].wallForces[j].Q_middle;
                        wfb.M_middle = v1.floorForces[i].wallForces[j].M_middle + v2.floorForces[i].wallForces[j].M_middle;
                        wfb.F_bottom = v1.floorForces[i].wallForces[j].F_bottom + v2.floorForces[i].wallForces[j].F_bottom;
                        wfb.Q_bottom = v1.floorForces[i].wallForces[j].Q_bottom + v2.floorForces[i].wallForces[j].Q_bottom;
                        wfb.M_bottom = v1.floorForces[i].wallForces[j].M_bottom + v2.floorForces[i].wallForces[j].M_bottom;
                        ff.wallForces.Add(wfb);
                    }
                    // Supports are handled the same way: twelve summed values, with identity taken
                    // from v1 and pairs matched by index j.
                    for (int j = 0; j < v1.floorForces[i].supportForces.Count; j++)
                    {
                        SupportForcesBase sfb = new SupportForcesBase();
                        sfb.support = v1.floorForces[i].supportForces[j].support;
                        sfb.floor = v1.floorForces[i].supportForces[j].floor;
                        sfb.Nx_top = v1.floorForces[i].supportForces[j].Nx_top + v2.floorForces[i].supportForces[j].Nx_top;
                        sfb.Nx_bottom = v1.floorForces[i].supportForces[j].Nx_bottom + v2.floorForces[i].supportForces[j].Nx_bottom;
                        sfb.Qy_top = v1.floorForces[i].supportForces[j].Qy_top + v2.floorForces[i].supportForces[j].Qy_top;
                        sfb.Qy_bottom = v1.floorForces[i].supportForces[j].Qy_bottom + v2.floorForces[i].supportForces[j].Qy_bottom;
                        sfb.Qz_top = v1.floorForces[i].supportForces[j].Qz_top + v2.floorForces[i].supportForces[j].Qz_top;
                        sfb.Qz_bottom = v1.floorForces[i].supportForces[j].Qz_bottom + v2.floorForces[i].supportForces[j].Qz_bottom;
                        sfb.Mx_top = v1.floorForces[i].supportForces[j].Mx_top + v2.floorForces[i].supportForces[j].Mx_top;
                        sfb.Mx_bottom = v1.floorForces[i].supportForces[j].Mx_bottom + v2.floorForces[i].supportForces[j].Mx_bottom;
                        sfb.My_top = v1.floorForces[i].supportForces[j].My_top + v2.floorForces[i].supportForces[j].My_top;
                        sfb.My_bottom = v1.floorForces[i].supportForces[j].My_bottom + v2.floorForces[i].supportForces[j].My_bottom;
                        sfb.Mz_top = v1.floorForces[i].supportForces[j].Mz_top + v2.floorForces[i].supportForces[j].Mz_top;
                        sfb.Mz_bottom = v1.floorForces[i].supportForces[j].Mz_bottom + v2.floorForces[i].supportForces[j].Mz_bottom;
                        ff.supportForces.Add(sfb);
                    }
                    // Joists add one more level of nesting. The element lists are walked with v1's
                    // count and indexed into v2 at the same k.
                    for (int j = 0; j < v1.floorForces[i].joistForces.Count; j++)
                    {
                        JoistForcesBase jfb = new JoistForcesBase();
                        jfb.joist = v1.floorForces[i].joistForces[j].joist;
                        jfb.floor = v1.floorForces[i].joistForces[j].floor;
                        // If v2's joist at index j has fewer elements than v1's, v2 is indexed
                        // past its end, the exception is caught, and the whole sum becomes null.
                        for (int k = 0; k < v1.floorForces[i].joistForces[j].eleResults.Count; k++)
                        {
                            JoistEleForces jef = new JoistEleForces();
                            jef.ele = v1.floorForces[i].joistForces[j].eleResults[k].ele;
                            // The length is copied from v1 rather than added, since summing two
                            // copies of the same element would double its geometry.
                            jef.length = v1.floorForces[i].joistForces[j].eleResults[k].length;
                            jef.A_Nx = v1.floorForces[i].joistForces[j].eleResults[k].A_Nx + v2.floorForces[i].joistForces[j].eleResults[k].A_Nx;
                            jef.A_Qy = v1.floorForces[i].joistForces[j].eleResults[k].A_Qy + v2.floorForces[i].joistForces[j].eleResults[k].A_Qy;
                            jef.A_Qz = v1.floorForces[i].joistForces[j].eleResults[k].A_Qz + v2.floorForces[i].joistForces[j].eleResults[k].A_Qz;
                            jef.A_Mx = v1.floorForces[i].joistForces[j].eleResults[k].A_Mx + v2.floorForces[i].joistForces[j].eleResults[k].A_Mx;
                            jef.A_My = v1.floorForces[i].joistForces[j].eleResults[k].A_My + v2.floorForces[i].joistForces[j].eleResults[k].A_My;
                            jef.A_Mz = v1.floorForces[i].joistForces[j].eleResults[k].A_Mz + v2.floorForces[i].joistForces[j].eleResults[k].A_Mz;
                            jef.B_Nx = v1.floorForces[i].joistForces[j].eleResults[k].B_Nx + v2.floorForces[i].joistForces[j].eleResults[k].B_Nx;
                            jef.B_Qy = v1.floorForces[i].joistForces[j].eleResults[k].B_Qy + v2.floorForces[i].joistForces[j].eleResults[k].B_Qy;
                            jef.B_Qz = v1.floorForces[i].joistForces[j].eleResults[k].B_Qz + v2.floorForces[i].joistForces[j].eleResults[k].B_Qz;
                            jef.B_Mx = v1.floorForces[i].joistForces[j].eleResults[k].B_Mx + v2.floorForces[i].joistForces[j].eleResults[k].B_Mx; ;
                            jef.B_My = v1.floorForces[i].joistForces[j].eleResults[k].B_My + v2.floorForces[i].joistForces[j].eleResults[k].B_My; ;
                            jef.B_Mz = v1.floorForces[i].joistForces[j].eleResults[k].B_Mz + v2.floorForces[i].joistForces[j].eleResults[k].B_Mz; ;
                            jfb.eleResults.Add(jef);
                        }
                        ff.joistForces.Add(jfb);
                    }
                    // The floor is appended only after all three of its lists are complete, so the
                    // result has the same floor order as v1.
                    brc.floorForces.Add(ff); 
                }
                return brc;
            }
            catch (Exception)
            {
                // Any failure anywhere in the walk discards the partial result. Callers must check
                // for null instead of catching an exception.
                return null;
            }
        }
        /// <summary>
        /// Multiplies two trees value by value, with the same null and shape rules as +. Used as a
        /// * a, it squares every value: an M_middle of -3 becomes 9. Combined with + and ~, values
        /// 3 and 4 become 9 + 16 = 25 and then 5.
        /// </summary>
        public static BuildingForces operator *(BuildingForces v1, BuildingForces v2)
        {
            try
            {
                if (v1 == null || v2 == null)
                    return null;
                // Without this check a shorter v2 would make v2.floorForces[i] throw, and the
                // catch would return null anyway. This way the mismatch exits without an
                // exception.
                if (v1.floorForces.Count != v2.floorForces.Count)
                    return null;
                BuildingForces brc = new BuildingForces();
                for (int i = 0; i < v1.floorForces.Count; i++)
                {
                    FloorForces ff = new FloorForces();
                    // Floor identity comes from v1. The product, like the sum, pairs floors by
                    // index only.
                    ff.floor = v1.floorForces[i].floor;

                    for (int j = 0; j < v1.floorForces[i].wallForces.Count; j++)
                    {
                        WallForcesBase wfb = new WallForcesBase();
                        wfb.wall = v1.floorForces[i].wallForces[j].wall;
                        wfb.floor = v1.floorForces[i].wallForces[j].floor;
                        // The product of two signed values is non-negative only when both have the
                        // same sign. A squared tree is therefore non-negative everywhere, which is
                        // what ~ needs to avoid NaN.
                        wfb.F_top = v1.floorForces[i].wallForces[j].F_top * v2.floorForces[i].wallForces[j].F_top;
                        wfb.Q_top = v1.floorForces[i].wallForces[j].Q_top * v2.floorForces[i].wallForces[j].Q_top;
                        wfb.M_top = v1.floorForces[i].wallForces[j].M_top * v2.floorForces[i].wallForces[j].M_top;
                        wfb.F_middle = v1.floorForces[i].wallForces[j].F_middle * v2.floorForces[i].wallForces[j].F_middle;
                        wfb.Q_middle = v1.floorForces[i].wallForces[j].Q_middle * v2.floorForces[i].wallForces[j].Q_middle;
                        wfb.M_middle = v1.floorForces[i].wallForces[j].M_middle * v2.floorForces[i].wallForces[j].M_middle;
                        wfb.F_bottom = v1.floorForces[i].wallForces[j].F_bottom * v2.floorForces[i].wallForces[j].F_bottom;
                        wfb.Q_bottom = v1.floorForces[i].wallForces[j].Q_bottom * v2.floorForces[i].wallForces[j].Q_bottom;
                        wfb.M_bottom = v1.floorForces[i].wallForces[j].M_bottom * v2.floorForces[i].wallForces[j].M_bottom;
                        ff.wallForces.Add(wfb);
                    }
                    // Support values are multiplied pairwise in the same way, and their identity
                    // fields come from v1.
                    for (int j = 0; j < v1.floorForces[i].supportForces.Count; j++)
                    {
                        SupportForcesBase sfb = new SupportForcesBase();
                        sfb.support = v1.floorForces[i].supportForces[j].support;
                        sfb.floor = v1.floorForces[i].supportForces[j].floor;
                        sfb.Nx_top = v1.floorForces[i].supportForces[j].Nx_top * v2.floorForces[i].supportForces[j].Nx_top;
                        sfb.Nx_bottom = v1.floorForces[i].supportForces[j].Nx_bottom * v2.floorForces[i].supportForces[j].Nx_bottom;
                        sfb.Qy_top = v1.floorForces[i].supportForces[j].Qy_top * v2.floorForces[i].supportForces[j].Qy_top;
                        sfb.Qy_bottom = v1.floorForces[i].supportForces[j].Qy_bottom * v2.floorForces[i].supportForces[j].Qy_bottom;
                        sfb.Qz_top = v1.floorForces[i].supportForces[j].Qz_top * v2.floorForces[i].supportForces[j].Qz_top;
                        sfb.Qz_bottom = v1.floorForces[i].supportForces[j].Qz_bottom * v2.floorForces[i].supportForces[j].Qz_bottom;
                        sfb.Mx_top = v1.floorForces[i].supportForces[j].Mx_top * v2.floorForces[i].supportForces[j].Mx_top;
                        sfb.Mx_bottom = v1.floorForces[i].supportForces[j].Mx_bottom * v2.floorForces[i].supportForces[j].Mx_bottom;
                        sfb.My_top = v1.floorForces[i].supportForces[j].My_top * v2.floorForces[i].supportForces[j].My_top;
                        sfb.My_bottom = v1.floorForces[i].supportForces[j].My_bottom * v2.floorForces[i].supportForces[j].My_bottom;
                        sfb.Mz_top = v1.floorForces[i].supportForces[j].Mz_top * v2.floorForces[i].supportForces[j].Mz_top;
                        sfb.Mz_bottom = v1.floorForces[i].supportForces[j].Mz_bottom * v2.floorForces[i].supportForces[j].Mz_bottom;
                        ff.supportForces.Add(sfb);
                    }
                    // In joists, only the twelve force values are multiplied. The element number
                    // and length pass through from v1.
                    for (int j = 0; j < v1.floorForces[i].joistForces.Count; j++)
                    {
                        JoistForcesBase jfb = new JoistForcesBase();
                        jfb.joist = v1.floorForces[i].joistForces[j].joist;
                        jfb.floor = v1.floorForces[i].joistForces[j].floor;
                        for (int k = 0; k < v1.floorForces[i].joistForces[j].eleResults.Count; k++)
                        {
                            JoistEleForces jef = new JoistEleForces();
                            jef.ele = v1.floorForces[i].joistForces[j].eleResults[k].ele;
                            // The length is not multiplied, so a squared tree keeps the same
                            // lengths as its input.
                            jef.length = v1.floorForces[i].joistForces[j].eleResults[k].length;
                            jef.A_Nx = v1.floorForces[i].joistForces[j].eleResults[k].A_Nx * v2.floorForces[i].joistForces[j].eleResults[k].A_Nx;
                            jef.A_Qy = v1.floorForces[i].joistForces[j].eleResults[k].A_Qy * v2.floorForces[i].joistForces[j].eleResults[k].A_Qy;
                            jef.A_Qz = v1.floorForces[i].joistForces[j].eleResults[k].A_Qz * v2.floorForces[i].joistForces[j].eleResults[k].A_Qz;
                            jef.A_Mx = v1.floorForces[i].joistForces[j].eleResults[k].A_Mx * v2.floorForces[i].joistForces[j].eleResults[k].A_Mx;
                            jef.A_My = v1.floorForces[i].joistForces[j].eleResults[k].A_My * v2.floorForces[i].joistForces[j].eleResults[k].A_My;
                            jef.A_Mz = v1.floorForces[i].joistForces[j].eleResults[k].A_Mz * v2.floorForces[i].joistForces[j].eleResults[k].A_Mz;
                            jef.B_Nx = v1.floorForces[i].joistForces[j].eleResults[k].B_Nx * v2.floorForces[i].joistForces[j].eleResults[k].B_Nx;
                            jef.B_Qy = v1.floorForces[i].joistForces[j].eleResults[k].B_Qy * v2.floorForces[i].joistForces[j].eleResults[k].B_Qy;
                            jef.B_Qz = v1.floorForces[i].joistForces[j].eleResults[k].B_Qz * v2.floorForces[i].joistForces[j].eleResults[k].B_Qz;
                            jef.B_Mx = v1.floorForces[i].joistForces[j].eleResults[k].B_Mx * v2.floorForces[i].joistForces[j].eleResults[k].B_Mx; ;
                            jef.B_My = v1.floorForces[i].joistForces[j].eleResults[k].B_My * v2.floorForces[i].joistForces[j].eleResults[k].B_My; ;
                            jef.B_Mz = v1.floorForces[i].joistForces[j].eleResults[k].B_Mz * v2.floorForces[i].joistForces[j].eleResults[k].B_Mz; ;
                            jfb.eleResults.Add(jef);
                        }
                        ff.joistForces.Add(jfb);
                    }
                    // Each finished floor is added in v1's order, matching the sum operator.
                    brc.floorForces.Add(ff);
                }
                return brc;
            }
            catch (Exception)
            {
                // Swallows every exception and returns null, as the sum does. A failed product
                // cannot be told apart from a null operand.
                return null;
            }
        }
        /// <summary>
        /// Scales every force value by val. Example: with val 1.35, a support Mx_top of 20 becomes
        /// 27. There is only one tree, so no shape check is needed and only a null v1 gives null.
        /// Identity fields and joist lengths are copied unchanged.
        /// </summary>
        public static BuildingForces operator *(BuildingForces v1, double val)
        {
            try
            {
                // Returns null for a null tree rather than throwing, so a null can pass through a
                // chain of scalings.
                if (v1 == null)
                    return null;
                BuildingForces brc = new BuildingForces();
                for (int i = 0; i < v1.floorForces.Count; i++)
                {
                    FloorForces ff = new FloorForces();
                    // The floor number and all lists are rebuilt rather than reused, so changing
                    // the result later does not affect v1.
                    ff.floor = v1.floorForces[i].floor;

                    for (int j = 0; j < v1.floorForces[i].wallForces.Count; j++)
                    {
                        WallForcesBase wfb = new WallForcesBase();
                        wfb.wall = v1.floorForces[i].wallForces[j].wall;
                        wfb.floor = v1.floorForces[i].wallForces[j].floor;
                        // Scaling by 0 gives an all-zero tree of the same shape. Scaling by -1
                        // flips every sign.
                        wfb.F_top = v1.floorForces[i].wallForces[j].F_top * val;
                        wfb.Q_top = v1.floorForces[i].wallForces[j].Q_top * val;
                        wfb.M_top = v1.floorForces[i].wallForces[j].M_top * val;
                        wfb.F_middle = v1.floorForces[i].wallForces[j].F_middle * val;
                        wfb.Q_middle = v1.floorForces[i].wallForces[j].Q_middle * val;
                        wfb.M_middle = v1.floorForces[i].wallForces[j].M_middle * val;
                        wfb.F_bottom = v1.floorForces[i].wallForces[j].F_bottom * val;
                        wfb.Q_bottom = v1.floorForces[i].wallForces[j].Q_bottom * val;
                        wfb.M_bottom = v1.floorForces[i].wallForces[j].M_bottom * val;
                        ff.wallForces.Add(wfb);
                    }
                    // Supports are scaled one value at a time, top and bottom alike.
                    for (int j = 0; j < v1.floorForces[i].supportForces.Count; j++)
                    {
                        SupportForcesBase sfb = new SupportForcesBase();
                        sfb.support = v1.floorForces[i].supportForces[j].support;
                        sfb.floor = v1.floorForces[i].supportForces[j].floor;
                        sfb.Nx_top = v1.floorForces[i].supportForces[j].Nx_top * val;
                        sfb.Nx_bottom = v1.floorForces[i].supportForces[j].Nx_bottom * val;
                        sfb.Qy_top = v1.floorForces[i].supportForces[j].Qy_top * val;
                        sfb.Qy_bottom = v1.floorForces[i].supportForces[j].Qy_bottom * val;
                        sfb.Qz_top = v1.floorForces[i].supportForces[j].Qz_top * val;
                        sfb.Qz_bottom = v1.floorForces[i].supportForces[j].Qz_bottom * val;
                        sfb.Mx_top = v1.floorForces[i].supportForces[j].Mx_top * val;
                        sfb.Mx_bottom = v1.floorForces[i].supportForces[j].Mx_bottom * val;
                        sfb.My_top = v1.floorForces[i].supportForces[j].My_top * val;
                        sfb.My_bottom = v1.floorForces[i].supportForces[j].My_bottom * val;
                        sfb.Mz_top = v1.floorForces[i].supportForces[j].Mz_top * val;
                        sfb.Mz_bottom = v1.floorForces[i].supportForces[j].Mz_bottom * val;
                        ff.supportForces.Add(sfb);
                    }
                    // Joist elements are scaled the same way, and their lengths are left alone.
                    for (int j = 0; j < v1.floorForces[i].joistForces.Count; j++)
                    {
                        JoistForcesBase jfb = new JoistForcesBase();
                        jfb.joist = v1.floorForces[i].joistForces[j].joist;
                        jfb.floor = v1.floorForces[i].joistForces[j].floor;
                        for (int k = 0; k < v1.floorForces[i].joistForces[j].eleResults.Count; k++)
                        {
                            JoistEleForces jef = new JoistEleForces();
                            jef.ele = v1.floorForces[i].joistForces[j].eleResults[k].ele;
                            // The length keeps v1's value at any scale factor.
                            jef.length = v1.floorForces[i].joistForces[j].eleResults[k].length;
                            jef.A_Nx = v1.floorForces[i].joistForces[j].eleResults[k].A_Nx * val;
                            jef.A_Qy = v1.floorForces[i].joistForces[j].eleResults[k].A_Qy * val;
                            jef.A_Qz = v1.floorForces[i].joistForces[j].eleResults[k].A_Qz * val;
                            jef.A_Mx = v1.floorForces[i].joistForces[j].eleResults[k].A_Mx * val;
                            jef.A_My = v1.floorForces[i].joistForces[j].eleResults[k].A_My * val;
                            jef.A_Mz = v1.floorForces[i].joistForces[j].eleResults[k].A_Mz * val;
                            jef.B_Nx = v1.floorForces[i].joistForces[j].eleResults[k].B_Nx * val;
                            jef.B_Qy = v1.floorForces[i].joistForces[j].eleResults[k].B_Qy * val;
                            jef.B_Qz = v1.floorForces[i].joistForces[j].eleResults[k].B_Qz * val;
                            jef.B_Mx = v1.floorForces[i].joistForces[j].eleResults[k].B_Mx * val;
                            jef.B_My = v1.floorForces[i].joistForces[j].eleResults[k].B_My * val;
                            jef.B_Mz = v1.floorForces[i].joistForces[j].eleResults[k].B_Mz * val;
                            jfb.eleResults.Add(jef);
                        }
                        ff.joistForces.Add(jfb);
                    }
                    // Floors keep v1's order in the scaled result.
                    brc.floorForces.Add(ff);
                }
                return brc;
            }
            catch (Exception)
            {
                // This catch returns null on failure, as the other operators do.
                return null;
            }
        }
        /// <summary>
        /// Puts the number first by calling the other overload, so 1.5 * f and f * 1.5 give
        /// identical trees.
        /// </summary>
        public static BuildingForces operator *(double val, BuildingForces v1)
        {
            return v1 * val;
        }
        /// <summary>
        /// Overloads the complement operator to take the square root of every force value. The
        /// shape, the identity fields and the joist lengths stay the same. Math.Sqrt returns NaN
        /// for negative input rather than throwing, so a negative value such as -4 becomes NaN in
        /// the result, not a null tree. Example: 25 becomes 5.
        /// </summary>
        public static BuildingForces operator ~(BuildingForces v1)
        {
            try
            {
                // Only a null tree returns null here. Bad values come back as NaN entries and do
                // not set off the catch.
                if (v1 == null)
                    return null;
                BuildingForces brc = new BuildingForces();
                for (int i = 0; i < v1.floorForces.Count; i++)
                {
                    FloorForces ff = new FloorForces();
                    // The floor number is copied through unchanged. Only the force doubles are
                    // rooted.
                    ff.floor = v1.floorForces[i].floor;

                    for (int j = 0; j < v1.floorForces[i].wallForces.Count; j++)
                    {
                        WallForcesBase wfb = new WallForcesBase();
                        wfb.wall = v1.floorForces[i].wallForces[j].wall;
                        wfb.floor = v1.floorForces[i].wallForces[j].floor;
                        // Math.Sqrt(0) is 0, so zeroed walls stay zero under ~.
                        wfb.F_top = Math.Sqrt(v1.floorForces[i].wallForces[j].F_top);
                        wfb.Q_top = Math.Sqrt(v1.floorForces[i].wallForces[j].Q_top);
                        wfb.M_top = Math.Sqrt(v1.floorForces[i].wallForces[j].M_top);
                        wfb.F_middle = Math.Sqrt(v1.floorForces[i].wallForces[j].F_middle);
                        wfb.Q_middle = Math.Sqrt(v1.floorForces[i].wallForces[j].Q_middle);
                        wfb.M_middle = Math.Sqrt(v1.floorForces[i].wallForces[j].M_middle);
                        wfb.F_bottom = Math.Sqrt(v1.floorForces[i].wallForces[j].F_bottom);
                        wfb.Q_bottom = Math.Sqrt(v1.floorForces[i].wallForces[j].Q_bottom);
                        wfb.M_bottom = Math.Sqrt(v1.floorForces[i].wallForces[j].M_bottom);
                        ff.wallForces.Add(wfb);
                    }
                    // Support values are rooted one by one. Any negative one becomes NaN
                    // independently of the rest.
                    for (int j = 0; j < v1.floorForces[i].supportForces.Count; j++)
                    {
                        SupportForcesBase sfb = new SupportForcesBase();
                        sfb.support = v1.floorForces[i].supportForces[j].support;
                        sfb.floor = v1.floorForces[i].supportForces[j].floor;
                        sfb.Nx_top = Math.Sqrt(v1.floorForces[i].supportForces[j].Nx_top);
                        sfb.Nx_bottom = Math.Sqrt(v1.floorForces[i].supportForces[j].Nx_bottom);
                        sfb.Qy_top = Math.Sqrt(v1.floorForces[i].supportForces[j].Qy_top);
                        sfb.Qy_bottom = Math.Sqrt(v1.floorForces[i].supportForces[j].Qy_bottom);
                        sfb.Qz_top = Math.Sqrt(v1.floorForces[i].supportForces[j].Qz_top);
                        sfb.Qz_bottom = Math.Sqrt(v1.floorForces[i].supportForces[j].Qz_bottom);
                        sfb.Mx_top = Math.Sqrt(v1.floorForces[i].supportForces[j].Mx_top);
                        sfb.Mx_bottom = Math.Sqrt(v1.floorForces[i].supportForces[j].Mx_bottom);
                        sfb.My_top = Math.Sqrt(v1.floorForces[i].supportForces[j].My_top);
                        sfb.My_bottom = Math.Sqrt(v1.floorForces[i].supportForces[j].My_bottom);
                        sfb.Mz_top = Math.Sqrt(v1.floorForces[i].supportForces[j].Mz_top);
                        sfb.Mz_bottom = Math.Sqrt(v1.floorForces[i].supportForces[j].Mz_bottom);
                        ff.supportForces.Add(sfb);
                    }
                    // Joist element values are rooted the same way, with ele and length copied.
                    for (int j = 0; j < v1.floorForces[i].joistForces.Count; j++)
                    {
                        JoistForcesBase jfb = new JoistForcesBase();
                        jfb.joist = v1.floorForces[i].joistForces[j].joist;
                        jfb.floor = v1.floorForces[i].joistForces[j].floor;
                        for (int k = 0; k < v1.floorForces[i].joistForces[j].eleResults.Count; k++)
                        {
                            JoistEleForces jef = new JoistEleForces();
                            jef.ele = v1.floorForces[i].joistForces[j].eleResults[k].ele;
                            // The length is not rooted. It keeps its real value through any chain
                            // of operators.
                            jef.length = v1.floorForces[i].joistForces[j].eleResults[k].length;
                            jef.A_Nx = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].A_Nx);
                            jef.A_Qy = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].A_Qy);
                            jef.A_Qz = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].A_Qz);
                            jef.A_Mx = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].A_Mx);
                            jef.A_My = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].A_My);
                            jef.A_Mz = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].A_Mz);
                            jef.B_Nx = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].B_Nx);
                            jef.B_Qy = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].B_Qy);
                            jef.B_Qz = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].B_Qz);
                            jef.B_Mx = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].B_Mx);
                            jef.B_My = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].B_My);
                            jef.B_Mz = Math.Sqrt(v1.floorForces[i].joistForces[j].eleResults[k].B_Mz);
                            jfb.eleResults.Add(jef);
                        }
                        ff.joistForces.Add(jfb);
                    }
                    // Floors are added in v1's order, as in every operator.
                    brc.floorForces.Add(ff);
                }
                return brc;
            }
            catch (Exception)
            {
                // This catch returns null, but given the null check above, only a malformed tree,
                // such as one with null list entries, would reach it.
                return null;
            }
        }

        /// <summary>
        /// Nullt die Kräfte  aller Etagen ausser der angegegebenen
        /// </summary>
        /// <param name="floorToKeep"></param>
        public void ZeroOtherFloors(int floorToKeep)
        {
            // Works in place and returns nothing. floorToKeep is a position in floorForces, not a
            // value of the floor field. Example: with three floors and floorToKeep 1, positions 0
            // and 2 are zeroed. A negative or out-of-range value zeroes every floor.
            try
            {
                for (int i = 0; i < this.floorForces.Count; i++)
                {
                    // Compares the loop index, so floors whose floor field is out of order
                    // relative to their list position are matched by position only.
                    if (i != floorToKeep)  // Prüfe, ob es ungleich der zu behaltenden Etage ist
                    {
                        // 1. Setze Wände auf Null
                        for (int j = 0; j < this.floorForces[i].wallForces.Count; j++)
                        {
                            // Only force values are cleared. Wall and floor identity stay, so the
                            // tree keeps its shape and can still be combined with other trees.
                            this.floorForces[i].wallForces[j].F_top = 0;
                            this.floorForces[i].wallForces[j].Q_top = 0;
                            this.floorForces[i].wallForces[j].M_top = 0;
                            this.floorForces[i].wallForces[j].F_middle = 0;
                            this.floorForces[i].wallForces[j].Q_middle = 0;
                            this.floorForces[i].wallForces[j].M_middle = 0;
                            this.floorForces[i].wallForces[j].F_bottom = 0;
                            this.floorForces[i].wallForces[j].Q_bottom = 0;
                            this.floorForces[i].wallForces[j].M_bottom = 0;
                        }

                        // 2. Setze Support-Kräfte auf Null
                        for (int j = 0; j < this.floorForces[i].supportForces.Count; j++)
                        {
                            // Every one of the twelve support values is set to zero, and support
                            // and floor keep their values.
                            this.floorForces[i].supportForces[j].Nx_top = 0;
                            this.floorForces[i].supportForces[j].Nx_bottom = 0;
                            this.floorForces[i].supportForces[j].Qy_top = 0;
                            this.floorForces[i].supportForces[j].Qy_bottom = 0;
                            this.floorForces[i].supportForces[j].Qz_top = 0;
                            this.floorForces[i].supportForces[j].Qz_bottom = 0;
                            this.floorForces[i].supportForces[j].Mx_top = 0;
                            this.floorForces[i].supportForces[j].Mx_bottom = 0;
                            this.floorForces[i].supportForces[j].My_top = 0;
                            this.floorForces[i].supportForces[j].My_bottom = 0;
                            this.floorForces[i].supportForces[j].Mz_top = 0;
                            this.floorForces[i].supportForces[j].Mz_bottom = 0;
                        }

                        // 3. Setze Joist-Kräfte auf Null
                        for (int j = 0; j < this.floorForces[i].joistForces.Count; j++)
                        {
                            // Joist element values are cleared, but ele and length are kept, so
                            // the zeroed tree still lines up element by element.
                            for (int k = 0; k < this.floorForces[i].joistForces[j].eleResults.Count; k++)
                            {
                                this.floorForces[i].joistForces[j].eleResults[k].A_Nx = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].A_Qy = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].A_Qz = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].A_Mx = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].A_My = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].A_Mz = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].B_Nx = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].B_Qy = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].B_Qz = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].B_Mx = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].B_My = 0;
                                this.floorForces[i].joistForces[j].eleResults[k].B_Mz = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
    /// <summary>
    /// Dimensioning output of one wall element, linked to its input record through wder. The arrays
    /// are null until assigned, and their lengths are not fixed here.
    /// </summary>
    public class WallElementDimensioningResult
    {
        /// <summary>
        /// Holds a reference to the input element record, so the element's floor, wall and element
        /// number are read through it rather than repeated here.
        /// </summary>
        public WallDimElementResult wder;
        /// <summary>
        /// Stays null until the producing code assigns it. Readers should check for null before
        /// indexing.
        /// </summary>
        public double[] gztResult;
        public double[] rissResult;
        public double[] robustResult;
        public double asx;
        public double asy;
        /// <summary>
        /// Bools default to false, so an unset result reads as false, not as unknown.
        /// </summary>
        public bool betonreicht;
        public double druckbew;
        public bool maxbeweingehalten;
        public double theta;
    }
    /// <summary>
    /// Dimensioning output of one joist element. The A_ and B_ prefixes follow the same naming as
    /// JoistEleForces. ele starts at -1 until assigned.
    /// </summary>
    public class JoistElementDimensioningResult
    {
        public int ele = -1;
        public double A_ned;
        public double A_med;
        public double B_ned;
        public double B_med;
        public double A_S1;
        public double A_S2;
        public double B_S1;
        public double B_S2;
    }
    /// <summary>
    /// Slab counterpart of WallElementDimensioningResult: the input record plus three result
    /// arrays, all null until set.
    /// </summary>
    public class SlabElementDimensioningResult
    {
        public SlabDimElementResult sder;
        public double[] gztResult;
        public double[] rissResult;
        public double[] robustResult;
    }
    /// <summary>
    /// Collects the element results of one wall, plus a single ned_bottom value for the whole wall.
    /// floor and wall stay -1 until set.
    /// </summary>
    public class WallDimensioningResults
    {
        public int floor = -1;
        public int wall = -1;
        public double ned_bottom;
        /// <summary>
        /// The list starts empty, and elements keep the order in which they were added.
        /// </summary>
        public List<WallElementDimensioningResult> elementResults = new List<WallElementDimensioningResult>();
    }
    /// <summary>
    /// Collects the element results of one joist. floor and joist default to -1, and elements keep
    /// the order in which they were added.
    /// </summary>
    public class JoistDimensioningResults
    {
        public int floor = -1;
        public int joist = -1;
        public List<JoistElementDimensioningResult> elementResults = new List<JoistElementDimensioningResult>();
    }
}
