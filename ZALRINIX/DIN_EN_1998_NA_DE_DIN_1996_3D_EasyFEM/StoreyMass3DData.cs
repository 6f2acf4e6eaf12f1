/*
 * Supplies one table row for a storey, with its mass, net slab area, and stiffness midpoint and
 * centroid coordinates. The constructor computes mass and area once through CalcFloorMass; the
 * properties only return stored or scaled values. Mass is the slab load plus half of this storey's
 * walls and supports. Below the top storey it also adds half of the walls and supports of the
 * storey above. Wall and support materials are looked up by id in the global material lists.
 */
using System;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using reportGeneration;

namespace ZALRINIX
{
    public class StoreyMass3DData_DIN_EN_3D: TableData

    {
        private Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building;
        private DIN_EN_CompSpecifics_Floor fVals;
        /// <summary>
        /// Filled once by the constructor and returned unchanged by Mass and Area.
        /// </summary>
        private double sum = 0, area = 0;
        private int floor = -1;



        public StoreyMass3DData_DIN_EN_3D(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, DIN_EN_CompSpecifics_Floor fVals, int floor)
        {
            this.building = building;
            this.fVals = fVals;
            this.floor = floor;
            CalcFloorMass(floor, ref sum, ref area);
        }

        /// <summary>
        /// Storey numbers are shown from 1, so internal floor 0 appears as 1.
        /// </summary>
        public int Floor { get { return floor + 1; } }
        public double Mass { get { return sum; } }
        public double Area { get { return area; } }
        /// <summary>
        /// Coordinates from the floor values are multiplied by 100 for display.
        /// </summary>
        public double Stiff_x { get { return fVals.StiffnessMidpointX * 100; } }
        public double Stiff_y { get { return fVals.StiffnessMidpointY * 100; } }
        public double Mass_x { get { return fVals.CentroidX * 100; } }
        public double Mass_y { get { return fVals.CentroidY * 100; } }

        /// <summary>
        /// calc the mass and floor area of a given floor (without roof!)
        /// </summary>
        /// <param name="floor">floor number</param>
        /// <param name="sum">return mass in t</param>
        /// <param name="area">return area in m²</param>
        private void CalcFloorMass(int floor, ref double sum, ref double area)
        {
            double m = 0;
            var fl = building.pm.preparedBuilding.floors[floor];
            // Net area is the slab polygon minus each hole; for example 1,200,000 minus 200,000
            // gives 1,000,000, which becomes 100 after dividing by 10000.
            var tmp0 = fl.slab.poly.Area();
            foreach (var hole in fl.holes)
            {
                tmp0 -= hole.poly.Area();
            }
            area = tmp0 / 10000;
            //proper floor load
            double faktor = 0;
            // Below the top storey the normal factor for the use type applies, and on the top
            // storey the top-floor factor; UseType is 1-based, so UseType 1 reads entry 0.
            if (floor < building.floors.Count - 1)
            {
                faktor = DIN_EN_1998_NA_DE_basics.ec8nadeParams.useTypeFactors[building.UseType - 1];
            }
            else
            {
                faktor = DIN_EN_1998_NA_DE_basics.ec8nadeParams.useTypeFactorsTopFloor[building.UseType - 1];
            }
            var flo = building.floors[floor];
            // Self weight plus the combination coefficient times the factor times the live load,
            // multiplied by the net area in m² and divided by 9.81 to turn weight into mass.
            var loadFloor = (flo.slab.SelfWeight + flo.slab.CombinationCoefficient * faktor * flo.slab.LiveLoad) * (tmp0 / 10000) / 9.81;

            double loadWall = 0;
            int i = 0;
            foreach (var wall in fl.walls)
            {
                // Only the first nrwalls entries of the list are counted; any further entries are
                // ignored.
                if (i < fl.nrwalls)
                {
                    var a = wall.newlength * fl.height;
                    var mW = getWallMat(wall.material_id);
                    // Wall mass from width, wall face area (length times height) and density; a
                    // material id that is not found makes getWallMat return null and throws here.
                    var mass = mW.Width / 1000 * a / 10000 * Convert.ToDouble(mW[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000;
                    double ausbaulast = Convert.ToDouble(mW[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]);
                    var ausbaulastVolumen = fl.height / 100 * (wall.newlength / 100) * ausbaulast;
                    ausbaulastVolumen = ausbaulastVolumen * 1000 / 9.81;
                    loadWall += mass;

                    // A NaN finishing load is skipped, so only the wall's own mass is counted.
                    if (!double.IsNaN(ausbaulastVolumen))
                        loadWall += ausbaulastVolumen / 1000;

                }

                i++;
            }

            double loadSupport = 0;
            int j = 0;
            foreach (var support in fl.supports)
            {
                // As with walls, only the first nrsupports supports are counted.
                if (j < fl.nrsupports)
                {
                    var m1 = getSupMat(support.material_id);
                    var mass = fl.height * m1.Area / 100 / 1000000 * Convert.ToDouble(m1[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000;
                    loadSupport += mass;
                }
                j++;
            }

            // A storey carries half of its own walls and supports; for example slab 50 t, walls 20
            // t and supports 4 t give 50 + 10 + 2 = 62 t.
            m = loadFloor + loadWall / 2 + loadSupport / 2;
            sum = m;

            // add half of the walls and supports of the floor above
            if (floor < building.floors.Count - 1)
            {
                fl = building.pm.preparedBuilding.floors[floor + 1];
                loadWall = 0;
                i = 0;
                foreach (var wall in fl.walls)
                {
                    if (i < fl.nrwalls)
                    {
                        var a = wall.newlength * fl.height;
                        var mW = getWallMat(wall.material_id);
                        var mass = mW.Width / 1000 * a / 10000 * Convert.ToDouble(mW[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000;
                        double ausbaulast = Convert.ToDouble(mW[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]);
                        var ausbaulastVolumen = fl.height / 100 * (wall.newlength / 100) * ausbaulast;
                        ausbaulastVolumen = ausbaulastVolumen * 1000 / 9.81;
                        loadWall += mass;

                        if (!double.IsNaN(ausbaulastVolumen))
                            loadWall += ausbaulastVolumen / 1000;

                    }

                    i++;
                }

                loadSupport = 0;
                j = 0;
                foreach (var support in fl.supports)
                {
                    if (j < fl.nrsupports)
                    {
                        var m1 = getSupMat(support.material_id);
                        var mass = fl.height * m1.Area / 100 / 1000000 * Convert.ToDouble(m1[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000;
                        loadSupport += mass;
                    }
                    j++;
                }

                m += loadWall / 2 + loadSupport / 2;
                sum = m;
            }


        }

        /// <summary>
        /// Searches the roof list or the slab list by id and returns the first match, or null if
        /// there is none.
        /// </summary>
        private MaterialSlab getSlabMat(int id, bool isRoof)
        {
            if (isRoof)
            {
                // check materials roof
                foreach (MaterialSlab mat in ZALRINIX.Basics.matLists.materialsRoof)
                {
                    if (mat.Id == id)
                    {
                        return mat;
                    }
                }
            }
            else
            {
                // check materials slab
                foreach (MaterialSlab mat in ZALRINIX.Basics.matLists.materialsSlab)
                {
                    if (mat.Id == id)
                    {
                        return mat;
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// Linear search by id through the wall material list; the first match is returned, or null
        /// if there is none.
        /// </summary>
        private MaterialWall getWallMat(int id)
        {
            // check materials wall
            foreach (MaterialWall mat in ZALRINIX.Basics.matLists.materials)
            {
                if (mat.Id == id)
                {
                    return mat;
                }

            }
            return null;
        }


        /// <summary>
        /// Material anhand der id suchen
        /// </summary>
        /// <param name="id">material id</param>
        /// <returns>null, falls kein Material vorhanden ist</returns>
        private MaterialSupport getSupMat(int id)
        {
            // check materials support
            foreach (MaterialSupport mat in ZALRINIX.Basics.matLists.materialsSupport)
            {
                if (mat.Id == id)
                {
                    return mat;
                }

            }
            return null;
        }
    }
}
