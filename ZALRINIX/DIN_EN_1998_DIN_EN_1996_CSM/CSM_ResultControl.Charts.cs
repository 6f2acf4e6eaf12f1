/*
 * Builds the graphical result views of this user control. It draws a bitmap of the first floor
 * with centroid markers and an arrow for the earthquake angle. It paints load areas on
 * panelGraphs, scaled to fit the panel, and shows or hides chart series and secondary Y axes
 * according to check boxes. It also keeps five extra angle and reference-point combo boxes in step
 * with a primary pair, and writes debug text to memo editors. CalcDrawParams fills the zoom and
 * paintOffset fields that panelGraphs_Paint reads. Most methods wrap their work in a try block
 * with an empty catch, so a failure leaves the affected view as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Basics;
using Basics.FachwerkLib;
using VectorMath;
using static ZALRINIX.CSM;
using Point = System.Drawing.Point;
using Image = System.Drawing.Image;
using Brushes = System.Drawing.Brushes;
using SolidBrush = System.Drawing.SolidBrush;

namespace ZALRINIX
{
    public partial class CSM_ResultControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Draws the first floor into a new bitmap sized to the floor extent plus a 30-pixel margin
        /// on each side. For example, maxX 10.2 gives Math.Ceiling 11, plus 60, so the bitmap is 71
        /// px wide. The result goes to the main direction picture and six mini pictures. If
        /// anything throws, the catch swallows it and all seven pictures keep their previous
        /// images.
        /// </summary>
        private void CreateDirectionImage(Building _b, PointD centroid, PointD centroidOrig, double eqAngle)
        {
            try
            {
                Bitmap directionImage = new Bitmap((int)Math.Ceiling(_b.floors[0].maxX) + 60, (int)Math.Ceiling(_b.floors[0].maxY) + 60);
                Graphics g = Graphics.FromImage(directionImage);
                g.Clear(Color.White);
                
                // The matrix flips Y so that world Y grows upward. Translate prepends, so points
                // first move by -Height and are then flipped and shifted by 30. The net mapping is
                // x' = x + 30 and y' = Height - y - 30. With Height 71, world (0,0) lands at
                // device (30,41), 30 px in from the left and 30 px above the bottom.
                System.Drawing.Drawing2D.Matrix orig = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, 30, -30);
                orig.Translate(0, -1 * directionImage.Height);
                g.Transform = orig;

                // The axis cross is drawn with its origin moved to world (-15,-15), 15 px left of
                // and below the floor origin. Restoring the saved state returns to the plain orig
                // transform before the floor is drawn.
                System.Drawing.Drawing2D.GraphicsState state = g.Save(); //Graphicstate to dismiss device origin translation
                System.Drawing.Drawing2D.Matrix cstm = orig.Clone();
                cstm.Translate(-15, -15); //device origin above
                g.Transform = cstm;
                Basics.drawCoords(g);
                g.Restore(state);

                // A fresh Options instance supplies the wall colours that drawFloor uses for the
                // plan.
                Options opt = new Options();
                Basics.drawFloor(g, opt.wallColors, _b);

                // render complete

                float cent = Math.Max(directionImage.Width, directionImage.Height) / 60;
                // cent is the half-size of the centroid markers. Width and Height are ints, so
                // max/60 is an integer division before it becomes a float: a 130 px side gives 2.
                // The pen width is max/300 under the same integer rule.
                Pen pen = new Pen(Color.Black, Math.Max(directionImage.Width, directionImage.Height) / 300);
                //draw new centroid
                g.DrawLine(pen, (float)centroid.X - cent, (float)centroid.Y - cent, (float)centroid.X + cent, (float)centroid.Y + cent);
                // These two diagonals form an X centred on the new centroid, with arms reaching
                // cent in each direction.
                g.DrawLine(pen, (float)centroid.X - cent, (float)centroid.Y + cent, (float)centroid.X + cent, (float)centroid.Y - cent);
                // The original centroid gets a half-size X only when one of its coordinates
                // differs exactly from the new centroid. Equal points would otherwise draw two
                // overlapping crosses.
                if (centroid.X != centroidOrig.X || centroid.Y != centroidOrig.Y)
                {
                    g.DrawLine(pen, (float)centroidOrig.X - cent / 2, (float)centroidOrig.Y - cent / 2, (float)centroidOrig.X + cent / 2, (float)centroidOrig.Y + cent / 2);
                    g.DrawLine(pen, (float)centroidOrig.X - cent / 2, (float)centroidOrig.Y + cent / 2, (float)centroidOrig.X + cent / 2, (float)centroidOrig.Y - cent / 2);
                }

                //draw angle arrow
                state = g.Save();
                // This transform starts again from orig, then moves the origin to the centroid and
                // rotates by eqAngle in degrees. Both steps are prepended, so the arrow is built
                // in local coordinates around the centroid. Because of the Y flip, a positive
                // angle turns counterclockwise on the image.
                cstm = orig.Clone();
                cstm.Translate((float)centroid.X, (float)centroid.Y);
                cstm.Rotate((float)eqAngle);
                g.Transform = cstm;

                // The arrowhead's tip sits at the centroid, and its base lies 2.5·cent back along
                // local -X with a half-width of 0.8·cent. The shaft runs back to -5·cent, so the
                // arrow points along local +X. For eqAngle 90, the shaft ends at world (0,-5·cent)
                // below the centroid and the arrow points up.
                PointF[] drawRotDirection = new PointF[3];
                drawRotDirection[0] = new PointF(0, 0);
                drawRotDirection[1] = new PointF(-2.5f * cent, 0.8f * cent);
                drawRotDirection[2] = new PointF(-2.5f * cent, -0.8f * cent);
                g.FillPolygon(Brushes.Black, drawRotDirection);
                g.DrawLine(pen, 0, 0, -5 * cent, 0);

                // The pen and the Graphics are released before the bitmap is handed on. The bitmap
                // itself stays alive because the picture controls now refer to it.
                pen.Dispose();
                g.Dispose();


                // The same Bitmap object is assigned to the main picture and all six mini
                // pictures. No separate copy is made here.
                pictureEditDirection.Image = directionImage;
                pictureEditDirectionMini.Image = directionImage;
                pictureEditDirectionMini2.Image = directionImage;
                pictureEditDirectionMini3.Image = directionImage;
                pictureEditDirectionMini4.Image = directionImage;
                pictureEditDirectionMini5.Image = directionImage;
                pictureEditDirectionMini6.Image = directionImage;
                // A plan that is taller than wide is turned a quarter turn clockwise
                // (Rotate90FlipNone) in the main direction picture.
                if (directionImage.Width < directionImage.Height)
                {
                    pictureEditDirection.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                }

            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Computes the zoom that fits the first floor into panelGraphs, keeping a 50 px reserve on
        /// each axis, and the offset that centres it. zoom is divided by scale because the paint
        /// handler multiplies by zoom * scale again. Example: a 550x350 panel gives 500x300; with
        /// maxX 20 and maxY 10, zoomX is 25 and zoomY is 30; with scale 1, zoom is 25. Y is then
        /// the slack axis: paintOffset.Y = ceil(150 - 125) = 25.
        /// </summary>
        private void CalcDrawParams()
        {
            try
            {
                // When both extents are 0 or below, nothing is recomputed and the old zoom and
                // paintOffset stay. If only one extent is 0, its float division gives positive
                // infinity, and Math.Min picks the other axis.
                if (building.floors[0].maxX > 0 || building.floors[0].maxY > 0)
                {
                    SizeF contSize = (SizeF)panelGraphs.Size - new SizeF(50, 50);
                    float zoomX = contSize.Width / (float)building.floors[0].maxX;

                    float zoomY = contSize.Height / (float)building.floors[0].maxY;

                    float zoom = Math.Min(zoomX, zoomY) / scale;
                    this.zoom = zoom;

                    // Only the axis with spare room is offset, by half the leftover length rounded
                    // up. The other offset component is 0.
                    if (zoomX > zoomY) paintOffset = new PointF((float)Math.Ceiling(contSize.Width / 2 - zoom * scale * (float)building.floors[0].maxX / 2), 0);
                    else paintOffset = new PointF(0, (float)Math.Ceiling(contSize.Height / 2 - zoom * scale * (float)building.floors[0].maxY / 2));

                }

            }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Paints the coordinate cross and the load areas on panelGraphs, using zoom and
        /// paintOffset from CalcDrawParams. The prepended translations make world point p map to x'
        /// = p.x + offX + 30 and y' = Height - p.y - offY - 30.
        /// </summary>
        private void panelGraphs_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;

                System.Drawing.Drawing2D.Matrix m = null;
                System.Drawing.Drawing2D.GraphicsState state = null;
                m = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, 0, 0);
                m.Translate(0, -1 * panelGraphs.Size.Height);
                m.Translate(30, 30);
                m.Translate(paintOffset.X, paintOffset.Y);
                g.Transform = m;

                // As in CreateDirectionImage, the axis cross is drawn 15 px further left and down,
                // and then the unshifted transform is restored.
                state = g.Save(); //Graphicstate to dismiss device origin translation
                System.Drawing.Drawing2D.Matrix cstm = m.Clone();
                cstm.Translate(-15, -15); //device origin above
                g.Transform = cstm;
                Basics.drawCoords(g);
                g.Restore(state);

                // The scale is prepended, so world lengths are multiplied by zoom * scale before
                // the offsets apply. With zoom 25 and scale 1, a 20 m wall is drawn 500 px long.
                state = g.Save();
                m = g.Transform.Clone();
                m.Scale(zoom * scale, zoom * scale);
                g.Transform = m;
                Basics.drawLoadAreas(g, building, loadAreaBorders, elemSize);
            }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// The fit must be recomputed before the repaint is requested, because panelGraphs_Paint
        /// only reads the stored zoom and paintOffset.
        /// </summary>
        private void panelGraphs_Resize(object sender, System.EventArgs e)
        {
            CalcDrawParams();
            panelGraphs.Invalidate();
        }

        /// <summary>
        /// Sets the visibility of every series in chartCtrlCurves from the current check boxes and
        /// wall selection. Each call recomputes everything, so the order of user clicks does not
        /// matter. Per-wall series are looked up by name built from the wall's NameText, for the
        /// walls listed in supportingWallIndices. A wall's series is shown only when its master
        /// check box is on and list row i is selected. This ties row i of listWalls to
        /// supportingWallIndices[i]. If any lookup throws, the catch ends the method and later
        /// series keep their old visibility.
        /// </summary>
        private void ShowGraphData()
        {
            try
            {
                chartCtrlCurves.Series["Building Capacity"].Visible = checkBuildingCurve.Checked;
                chartCtrlCurves.Series["Building damping"].Visible = checkEditBuildingDamping.Checked;
                chartCtrlCurves.Series["Bilinear"].Visible = checkEditBilinear.Checked;
                if (checkWallCurves.Checked)
                {
                    for (int i = 0; i < supportingWallIndices.Count; i++)
                    {
                        chartCtrlCurves.Series[string.Format("WallSpectrum {0}", building.floors[0].walls[supportingWallIndices[i]].NameText)].Visible = listWalls.SelectedIndices.Contains(i);
                    }
                }
                else
                {
                    for (int i = 0; i < supportingWallIndices.Count; i++)
                    {
                        chartCtrlCurves.Series[string.Format("WallSpectrum {0}", building.floors[0].walls[supportingWallIndices[i]].NameText)].Visible = false;
                    }
                }

                if (checkWallDamp.Checked)
                {
                    for (int i = 0; i < supportingWallIndices.Count; i++)
                    {
                        chartCtrlCurves.Series[string.Format("WallDamping {0}", building.floors[0].walls[supportingWallIndices[i]].NameText)].Visible = listWalls.SelectedIndices.Contains(i);
                    }
                }
                else
                {
                    for (int i = 0; i < supportingWallIndices.Count; i++)
                    {
                        chartCtrlCurves.Series[string.Format("WallDamping {0}", building.floors[0].walls[supportingWallIndices[i]].NameText)].Visible = false;
                    }
                }
                // The first secondary Y axis is shown whenever either damping check box is on,
                // even if no wall row is selected. The null check skips this step for a chart
                // without a diagram.
                if (chartCtrlCurves.Diagram != null)
                {
                    if (checkWallDamp.Checked || checkEditBuildingDamping.Checked)
                    {
                        ((DevExpress.XtraCharts.XYDiagram)chartCtrlCurves.Diagram).SecondaryAxesY[0].Visibility = DevExpress.Utils.DefaultBoolean.True;
                    }
                    else
                    {
                        ((DevExpress.XtraCharts.XYDiagram)chartCtrlCurves.Diagram).SecondaryAxesY[0].Visibility = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
            }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Every check box and list change for the capacity chart routes to ShowGraphData, which
        /// redoes the whole visibility state.
        /// </summary>
        private void checkBuildingCurve_CheckedChanged(object sender, EventArgs e)
        {
            ShowGraphData();
        }

        private void checkWallCurves_CheckedChanged(object sender, EventArgs e)
        {
            ShowGraphData();
        }

        private void checkWallDamp_CheckedChanged(object sender, EventArgs e)
        {
            ShowGraphData();
        }

        private void listWalls_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowGraphData();
        }

        private void checkEditBuildingDamping_CheckedChanged(object sender, EventArgs e)
        {
            ShowGraphData();
        }

        /// <summary>
        /// FillResults runs only when both primary combo boxes have a selection. The index is then
        /// copied to the five secondary angle combo boxes. When the primary index is -1, they get
        /// -1 too, and their own handlers ignore that value.
        /// </summary>
        private void comboBoxEditEqAngle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxEditEqAngle.SelectedIndex > -1 && comboBoxEditRefPoint.SelectedIndex > -1)
                {
                    FillResults();
                }
                comboBoxEditEqAngle2.SelectedIndex = comboBoxEditEqAngle.SelectedIndex;
                comboBoxEditEqAngle3.SelectedIndex = comboBoxEditEqAngle.SelectedIndex;
                comboBoxEditEqAngle4.SelectedIndex = comboBoxEditEqAngle.SelectedIndex;
                comboBoxEditEqAngle5.SelectedIndex = comboBoxEditEqAngle.SelectedIndex;
                comboBoxEditEqAngle6.SelectedIndex = comboBoxEditEqAngle.SelectedIndex;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// This mirrors the angle handler for the reference point: results are refreshed when both
        /// selections exist, and the index is copied to the five secondary reference-point combo
        /// boxes.
        /// </summary>
        private void comboBoxEditRefPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxEditEqAngle.SelectedIndex > -1 && comboBoxEditRefPoint.SelectedIndex > -1)
                {
                    FillResults();
                }
                comboBoxEditRefPoint2.SelectedIndex = comboBoxEditRefPoint.SelectedIndex;
                comboBoxEditRefPoint3.SelectedIndex = comboBoxEditRefPoint.SelectedIndex;
                comboBoxEditRefPoint4.SelectedIndex = comboBoxEditRefPoint.SelectedIndex;
                comboBoxEditRefPoint5.SelectedIndex = comboBoxEditRefPoint.SelectedIndex;
                comboBoxEditRefPoint6.SelectedIndex = comboBoxEditRefPoint.SelectedIndex;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Writes the balance debug listing to memoEditDebugBalance. It starts with the centroid,
        /// then each result-set group with displacement, angle, force and balance residuals, and
        /// then every wall's displacement history. It ends with modal values and phi entries for
        /// each set. The memo is cleared first, so an exception leaves it empty rather than showing
        /// stale text.
        /// </summary>
        private void FillDebugBalance(CSMResult result)
        {
            try
            {
                memoEditDebugBalance.Text = "";
                string text = "";
                text += string.Format("Drehpunkt: {0:f6}/{1:f6}\r\n\r\n", result.centroid.X, result.centroid.Y);
                foreach (List<CSMResultSet> tempResultSet in result.moveSectionList)
                {
                    // The group number is List.IndexOf + 1, which finds the first matching entry.
                    // If the same list object appears twice, both copies print the same number.
                    text += string.Format("Resultset {0}\r\n", result.moveSectionList.IndexOf(tempResultSet) + 1);
                    foreach (CSMResultSet set in tempResultSet)
                    {
                        text += string.Format("Versch.: {0:f6} senkr.: {1:f6} Winkel: {2:f6} Kraft: {3:f6} GGW Mom: {4:f8} GGW Kraft: {5:f8}\r\n"
                            , set.move, set.perMove, set.rotangle, set.force, set.balanceMomentum, set.balanceForce);
                    }
                    text += "\r\n";
                }
                for (int j = 0; j < result.wallMoveList.Count; j++)
                {
                    // Walls here are numbered by their position in wallMoveList, starting at 1,
                    // not by wall name.
                    text += string.Format("\r\nWand {0}\r\n", j + 1);
                    for (int k = 0; k < result.wallMoveList[j].Count; k++)
                    {
                        text += string.Format("Versch.: {0:f6} [cm] Dämpf.: {1:f6} Kraft: {2:f6} Wandversch.: {3:f6} [mm]\r\n"
                            , result.wallMoveList[j][k].move, result.wallMoveList[j][k].wallDamping, result.wallMoveList[j][k].wallForce, result.wallMoveList[j][k].wallMove);
                    }
                }
                text += "\r\n\r\n";
                foreach (List<CSMResultSet> rsList in result.moveSectionList)
                {
                    foreach (CSMResultSet rs in rsList)
                    {
                        // Modal quantities use two decimals, while the balance lines above use six
                        // or eight. phi values are printed with default formatting and appended to
                        // the same line.
                        text += string.Format("m1eff: {0:f2} m1ems: {1:f2} gamma1: {2:f2} freq: {3:f2} sa: {4:f2} sd: {5:f2} \r\n", rs.m1eff, rs.m1ems, rs.gamma1, rs.freq, rs.Sa, rs.Sd);
                        string phi = "";
                        for (int i = 0; i < rs.phiList.Count; i++)
                        {
                            phi += string.Format("phi {0}: {1} ", i + 1, rs.phiList[i]);
                        }
                        text = text + phi + "\r\n";
                    }
                }
                memoEditDebugBalance.Text = text;
            }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Lists d1, d2 and Vmax for each wall on the first floor. The cast uses as, so a wall
        /// whose CalcVals is not a CSM_SpecificWall gives null. Reading its fields then throws, the
        /// catch skips the final assignment, and the memo stays empty.
        /// </summary>
        private void FillDebugWall()
        {
            try
            {
                memoEditDebugWall.Text = "";
                string text = "";
                foreach (Wall wall in building.floors[0].walls)
                {
                    CSM_SpecificWall csmSpecWall = wall.CalcVals as CSM_SpecificWall;
                    text += string.Format("Wand: {0} d1: {1:f6} d2: {2:f6} Vmax: {3:f6}\r\n", wall.NameText, csmSpecWall.d1, csmSpecWall.d2, csmSpecWall.Vmax);
                }
                memoEditDebugWall.Text = text;
            }

            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Each secondary combo box forwards a non-negative selection to the primary one, whose
        /// handler refreshes the results and copies the index back to all secondaries. A value of
        /// -1 is not forwarded.
        /// </summary>
        private void comboBoxEditEqAngle2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditEqAngle2.SelectedIndex;
                if (newsel > -1) comboBoxEditEqAngle.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        private void comboBoxEditRefPoint2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditRefPoint2.SelectedIndex;
                if (newsel > -1) comboBoxEditRefPoint.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        private void comboBoxEditEqAngle3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditEqAngle3.SelectedIndex;
                if (newsel > -1) comboBoxEditEqAngle.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        private void comboBoxEditRefPoint3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditRefPoint3.SelectedIndex;
                if (newsel > -1) comboBoxEditRefPoint.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Sets visibility in chartControlSaSd. Each quantity has a pair of series, name and name +
        /// "_", and both follow the same check box. Secondary Y axes 0 to 3 belong to Gamma1,
        /// M1eff, Freq and Damping, and each is shown only while its quantity is checked. Unlike
        /// ShowGraphData, the diagram is not null-checked: a missing diagram throws, and the catch
        /// leaves the remaining series unchanged.
        /// </summary>
        private void ShowSaCurves()
        {
            try
            {
                chartControlSaSd.Series["Sa"].Visible = checkEditSa.Checked;
                chartControlSaSd.Series["Sa_"].Visible = checkEditSa.Checked;


                chartControlSaSd.Series["Gamma1"].Visible = checkEditGamma1.Checked;
                chartControlSaSd.Series["Gamma1_"].Visible = checkEditGamma1.Checked;
                if (checkEditGamma1.Checked)
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlSaSd.Diagram).SecondaryAxesY[0].Visibility = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlSaSd.Diagram).SecondaryAxesY[0].Visibility = DevExpress.Utils.DefaultBoolean.False;
                }

                chartControlSaSd.Series["M1eff"].Visible = checkEditM1eff.Checked;
                chartControlSaSd.Series["M1eff_"].Visible = checkEditM1eff.Checked;
                if (checkEditM1eff.Checked)
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlSaSd.Diagram).SecondaryAxesY[1].Visibility = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlSaSd.Diagram).SecondaryAxesY[1].Visibility = DevExpress.Utils.DefaultBoolean.False;
                }
                chartControlSaSd.Series["Freq"].Visible = checkEditFreq.Checked;
                chartControlSaSd.Series["Freq_"].Visible = checkEditFreq.Checked;
                if (checkEditFreq.Checked)
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlSaSd.Diagram).SecondaryAxesY[2].Visibility = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlSaSd.Diagram).SecondaryAxesY[2].Visibility = DevExpress.Utils.DefaultBoolean.False;
                }


                // The elastic and damped spectra have no secondary axis of their own, so only the
                // series visibility changes.
                chartControlSaSd.Series["Spectrum"].Visible = checkEditElasticSpectrum.Checked;
                chartControlSaSd.Series["DampSpectrum"].Visible = checkEditDampSpectrum.Checked;

                chartControlSaSd.Series["Damping"].Visible = checkEditDamping.Checked;
                chartControlSaSd.Series["Damping_"].Visible = checkEditDamping.Checked;
                if (checkEditDamping.Checked)
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlSaSd.Diagram).SecondaryAxesY[3].Visibility = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlSaSd.Diagram).SecondaryAxesY[3].Visibility = DevExpress.Utils.DefaultBoolean.False;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Sets visibility in chartControlN2, where each quantity has a single series. Secondary
        /// axis 0 belongs to Gamma1 and axis 1 to M1eff. The two spectrum series only toggle
        /// visibility.
        /// </summary>
        private void ShowN2Curves()
        {
            try
            {
                chartControlN2.Series["Sa"].Visible = checkEditsa_n2.Checked;

                chartControlN2.Series["Gamma1"].Visible = checkEditgamma_n2.Checked;
                if (checkEditgamma_n2.Checked)
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlN2.Diagram).SecondaryAxesY[0].Visibility = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlN2.Diagram).SecondaryAxesY[0].Visibility = DevExpress.Utils.DefaultBoolean.False;
                }

                chartControlN2.Series["M1eff"].Visible = checkEditm1_n2.Checked;
                if (checkEditm1_n2.Checked)
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlN2.Diagram).SecondaryAxesY[1].Visibility = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    ((DevExpress.XtraCharts.XYDiagram)chartControlN2.Diagram).SecondaryAxesY[1].Visibility = DevExpress.Utils.DefaultBoolean.False;
                }

                chartControlN2.Series["Spectrum"].Visible = checkEditspec_n2.Checked;
                chartControlN2.Series["InelasticSpectrum"].Visible = checkEditinelasticSpec_n2.Checked;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The Sa-Sd chart's check boxes all call ShowSaCurves, which recomputes every series and
        /// axis from scratch.
        /// </summary>
        private void checkEditSa_CheckedChanged(object sender, EventArgs e)
        {
            ShowSaCurves();
        }

        private void checkEditGamma1_CheckedChanged(object sender, EventArgs e)
        {
            ShowSaCurves();
        }

        private void checkEditM1eff_CheckedChanged(object sender, EventArgs e)
        {
            ShowSaCurves();
        }

        private void checkEditFreq_CheckedChanged(object sender, EventArgs e)
        {
            ShowSaCurves();
        }

        private void comboBoxEditEqAngle4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditEqAngle4.SelectedIndex;
                if (newsel > -1) comboBoxEditEqAngle.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        private void comboBoxEditRefPoint4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditRefPoint4.SelectedIndex;
                if (newsel > -1) comboBoxEditRefPoint.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The bilinear check box belongs to the capacity chart, so it goes through ShowGraphData
        /// rather than ShowSaCurves.
        /// </summary>
        private void checkEditBilinear_CheckedChanged(object sender, EventArgs e)
        {
            ShowGraphData();
        }

        private void comboBoxEditEqAngle5_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditEqAngle5.SelectedIndex;
                if (newsel > -1) comboBoxEditEqAngle.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        private void comboBoxEditRefPoint5_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditRefPoint5.SelectedIndex;
                if (newsel > -1) comboBoxEditRefPoint.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        private void checkEditElasticSpectrum_CheckedChanged(object sender, EventArgs e)
        {
            ShowSaCurves();
        }

        private void checkEditDampSpectrum_CheckedChanged(object sender, EventArgs e)
        {
            ShowSaCurves();
        }

        private void checkEditDamping_CheckedChanged(object sender, EventArgs e)
        {
            ShowSaCurves();
        }

        private void comboBoxEditEqAngle6_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditEqAngle6.SelectedIndex;
                if (newsel > -1) comboBoxEditEqAngle.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        private void comboBoxEditRefPoint6_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int newsel = comboBoxEditRefPoint6.SelectedIndex;
                if (newsel > -1) comboBoxEditRefPoint.SelectedIndex = newsel;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The N2 chart's check boxes all call ShowN2Curves.
        /// </summary>
        private void checkEditsa_n2_CheckedChanged(object sender, EventArgs e)
        {
            ShowN2Curves();
        }

        private void checkEditgamma_n2_CheckedChanged(object sender, EventArgs e)
        {
            ShowN2Curves();
        }

        private void checkEditm1_n2_CheckedChanged(object sender, EventArgs e)
        {
            ShowN2Curves();
        }

        private void checkEditspec_n2_CheckedChanged(object sender, EventArgs e)
        {
            ShowN2Curves();
        }

        private void checkEditinelasticSpec_n2_CheckedChanged(object sender, EventArgs e)
        {
            ShowN2Curves();
        }

        /// <summary>
        /// Saves the chart that opened the context menu as a JPEG. The menu is found through the
        /// clicked item's owner's top-level control, and SourceControl is the control the menu was
        /// opened on. Only ChartControl sources are exported, and a cancelled dialog writes
        /// nothing. A sender that is not a ToolStripDropDownItem, or a failure, does nothing.
        /// </summary>
        private void alsBildSpeichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripDropDownItem)
                {
                    ContextMenuStrip strip = (sender as ToolStripDropDownItem).Owner.TopLevelControl as ContextMenuStrip;
                    if (strip.SourceControl is DevExpress.XtraCharts.ChartControl)
                    {
                        SaveFileDialog dlg = new SaveFileDialog();
                        dlg.Filter = "Bild (*.jpg)|*.jpg";
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            ((DevExpress.XtraCharts.ChartControl)strip.SourceControl).ExportToImage(dlg.FileName, (DevExpress.Drawing.DXImageFormat)System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Colours only the success column: green for true, red for false. A cell value that is not
        /// a bool, including null, throws on the cast, and the catch leaves the default colour.
        /// </summary>
        private void treeListSummary_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            try
            {
                if (e.Column == treeListColumnSummarySuccess)
                {
                    if ((bool)e.CellValue) e.Appearance.BackColor = Color.Green;
                    else e.Appearance.BackColor = Color.Red;
                }
            }
            catch (Exception ex){ }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the explicit dispose path, not during
            // finalization. The base class then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
