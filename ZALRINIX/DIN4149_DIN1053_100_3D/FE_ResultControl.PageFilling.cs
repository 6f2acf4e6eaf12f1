/*
 * Shows the finite-element result pages of a result control. For the chosen load case, floor and
 * wall it shows the wall's end forces, force sums over the whole floor, six force curves along the
 * wall and a floor mass figure. The combo-box handlers send work to the static or dynamic fill
 * method, depending on the boolean value of the result radio group. They then refresh the gradient
 * drawing and the support table. Other methods fill the eigenfrequency table, set up the wind,
 * summary and earthquake pages, list failing walls per combination, and find materials by id.
 * Combo-box indices are used directly as indices into building.me force lists, so item order must
 * match result order.
 */
namespace ZALRINIX
{
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraTreeList.Nodes;
    using ZALRINIX.Properties;
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.Windows.Forms;

    public partial class FE_ResultControl : BaseResultControl
    {
        /// <summary>
        /// Builds the static wall view in three stages: the text fields for one wall, the
        /// floor-wide sums, and then the curves, the floor mass and the reaction sums. With
        /// simpleWalls set, it stops after the sums. Any exception is caught and dropped, so the
        /// stages that ran before it keep their new values and later controls keep their old ones.
        /// </summary>
        private void fillWallCharts()
        {
            // SelectedIndex is -1 when nothing is chosen, so the guard below leaves the view
            // untouched until all three boxes have a selection.
            int linearLoadcase = this.comboBoxEditFeLoadcase.SelectedIndex;
            int floor = this.comboBoxEditFeFloor.SelectedIndex;
            int wall = this.comboBoxEditFeWall.SelectedIndex;
            if ((linearLoadcase < 0) || ((floor < 0) || (wall < 0)))
            {
                return;
            }
            try
            {
                double globalFactor = 1.0;
                // Load cases 0 through 7 show shear and moment with the sign flipped, and normal
                // forces are never flipped. Example: Q_bottom 12.5 shows as -12.50 for load case 3
                // and as 12.50 for load case 8.
                if ((linearLoadcase >= 0) && (linearLoadcase <= 7))
                {
                    globalFactor = -1.0;
                }
                // The "f2" format gives two decimals in the current culture, so the decimal
                // separator follows the user's locale.
                this.textEditnormalForceBottom.Text = this.building.me.linearForces[linearLoadcase].floorForces[floor].wallForces[wall].F_bottom.ToString("f2");
                this.textEditshearForceBottom.Text = (globalFactor * this.building.me.linearForces[linearLoadcase].floorForces[floor].wallForces[wall].Q_bottom).ToString("f2");
                this.textEditmomentumBottom.Text = (globalFactor * this.building.me.linearForces[linearLoadcase].floorForces[floor].wallForces[wall].M_bottom).ToString("f2");
                this.textEditnormalForceTop.Text = this.building.me.linearForces[linearLoadcase].floorForces[floor].wallForces[wall].F_top.ToString("f2");
                this.textEditshearForceTop.Text = (globalFactor * this.building.me.linearForces[linearLoadcase].floorForces[floor].wallForces[wall].Q_top).ToString("f2");
                this.textEditmomentumTop.Text = (globalFactor * this.building.me.linearForces[linearLoadcase].floorForces[floor].wallForces[wall].M_top).ToString("f2");
                // These sums run over every wall of the selected floor, so the selected wall index
                // plays no part in them.
                double Fb = 0.0,
                    Qbx = 0.0,
                    Qby = 0.0,
                    Ft = 0.0,
                    Qtx = 0.0,
                    Qty = 0.0;
                // With simpleWalls the factor goes back to 1 before summing, so the sums stay
                // unflipped even for load cases 0 to 7. The single-wall fields above are still
                // flipped.
                if (this.building.pm.simpleWalls)
                {
                    globalFactor = 1.0;
                }
                foreach (MeshEvidence.WallForces forces in this.building.me.linearForces[linearLoadcase].floorForces[floor].wallForces)
                {
                    // Each wall's geometry is found through the floor and wall numbers stored in
                    // the force record, not through the loop position. Subtracting pi/2 from the
                    // normal angle turns the shear onto the wall's own direction before it is
                    // split into x and y. Example: normal angle pi/2 gives rad 0, so all of Q goes
                    // to x; normal angle pi gives rad pi/2, so all of Q goes to y.
                    double rad = this.building.floors[forces.floor].walls[forces.wall].NormalAngle - (Math.PI / 2.0);

                    // Normal forces are added as they are, with no projection, because they are
                    // not split into directions.
                    Fb += forces.F_bottom;
                    Qbx += Math.Cos(rad) * forces.Q_bottom * globalFactor;
                    // Both parts keep their sign, so walls with opposite shears cancel in the
                    // sums.
                    Qby += Math.Sin(rad) * forces.Q_bottom * globalFactor;

                    Ft += forces.F_top;
                    Qtx += Math.Cos(rad) * forces.Q_top * globalFactor;
                    Qty += Math.Sin(rad) * forces.Q_top * globalFactor;
                }

                // Support forces add only to the normal-force sums; the shear sums hold walls
                // alone.
                double SFb = 0.0,
                    SFt = 0.0;
                for (int i = 0; i < this.building.me.linearForces[linearLoadcase].floorForces[floor].supportForces.Count; i++)
                {
                    SFb += this.building.me.linearForces[linearLoadcase].floorForces[floor].supportForces[i].F_bottom;
                    SFt += this.building.me.linearForces[linearLoadcase].floorForces[floor].supportForces[i].F_top;
                }
                // Example: walls with F_bottom 100 and 50 plus a support with 20 give 170.00 in
                // the bottom sum.
                this.textEditNormalForceSumBottom.Text = (Fb + SFb).ToString("f2");
                this.textEditShearForceSumBottom_x.Text = Qbx.ToString("f2");
                this.textEditShearForceSumBottom_y.Text = Qby.ToString("f2");

                this.textEditNormalForceSumTop.Text = (Ft + SFt).ToString("f2");
                this.textEditShearForceSumTop_x.Text = Qtx.ToString("f2");
                this.textEditShearForceSumTop_y.Text = Qty.ToString("f2");

                // Returning here leaves the charts, the floor mass and the reaction sums as they
                // were for the previous selection.
                if (this.building.pm.simpleWalls)
                {
                    return;
                }

                // The element stresses and bar forces of the whole load case are read from the
                // static result file into the two lists, which are passed by ref.
                BubAccess ba = new BubAccess(null);
                List<ElementSpannung> elementSpannungen = null;
                List<StabKraft> stabKraft = null;
                ba.BubGetLinearLoadcaseData_Spannungen(linearLoadcase, this.building.mr.StaticFileName,
                    ref elementSpannungen, ref stabKraft);
                ZALRINIX.WallForcesPointLists wallForcesPointLists = new ZALRINIX.WallForcesPointLists();
                // Turns the raw results into six point lists (normal force, shear and moment, at
                // the top and at the bottom) for the selected floor and wall only.
                this.building.mr.GetWallForcesPointLists(elementSpannungen, stabKraft, ref wallForcesPointLists, floor, wall);
                // The raw lists are emptied once the point lists have been built from them.
                elementSpannungen.Clear();
                stabKraft.Clear();
                // The format gets the 1-based wall number as its first argument and the 1-based
                // floor number as its second.
                this.Text = string.Format(ZALRINIX.Properties.Text_Common.FormatString_Floor_y_Wall_x,
                    wall + 1, floor + 1);

                // Only series 0 of each chart is used. It is cleared before refilling, so points
                // never pile up across selections.
                this.chartControlNormalForceTop.Series[0].Points.Clear();
                foreach (SeriesPoint sp in wallForcesPointLists.FtopList)
                {
                    this.chartControlNormalForceTop.Series[0].Points.Add(sp);
                }
                this.chartControlShearforceTop.Series[0].Points.Clear();
                // For load cases 0 to 3 without excentricityStatic, the shear curve is drawn as a
                // zero line at the same arguments, so the x positions stay as they were. This
                // range is narrower than the 0 to 7 range used for the sign flip. Example: load
                // case 2 plots zeros, load case 4 plots the values read.
                if (!this.building.excentricityStatic && (linearLoadcase <= 3))
                {
                    foreach (SeriesPoint sp in wallForcesPointLists.QtopList)
                    {
                        this.chartControlShearforceTop.Series[0].Points.Add(new SeriesPoint(sp.NumericalArgument, new double[] { 0.0 }));
                    }
                }
                else
                {
                    foreach (SeriesPoint sp in wallForcesPointLists.QtopList)
                    {
                        this.chartControlShearforceTop.Series[0].Points.Add(sp);
                    }
                }

                this.chartControlMomentumTop.Series[0].Points.Clear();
                // Same zero-line rule as for the top shear curve, applied to the top moment.
                if (!this.building.excentricityStatic && (linearLoadcase <= 3))
                {
                    foreach (SeriesPoint sp in wallForcesPointLists.MtopList)
                    {
                        this.chartControlMomentumTop.Series[0].Points.Add(new SeriesPoint(sp.NumericalArgument, new double[] { 0.0 }));
                    }
                }
                else
                {
                    foreach (SeriesPoint sp in wallForcesPointLists.MtopList)
                    {
                        this.chartControlMomentumTop.Series[0].Points.Add(sp);
                    }
                }

                this.chartControlNormalforceBottom.Series[0].Points.Clear();
                foreach (SeriesPoint sp in wallForcesPointLists.FbottomList)
                {
                    this.chartControlNormalforceBottom.Series[0].Points.Add(sp);
                }
                this.chartControlShearforceBottom.Series[0].Points.Clear();
                // Same zero-line rule, applied to the bottom shear curve.
                if (!this.building.excentricityStatic && (linearLoadcase <= 3))
                {
                    foreach (SeriesPoint sp in wallForcesPointLists.QbottomList)
                    {
                        this.chartControlShearforceBottom.Series[0].Points.Add(new SeriesPoint(sp.NumericalArgument, new double[] { 0.0 }));
                    }
                }
                else
                {
                    foreach (SeriesPoint sp in wallForcesPointLists.QbottomList)
                    {
                        this.chartControlShearforceBottom.Series[0].Points.Add(sp);
                    }
                }

                this.chartControlMomentumBottom.Series[0].Points.Clear();
                // Same zero-line rule, applied to the bottom moment curve.
                if (!this.building.excentricityStatic && (linearLoadcase <= 3))
                {
                    foreach (SeriesPoint sp in wallForcesPointLists.MbottomList)
                    {
                        this.chartControlMomentumBottom.Series[0].Points.Add(new SeriesPoint(sp.NumericalArgument, new double[] { 0.0 }));
                    }
                }
                else
                {
                    foreach (SeriesPoint sp in wallForcesPointLists.MbottomList)
                    {
                        this.chartControlMomentumBottom.Series[0].Points.Add(sp);
                    }
                }

                // Totallasten der Decke aufsummieren
                this.CalcFloorMass(floor);

                // The reaction forces are read for the whole load case, with no filter by floor,
                // so the sums below are the same for every floor and wall.
                List<Auflagerkraft> auflagerKraefte = new List<Auflagerkraft>();
                ba.BubGetLinearLoadcaseData_Auflagerkraefte(linearLoadcase, this.building.mr.StaticFileName, ref auflagerKraefte);
                double AuflagerkraftxSum = 0.0,
                    AuflagerkraftySum = 0.0,
                    AuflagerkraftzSum = 0.0,
                    MomentopkraftxSum = 0.0,
                    MomentopkraftySum = 0.0,
                    MomentopkraftzSum = 0.0;
                foreach (Auflagerkraft Auflagerkraft in auflagerKraefte)
                {
                    AuflagerkraftxSum += Auflagerkraft.Kx;
                    AuflagerkraftySum += Auflagerkraft.Ky;
                    AuflagerkraftzSum += Auflagerkraft.Kz;
                    MomentopkraftxSum += Auflagerkraft.Mx;
                    MomentopkraftySum += Auflagerkraft.My;
                    MomentopkraftzSum += Auflagerkraft.Mz;
                }
                // The three force-reaction sums and their labels are visible only in debug builds.
                // They are shown with three decimals rather than two.
                if (Global.IsDebug)
                {
                    this.labelControlAuflagerSummeZ.Visible = true;
                    this.textEditAuflagerSummeZ.Visible = true;
                    this.textEditAuflagerSummeZ.Text = AuflagerkraftzSum.ToString("f3");
                    this.labelControlAuflagerSummeX.Visible = true;
                    this.textEditAuflagerSummeX.Visible = true;
                    this.textEditAuflagerSummeX.Text = AuflagerkraftxSum.ToString("f3");
                    this.labelControlAuflagerSummeY.Visible = true;
                    this.textEditAuflagerSummeY.Visible = true;
                    this.textEditAuflagerSummeY.Text = AuflagerkraftySum.ToString("f3");
                }
                else
                {
                    this.labelControlAuflagerSummeZ.Visible = false;
                    this.textEditAuflagerSummeZ.Visible = false;
                    this.labelControlAuflagerSummeX.Visible = false;
                    this.textEditAuflagerSummeX.Visible = false;
                    this.labelControlAuflagerSummeY.Visible = false;
                    this.textEditAuflagerSummeY.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works out a floor mass figure. It is the slab weight over the net area, plus half the
        /// weight of this floor's walls and supports, plus all of its joists. For every floor but
        /// the top one, it also adds half of the walls and supports of the floor above. The net
        /// area and the final sum go into two text fields, and any exception ends the method
        /// quietly.
        /// </summary>
        private void CalcFloorMass(int floor)
        {
            try
            {
                double floorSum = 0.0;
                PrepareMesh._floor floorPrep = this.building.pm.preparedBuilding.floors[floor];
                // The net area is the slab polygon area minus every hole polygon area. Example:
                // 200000 minus one hole of 20000 gives 180000, shown below as 18.00 after dividing
                // by 10000.
                double floorArea = floorPrep.slab.poly.Area();
                foreach (PrepareMesh._hole hole in floorPrep.holes)
                {
                    floorArea -= hole.poly.Area();
                }

                this.textEditFloorArea.Text = (floorArea / 10000.0).ToString("f2");
                double qNfactor = 0.0;
                // Every floor except the last uses value2 of the use-type parameter, and the last
                // floor (index Count-1) uses value1. UseType is 1-based, so it is reduced by one
                // for the index. Example: with 3 floors, floors 0 and 1 use value2 and floor 2
                // uses value1.
                if (floor < building.floors.Count - 1)
                {
                    qNfactor = DIN4149_base.dinParams.useTypeParams[building.UseType - 1].value2;
                }
                else
                {
                    qNfactor = DIN4149_base.dinParams.useTypeParams[building.UseType - 1].value1;
                }
                Floor slab = building.floors[floor];
                // Example: SelfWeight 5, CombinationCoefficient 0.5, qNfactor 1 and LiveLoad 2
                // give 6. Times an area of 18 that is 108, and divided by 9.81 it is about 11.01.
                double floorWeight = ((slab.slab.SelfWeight + slab.slab.CombinationCoefficient * qNfactor * slab.slab.LiveLoad) * (floorArea / 10000.0)) / 9.81;
                double wallSum = 0.0;
                int numberOfWalls = 0;
                foreach (PrepareMesh._wall wall in floorPrep.walls)
                {
                    // Only the first nrwalls entries count. The counter rises for every entry, so
                    // any later entries in the list are skipped.
                    if (numberOfWalls < floorPrep.nrwalls)
                    {
                        double wallArea = wall.newlength * floorPrep.height;
                        MaterialWall mat = this.getWallMat(wall.material_id);
                        // Example: Width 240, length 500 and height 250 give a wall area of
                        // 125000. Then 0.24 times 125000 over 10000 is 3, and with Rohdichte 1800
                        // that is 3 times 1.8, which is 5.4.
                        double wallW = (((mat.Width / 1000.0) * wallArea) / 10000.0) * System.Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
                        double ownW = System.Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Ausbaulast]);
                        // The Ausbaulast part scales with height/100 times length/100, and is then
                        // multiplied by 1000/9.81 and added after dividing by 1000. Example: 2.5
                        // times 5 times 1 is 12.5, which becomes about 1274.2 and adds about
                        // 1.274. A NaN result is left out, while wallW is always added.
                        double addW = (floorPrep.height / 100.0) * (wall.newlength / 100.0) * ownW;
                        addW = ((addW * 1000.0) / 9.81);
                        wallSum += wallW;
                        if (!double.IsNaN(addW))
                        {
                            wallSum += addW / 1000.0;
                        }
                    }
                    numberOfWalls++;
                }
                double joistSum = 0.0;
                foreach (PrepareMesh._joist joist in floorPrep.joists)
                {
                    MaterialJoist mat = this.getJoistMat(joist.material_id);
                    // The section is two rectangles: Bm by Dp, plus B0 by the remaining depth
                    // D0-Dp. Example: 100 by 50 plus 60 by 150 is 14000, which becomes 0.014 after
                    // dividing by 1000000. Joists have no count limit, unlike walls and supports.
                    double area = (mat.Bm * mat.Dp) + (mat.B0 * (mat.D0 - mat.Dp));
                    area = area / 1000000.0;
                    double w = (joist.newlength / 100.0) * area * System.Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
                    joistSum += w;
                }

                double supportSum = 0.0;
                int numberOfSupports = 0;
                foreach (PrepareMesh._support support in floorPrep.supports)
                {
                    if (numberOfSupports < floorPrep.nrsupports)
                    {
                        MaterialSupport mat = this.getSupMat(support.material_id);
                        // The support weight is height times the material area, scaled by 1/100
                        // and 1/1000000, times Rohdichte/1000. Only the first nrsupports entries
                        // are counted.
                        double w = ((floorPrep.height * mat.Area / 100.0) / 1000000.0) * System.Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
                        supportSum += w;
                    }
                    numberOfSupports++;
                }

                // Walls and supports count at half weight, and slab and joists at full weight.
                floorSum = floorWeight + (0.5 * wallSum) + (0.5 * supportSum) + joistSum;
                this.textEditFloorSum.Text = floorSum.ToString("f2");
                // This block runs for every floor below the top one. The text field written just
                // above is then overwritten with the larger sum. Joists of the floor above are not
                // added.
                if (floor < building.floors.Count - 1)
                {
                    // From here on, floorPrep refers to the floor above, and its own storey height
                    // is used for the wall and support areas.
                    floorPrep = this.building.pm.preparedBuilding.floors[floor + 1];
                    wallSum = 0.0;
                    numberOfWalls = 0;
                    foreach (PrepareMesh._wall wall in floorPrep.walls)
                    {
                        if (numberOfWalls < floorPrep.nrwalls)
                        {
                            double wallArea = wall.newlength * floorPrep.height;
                            MaterialWall mat = this.getWallMat(wall.material_id);
                            double wallW = (((mat.Width / 1000.0) * wallArea) / 10000.0) * System.Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
                            double ownW = System.Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Ausbaulast]);
                            double addW = (floorPrep.height / 100.0) * (wall.newlength / 100.0) * ownW;
                            addW = ((addW * 1000.0) / 9.81);
                            wallSum += wallW;
                            if (!double.IsNaN(addW))
                            {
                                wallSum += addW / 1000.0;
                            }
                        }
                        numberOfWalls++;
                    }

                    supportSum = 0.0;
                    numberOfSupports = 0;
                    foreach (PrepareMesh._support support in floorPrep.supports)
                    {
                        if (numberOfSupports < floorPrep.nrsupports)
                        {
                            MaterialSupport mat = this.getSupMat(support.material_id);
                            double w = ((floorPrep.height * mat.Area / 100.0) / 1000000.0) * System.Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
                            supportSum += w;
                        }
                        numberOfSupports++;
                    }

                    floorSum = floorSum + (0.5 * wallSum) + (0.5 * supportSum);
                    this.textEditFloorSum.Text = floorSum.ToString("f2");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Dynamic counterpart of fillWallCharts, reading dynamicForces and the dynamic result
        /// file. Unlike the static view, it flips no signs, zeroes no curve and shows no reaction
        /// sums.
        /// </summary>
        private void fillDynamicWallCharts()
        {
            // Here the load-case index points into dynamicForces. The radio-group handler sizes
            // that list at twice the eigenmode count plus four.
            int linearLoadcase = this.comboBoxEditFeLoadcase.SelectedIndex;
            int floor = this.comboBoxEditFeFloor.SelectedIndex;
            int wall = this.comboBoxEditFeWall.SelectedIndex;
            if ((linearLoadcase < 0) || ((floor < 0) || (wall < 0)))
            {
                return;
            }
            try
            {
                this.textEditnormalForceBottom.Text = this.building.me.dynamicForces[linearLoadcase].floorForces[floor].wallForces[wall].F_bottom.ToString("f2");
                this.textEditshearForceBottom.Text = this.building.me.dynamicForces[linearLoadcase].floorForces[floor].wallForces[wall].Q_bottom.ToString("f2");
                this.textEditmomentumBottom.Text = this.building.me.dynamicForces[linearLoadcase].floorForces[floor].wallForces[wall].M_bottom.ToString("f2");
                this.textEditnormalForceTop.Text = this.building.me.dynamicForces[linearLoadcase].floorForces[floor].wallForces[wall].F_top.ToString("f2");
                this.textEditshearForceTop.Text = this.building.me.dynamicForces[linearLoadcase].floorForces[floor].wallForces[wall].Q_top.ToString("f2");
                this.textEditmomentumTop.Text = this.building.me.dynamicForces[linearLoadcase].floorForces[floor].wallForces[wall].M_top.ToString("f2");
                double Fb = 0.0,
                    Qbx = 0.0,
                    Qby = 0.0,
                    Ft = 0.0,
                    Qtx = 0.0,
                    Qty = 0.0;
                // Same projection onto x and y as in the static view, taken from the wall's normal
                // angle minus pi/2.
                foreach (MeshEvidence.WallForces forces in this.building.me.dynamicForces[linearLoadcase].floorForces[floor].wallForces)
                {
                    double rad = this.building.floors[forces.floor].walls[forces.wall].NormalAngle - (Math.PI / 2.0);

                    Fb += forces.F_bottom;
                    Qbx += Math.Cos(rad) * forces.Q_bottom;
                    Qby += Math.Sin(rad) * forces.Q_bottom;

                    Ft += forces.F_top;
                    Qtx += Math.Cos(rad) * forces.Q_top;
                    Qty += Math.Sin(rad) * forces.Q_top;
                }
                double SFb = 0.0,
                    SFt = 0.0;
                for (int i = 0; i < this.building.me.dynamicForces[linearLoadcase].floorForces[floor].supportForces.Count; i++)
                {
                    SFb += this.building.me.dynamicForces[linearLoadcase].floorForces[floor].supportForces[i].F_bottom;
                    SFt += this.building.me.dynamicForces[linearLoadcase].floorForces[floor].supportForces[i].F_top;
                }
                this.textEditNormalForceSumBottom.Text = (Fb + SFb).ToString("f2");
                this.textEditShearForceSumBottom_x.Text = Qbx.ToString("f2");
                this.textEditShearForceSumBottom_y.Text = Qby.ToString("f2");

                this.textEditNormalForceSumTop.Text = (Ft + SFt).ToString("f2");
                this.textEditShearForceSumTop_x.Text = Qtx.ToString("f2");
                this.textEditShearForceSumTop_y.Text = Qty.ToString("f2");

                // With simpleWalls, the curves and the floor mass keep their values from the
                // previous selection.
                if (this.building.pm.simpleWalls)
                {
                    return;
                }
                BubAccess ba = new BubAccess(null);
                List<ElementSpannung> elementSpannungen = null;
                List<StabKraft> stabKraft = null;

                // Stresses and bar forces are read from the dynamic result file. The shared
                // point-list builder turns them into curves, as in the static view.
                ba.BubGetDynamicLoadcaseData_Spannungen(linearLoadcase, this.building.mr.DynamicFileName, ref elementSpannungen, ref stabKraft);
                ZALRINIX.WallForcesPointLists wallForcesPointLists = new ZALRINIX.WallForcesPointLists();
                this.building.mr.GetWallForcesPointLists(elementSpannungen, stabKraft, ref wallForcesPointLists, floor, wall);
                elementSpannungen.Clear();
                stabKraft.Clear();
                this.Text = string.Format(ZALRINIX.Properties.Text_Common.FormatString_Floor_y_Wall_x,
                    wall + 1, floor + 1);

                // All six curves are drawn exactly as read, including for the low load-case
                // numbers that the static view draws as zero lines.
                this.chartControlNormalForceTop.Series[0].Points.Clear();
                foreach (SeriesPoint sp in wallForcesPointLists.FtopList)
                {
                    this.chartControlNormalForceTop.Series[0].Points.Add(sp);
                }
                this.chartControlShearforceTop.Series[0].Points.Clear();
                foreach (SeriesPoint sp in wallForcesPointLists.QtopList)
                {
                    this.chartControlShearforceTop.Series[0].Points.Add(sp);
                }
                this.chartControlMomentumTop.Series[0].Points.Clear();
                foreach (SeriesPoint sp in wallForcesPointLists.MtopList)
                {
                    this.chartControlMomentumTop.Series[0].Points.Add(sp);
                }
                this.chartControlNormalforceBottom.Series[0].Points.Clear();
                foreach (SeriesPoint sp in wallForcesPointLists.FbottomList)
                {
                    this.chartControlNormalforceBottom.Series[0].Points.Add(sp);
                }
                this.chartControlShearforceBottom.Series[0].Points.Clear();
                foreach (SeriesPoint sp in wallForcesPointLists.QbottomList)
                {
                    this.chartControlShearforceBottom.Series[0].Points.Add(sp);
                }
                this.chartControlMomentumBottom.Series[0].Points.Clear();
                foreach (SeriesPoint sp in wallForcesPointLists.MbottomList)
                {
                    this.chartControlMomentumBottom.Series[0].Points.Add(sp);
                }

                // Totallasten der Decke aufsummieren
                this.CalcFloorMass(floor);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A true radio-group value means static results and false means dynamic ones. The same
        /// dispatch is used by the floor and load-case handlers.
        /// </summary>
        private void comboBoxEditWall_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((bool)this.radioGroupFeResult.EditValue)
            {
                this.fillWallCharts();
            }
            else
            {
                this.fillDynamicWallCharts();
            }
            this.InitBBForceGradient();
        }


        /// <summary>
        /// Rebuilds the wall list for the new floor, keeping the previous wall number where
        /// possible. It then sets the supports tab, refills the charts, the gradient and the
        /// support table.
        /// </summary>
        private void comboBoxEditWallFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            int floor = this.comboBoxEditFeFloor.SelectedIndex;
            if (floor > -1)
            {
                // The current wall is read before the item list is rebuilt, so it can be restored
                // afterwards.
                int selectedWall = this.comboBoxEditFeWall.SelectedIndex;

                this.comboBoxEditFeWall.Properties.Items.Clear();

                if (this.building.pm.simpleWalls)
                {
                    // Items are the strings "1" to nrwalls, so an item's index equals the 0-based
                    // wall index used by the force lists.
                    for (int i = 0; i < this.building.pm.preparedBuilding.floors[floor].nrwalls; i++)
                    {
                        this.comboBoxEditFeWall.Properties.Items.Add((i + 1).ToString());
                    }
                }
                else
                {
                    for (int i = 0; i < this.building.pm.preparedBuilding.floors[floor].nrwalls; i++)
                    {
                        this.comboBoxEditFeWall.Properties.Items.Add((i + 1).ToString());
                    }
                }

                // Example: wall index 4 was selected and the new floor has 3 walls, so the
                // selection falls back to index 0. A floor with no walls gets no selection.
                if ((selectedWall > -1) && (selectedWall < building.pm.preparedBuilding.floors[floor].nrwalls))
                {
                    this.comboBoxEditFeWall.SelectedIndex = selectedWall;
                }
                else if (building.pm.preparedBuilding.floors[floor].nrwalls > 0)
                {
                    this.comboBoxEditFeWall.SelectedIndex = 0;
                }
                // The supports tab depends on building.floors, while the support table rows come
                // from nrsupports in the prepared building.
                if (building.floors[floor].supports.Count == 0)
                {
                    this.xtraTabPageSupports.PageVisible = false;
                }
                else
                {
                    this.xtraTabPageSupports.PageVisible = true;
                }
            }
            // This runs even when no floor is selected; the fill methods then return at their own
            // index guard.
            if ((bool)this.radioGroupFeResult.EditValue)
            {
                this.fillWallCharts();
            }
            else
            {
                this.fillDynamicWallCharts();
            }
            this.InitBBForceGradient();
            this.FillFeSupportRes();
        }

        /// <summary>
        /// Rebuilds the load-case list for the chosen result kind and selects the first entry. This
        /// method itself calls neither fill method.
        /// </summary>
        private void radioGroupResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxEditFeLoadcase.Properties.Items.Clear();

            if ((bool)this.radioGroupFeResult.EditValue)
            {
                // The static list has NrStaticNoPlate entries, each named by GetLoadcaseName with
                // true for static.
                for (int i = 0; i < (int)Global.LoadCaseType.NrStaticNoPlate; i++)
                {
                    this.comboBoxEditFeLoadcase.Properties.Items.Add(DIN4149_fe.GetLoadcaseName(i, true, this.building));
                }
                this.comboBoxEditFeLoadcase.SelectedIndex = 0;
            }
            else
            {
                // Example: 3 eigenmodes give 3 times 2 plus 4, which is 10 dynamic load cases.
                for (int i = 0; i < (building.mr.nrEigenmodes * 2) + 4; i++)
                {
                    this.comboBoxEditFeLoadcase.Properties.Items.Add(DIN4149_fe.GetLoadcaseName(i, false, this.building));
                }
                this.comboBoxEditFeLoadcase.SelectedIndex = 0;
            }
            this.InitBBForceGradient();
        }

        /// <summary>
        /// Unlike the wall handler, this one also refreshes the support table, since support forces
        /// depend on the load case.
        /// </summary>
        private void comboBoxEditWallLoadcase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((bool)this.radioGroupFeResult.EditValue)
            {
                this.fillWallCharts();
            }
            else
            {
                this.fillDynamicWallCharts();
            }
            this.InitBBForceGradient();
            this.FillFeSupportRes();
        }

        /// <summary>
        /// Fills the eigenfrequency table with one row per mode, holding mode, frequency, period
        /// and the x and y mass factors in percent. The percent values are summed and shown beside
        /// the total mass.
        /// </summary>
        private void FillFreqList()
        {
            try
            {
                double sumX = 0.0;
                double sumY = 0.0;
                // Clearing first makes each new row's index equal the loop position. That index
                // also reads ersMassFaktList, so that list must be at least as long as
                // freqPeriList and in the same order.
                this.dataSetFreq.Clear();

                foreach (MeshResults.ResFreq res in this.building.mr.eigenFreqResults.freqPeriList)
                {
                    this.dataSetFreq.Tables[0].Rows.Add();
                    int lastIndex = this.dataSetFreq.Tables[0].Rows.Count - 1;

                    this.dataSetFreq.Tables[0].Rows[lastIndex][0] = res.mode;
                    this.dataSetFreq.Tables[0].Rows[lastIndex][1] = res.freq;
                    this.dataSetFreq.Tables[0].Rows[lastIndex][2] = res.peri;
                    // Example: emfx 0.45 is stored as 45. Three modes with 45, 30 and 10 give sumX
                    // 85.00.
                    this.dataSetFreq.Tables[0].Rows[lastIndex][3] = this.building.mr.eigenFreqResults.ersMassFaktList[lastIndex].emfx * 100.0;
                    this.dataSetFreq.Tables[0].Rows[lastIndex][4] = this.building.mr.eigenFreqResults.ersMassFaktList[lastIndex].emfy * 100.0;

                    sumX += this.building.mr.eigenFreqResults.ersMassFaktList[lastIndex].emfx * 100.0;
                    sumY += this.building.mr.eigenFreqResults.ersMassFaktList[lastIndex].emfy * 100.0;
                }
                // Only gmx is shown as the total mass.
                this.textEditGesamtmasse.Text = this.building.mr.eigenFreqResults.massFakt.gmx.ToString("f2");
                this.textEditsumMassX.Text = sumX.ToString("f2");
                this.textEditsumMassY.Text = sumY.ToString("f2");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A linear search of the roof or slab list, chosen by isRoof, that returns the first
        /// material with a matching Id, or null.
        /// </summary>
        private MaterialSlab getSlabMat(int id, bool isRoof)
        {
            if (isRoof)
            {
                foreach (MaterialSlab m in Basics.matLists.materialsRoof)
                {
                    if (m.Id == id)
                    {
                        return m;
                    }
                }
            }
            else
            {
                foreach (MaterialSlab m in Basics.matLists.materialsSlab)
                {
                    if (m.Id == id)
                    {
                        return m;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A linear search by Id in the wall material list, returning the first match or null. A
        /// null result makes the property reads in CalcFloorMass throw, which ends that method in
        /// its catch.
        /// </summary>
        private MaterialWall getWallMat(int id)
        {
            foreach (MaterialWall m in Basics.matLists.materials)
            {
                if (m.Id == id)
                {
                    return m;
                }
            }
            return null;
        }
        /// <summary>
        /// A linear search by Id in the joist material list, returning the first match or null.
        /// </summary>
        private MaterialJoist getJoistMat(int id)
        {
            foreach (MaterialJoist m in Basics.matLists.materialsJoist)
            {
                if (m.Id == id)
                {
                    return m;
                }
            }
            return null;
        }
        /// <summary>
        /// A linear search by Id in the support material list, returning the first match or null.
        /// </summary>
        private MaterialSupport getSupMat(int id)
        {
            foreach (MaterialSupport m in Basics.matLists.materialsSupport)
            {
                if (m.Id == id)
                {
                    return m;
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the support table with one row per support of the selected floor: 1-based
        /// floor, 1-based support, and the bottom normal force. It needs both a floor and a load
        /// case to be selected.
        /// </summary>
        private void FillFeSupportRes()
        {
            try
            {
                if ((this.comboBoxEditFeFloor.SelectedIndex > -1) && (this.comboBoxEditFeLoadcase.SelectedIndex > -1))
                {
                    int floor = this.comboBoxEditFeFloor.SelectedIndex;
                    int loadcase = this.comboBoxEditFeLoadcase.SelectedIndex;
                    // Sorting and node reloading are suspended while the rows are replaced, and
                    // resumed after the loop.
                    this.treeListSupports.BeginSort();
                    this.treeListSupports.LockReloadNodes();
                    this.dataSetSupportRes.Clear();

                    // The same rows are built from linearForces for static results or from
                    // dynamicForces for dynamic ones.
                    if ((bool)this.radioGroupFeResult.EditValue)
                    {
                        for (int i = 0; i < building.pm.preparedBuilding.floors[floor].nrsupports; i++)
                        {
                            this.dataSetSupportRes.Tables[0].Rows.Add();
                            int lastIndex = this.dataSetSupportRes.Tables[0].Rows.Count - 1;

                            this.dataSetSupportRes.Tables[0].Rows[lastIndex][0] = (floor + 1);
                            this.dataSetSupportRes.Tables[0].Rows[lastIndex][1] = (i + 1);
                            // The force is stored as text with two decimals, not as a number.
                            this.dataSetSupportRes.Tables[0].Rows[lastIndex][2] = this.building.me.linearForces[loadcase].floorForces[floor].supportForces[i].F_bottom.ToString("f2");
                        }
                    }
                    else
                    {
                        for (int i = 0; i < building.pm.preparedBuilding.floors[floor].nrsupports; i++)
                        {
                            this.dataSetSupportRes.Tables[0].Rows.Add();
                            int lastIndex = this.dataSetSupportRes.Tables[0].Rows.Count - 1;

                            this.dataSetSupportRes.Tables[0].Rows[lastIndex][0] = (floor + 1);
                            this.dataSetSupportRes.Tables[0].Rows[lastIndex][1] = (i + 1);
                            this.dataSetSupportRes.Tables[0].Rows[lastIndex][2] = this.building.me.dynamicForces[loadcase].floorForces[floor].supportForces[i].F_bottom.ToString("f2");
                        }
                    }
                    this.treeListSupports.UnlockReloadNodes();
                    this.treeListSupports.EndSort();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wind page: storeys counted from 1, the failing-walls drawing, storey 1 selected.
        /// </summary>
        private void InitWindPage(Options opts)
        {
            try
            {
                this.comboBoxEditWindFloor.Properties.Items.Clear();
                // Items are the integers 1 to the floor count, so index 0 stands for the first
                // prepared floor.
                for (int i = 0; i < building.pm.preparedBuilding.floors.Count; i++)
                {
                    this.comboBoxEditWindFloor.Properties.Items.Add(i + 1);
                }

                WindfailedWallsPaintControl.InitControlVals((Building)building, opts, 3, false);
                this.comboBoxEditWindFloor.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Summary page: storeys counted from 1, the drawing of walls failing under earthquake or
        /// wind, storey 1 selected (which fills it).
        /// </summary>
        private void InitSummaryPage(Options opts)
        {
            try
            {
                // Items are the integers 1 to the floor count, so an index matches a 0-based
                // floor.
                this.comboBoxEditSummaryFloor.Properties.Items.Clear();
                for (int i = 0; i < building.pm.preparedBuilding.floors.Count; i++)
                {
                    this.comboBoxEditSummaryFloor.Properties.Items.Add(i + 1);
                }

                failedWallsPaintControlSummary.InitControlVals((Building)building, opts, 3, false);
                this.comboBoxEditSummaryFloor.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets up the earthquake page. It fills the floor list, sets up the failing-walls drawing,
        /// selects the first floor and the first combination, and then builds the force gradient.
        /// Any exception stops the remaining steps without a message.
        /// </summary>
        private void InitEqPage(Options opts)
        {
            try
            {
                this.comboBoxEditEqFloor.Properties.Items.Clear();
                for (int i = 0; i < building.pm.preparedBuilding.floors.Count; i++)
                {
                    this.comboBoxEditEqFloor.Properties.Items.Add(i + 1);
                }

                EqfailedWallsPaintControl.InitControlVals((Building)building, opts, 3, false);
                this.comboBoxEditEqFloor.SelectedIndex = 0;
                // The combination box must have a selection before any failing-wall listing runs,
                // since the listing needs both indices to be non-negative.
                this.comboBoxEditsrssComb.SelectedIndex = 0;

                this.InitEqForceGradient();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true only when the wall's material is MaterialLicencedMasonry. Any exception,
        /// such as an index out of range, gives false.
        /// </summary>
        private bool isLicensedMaterial(int wall, int floor)
        {
            try
            {

                if (building.floors[floor].walls[wall].Material is MaterialLicencedMasonry)
                    return true;
                else return false;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lists, for the selected floor and combination, which load cases each wall fails. It then
        /// passes the failing wall indices to the drawing. The number of walls comes from the
        /// DIN4149Setmik_fsDesign force list of that floor.
        /// </summary>
        private void FillEqFailWalls()
        {
            try
            {
                if ((this.comboBoxEditEqFloor.SelectedIndex > -1) && (this.comboBoxEditsrssComb.SelectedIndex > -1))
                {
                    this.treeListEqFailWall.BeginSort();
                    this.treeListEqFailWall.LockReloadNodes();
                    this.dataSetEqFailWall.Clear();

                    int actFloor = this.comboBoxEditEqFloor.SelectedIndex;
                    List<int> failedWalls = new List<int>();

                    for (int j = 0; j < building.me.buildingForces[(int)Global.LoadCaseType.DIN4149Setmik_fsDesign].floorForces[actFloor].wallForces.Count; j++)
                    {
                        List<int> failedLCs = new List<int>();
                        int minLC = 0;
                        int maxLC = 0;
                        // Combination 0, 1 and 2 each cover a contiguous range of load-case
                        // numbers, from minLC to maxLC inclusive.
                        if (this.comboBoxEditsrssComb.SelectedIndex == 0)
                        {
                            minLC = (int)Global.LoadCaseType.DIN4149Setmik_fs_design_Comb1_QxEQplus;
                            maxLC = (int)Global.LoadCaseType.DIN4149Setmik_fs_design_Comb1_QyEQplus_Exminus;
                        }
                        else if (this.comboBoxEditsrssComb.SelectedIndex == 1)
                        {
                            minLC = (int)Global.LoadCaseType.DIN4149Setmik_fs_design_Comb2_QxEQplus;
                            maxLC = (int)Global.LoadCaseType.DIN4149Setmik_fs_design_Comb2_QyEQminus_Ezplus;
                        }
                        else if (this.comboBoxEditsrssComb.SelectedIndex == 2)
                        {
                            minLC = (int)Global.LoadCaseType.DIN4149Setmik_fs_design_Comb3_QxEQplus;
                            maxLC = (int)Global.LoadCaseType.DIN4149Setmik_fs_design_Comb3_QyEQminus_Ezminus;
                        }

                        // full result for srss calculation
                        for (int loadcase = minLC; loadcase <= maxLC; loadcase++)
                        {
                            // The per-wall result of the load case is reached through the force
                            // record's loadCase field, which is cast to LoadCase.
                            LoadCase lc = (LoadCase)((MeshEvidence.WallForces)building.me.buildingForces[loadcase].floorForces[actFloor].wallForces[j]).loadCase;

                            // A wall fails when its foot normal resistance or its foot shear
                            // resistance is NaN or below the rated value. For materials other than
                            // licensed masonry, it also fails when the same holds for the middle
                            // normal force. Example: MaxShearForceFoot 40 against ShearForceFoot
                            // 45 counts as a failure.
                            bool fail = double.IsNaN(lc.Resistances.MaxNormalForceFoot) || lc.Resistances.MaxNormalForceFoot < lc.RatedVals.NormalForceFoot ||
                                        double.IsNaN(lc.Resistances.MaxShearForceFoot) || lc.Resistances.MaxShearForceFoot < lc.RatedVals.ShearForceFoot ||
                                        ((double.IsNaN(lc.Resistances.MaxNormalForceMiddle) || lc.Resistances.MaxNormalForceMiddle < lc.RatedVals.NormalForceMiddle) && !isLicensedMaterial(j, actFloor));

                            // Stored as a position within the combination. Example: with minLC 40,
                            // a failure in load case 42 is listed as 3.
                            if (fail)
                                failedLCs.Add(loadcase - minLC + 1);
                        }

                        // Any single failing load case is enough to mark the wall for the drawing.
                        if (failedLCs.Count > 0)
                            failedWalls.Add(j);

                        this.dataSetEqFailWall.Tables[0].Rows.Add();
                        int lastIndex = this.dataSetEqFailWall.Tables[0].Rows.Count - 1;
                        this.dataSetEqFailWall.Tables[0].Rows[lastIndex][0] = (j + 1);
                        // Example: failures at positions 1, 3 and 4 are shown as "1,3,4". An empty
                        // list is replaced by the no-failing-combination text.
                        string LCstring = "";
                        for (int k = 0; k < failedLCs.Count; k++)
                        {
                            LCstring += failedLCs[k].ToString();
                            if (k != failedLCs.Count - 1)
                                LCstring += ",";
                        }
                        if (LCstring == "")
                            LCstring = Text_DIN4149_fe.CR_Keine_Versagende_Kombination;
                        // For this concrete material the text always becomes the
                        // reinforced-concrete-design note. The wall can still be in failedWalls if
                        // it failed.
                        if (building.floors[actFloor].walls[j].Material is MaterialWallConcreteArbitrary)
                        {
                            LCstring = Text_DIN4149_fe.CR_VersagendeKombis_Stahlbetonbemessung_erforderlich;
                        }
                        this.dataSetEqFailWall.Tables[0].Rows[lastIndex][1] = LCstring;
                    }
                    // Sorting and reloading resume only after every wall row has been added. The
                    // drawing is then updated with the failed wall indices.
                    this.treeListEqFailWall.UnlockReloadNodes();
                    this.treeListEqFailWall.EndSort();

                    // draw walls
                    EqfailedWallsPaintControl.CalcFailedEqWalls(building, actFloor, failedWalls);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
