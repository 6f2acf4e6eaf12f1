using System;
using System.Collections.Generic;
using System.Linq;

namespace ZALRINIX
{
    /// <summary>
    /// A slab outline with openings cut from it; when a material is set it supplies the self
    /// weight, live load, combination coefficient and thickness.
    /// </summary>
    public class Slab
    {
        #region Variables
        protected double _selfWeight;
        protected double _liveLoad;
        protected double _combinationCoefficient;

        public Polygon edgePolygon;
        public List<Polygon> openings;

        protected bool _isBraced;

        protected int _materialType;
        protected MaterialSlab _material;
        #endregion

        protected object _normVals;

        public Slab()
        {
            _selfWeight = _liveLoad = _combinationCoefficient = 0.0;
            edgePolygon = new Polygon();
            openings = new List<Polygon>();
            _isBraced = false;
            _materialType = -1;
            _material = null;
            _normVals = null;
        }

        public Slab(Slab orgSlab)
        {
            _selfWeight = orgSlab._selfWeight;
            _liveLoad = orgSlab._liveLoad;
            _combinationCoefficient = orgSlab._combinationCoefficient;
            // Points are copied one by one, so the copy shares no polygon with the original.
            edgePolygon = new Polygon(orgSlab.edgePolygon.Count);
            for (int i = 0; i < orgSlab.edgePolygon.Count; i++)
                edgePolygon.Add(new System.Drawing.PointF(orgSlab.edgePolygon[i].X, orgSlab.edgePolygon[i].Y));
            openings = new List<Polygon>(orgSlab.openings.Count);
            for (int i = 0; i < orgSlab.openings.Count; i++)
            {
                openings.Add(new Polygon(orgSlab.openings[i].Count));
                for (int j = 0; j < orgSlab.openings[i].Count; j++)
                    openings[i].Add(new System.Drawing.PointF(orgSlab.openings[i][j].X, orgSlab.openings[i][j].Y));
            }
            _isBraced = orgSlab._isBraced;
            _materialType = orgSlab._materialType;
            _material = orgSlab._material;
            // The norm values are rebuilt through their type's copy constructor, so that type must
            // have a public constructor taking one instance of itself.
            if (orgSlab._normVals != null)
                _normVals = Activator.CreateInstance(orgSlab._normVals.GetType(), orgSlab._normVals);
            else
                _normVals = null;
        }

        /// <summary>
        /// berechnet den Sechwerpunkt der Platte, sowie die einzelnen Flächen
        /// </summary>
        /// <returns></returns>
        public System.Drawing.PointF Centroid()
        {
            float temp;
            List<float> temp2;
            return Centroid(out temp, out temp2);
        }
        /// <summary>
        /// berechnet den Sechwerpunkt der Platte, sowie die einzelnen Flächen
        /// </summary>
        /// <param name="areaEdge">enthält Größe der Platte, </param>
        /// <param name="areaOpenings" >eine Liste mit den Flächen der Öffnungen in der gleichen Ordnung wie die Liste der Öffnungen</param> 
        /// <returns>den Sechwerpunkt der Platte</returns>
        public System.Drawing.PointF Centroid(out float areaEdge, out List<float> areaOpenings)
        {
            areaEdge = 0.0f;
            areaOpenings = new List<float>(this.openings.Count);

            // calculate the area of the edgePolygon
            for (int i = 0; i < this.edgePolygon.Count; i++)
                areaEdge += (this.edgePolygon[(i + 1) % this.edgePolygon.Count].X * this.edgePolygon[i].Y - this.edgePolygon[i].X * this.edgePolygon[(i + 1) % this.edgePolygon.Count].Y) / 2.0f;

            // calculate the area of the openings
            foreach (Polygon opening in openings)
            {
                float area = 0.0f;

                for (int i = 0; i < opening.Count; i++)
                    area += (opening[(i + 1) % opening.Count].X * opening[i].Y - opening[i].X * opening[(i + 1) % opening.Count].Y) / 2.0f;

                areaOpenings.Add(area);
            }

            System.Drawing.PointF centroid = new System.Drawing.PointF();
            float totalArea = 0.0f;
            float totalX = 0.0f;
            float totalY = 0.0f;
            int c = this.edgePolygon.Count;


            for (int i = 0; i < this.edgePolygon.Count; i++)
            {
                // calculate the out formula
                // calculate total X 
                // calculate total Y 
                // calculate totalArea
                float val = this.edgePolygon[i].X * this.edgePolygon[(i + 1) % c].Y - this.edgePolygon[(i + 1) % c].X * this.edgePolygon[i].Y;
                totalX += (this.edgePolygon[(i + 1) % c].X + this.edgePolygon[i].X) * val;
                totalY += (this.edgePolygon[(i + 1) % c].Y + this.edgePolygon[i].Y) * val;
                totalArea += val;
            }

            for (int h = 0; h < this.openings.Count; h++)
            {
                c = this.openings[h].Count;

                // if the areaEdge is allready subtracted by the openings
                // then the sign of the opening is the same as of the edge
                if (Math.Sign((double)areaEdge) == Math.Sign((double)areaOpenings[h]))
                {
                    for (int i = 0; i < this.openings[h].Count; i++)
                    {
                        // calculate the out formula
                        // calculate total X 
                        // calculate total Y 
                        // calculate totalArea
                        float val = this.openings[h][i].X * this.openings[h][(i + 1) % c].Y - this.openings[h][(i + 1) % c].X * this.openings[h][i].Y;
                        totalX -= (this.openings[h][(i + 1) % c].X + this.openings[h][i].X) * val;
                        totalY -= (this.openings[h][(i + 1) % c].Y + this.openings[h][i].Y) * val;
                        totalArea -= val;
                    }
                }
                else
                {
                    // Walking from Count down to 1 with i % c reverses the edge order, which flips
                    // the sign of each cross term.
                    for (int i = this.openings[h].Count; i > 0; i--)
                    {
                        // calculate the out formula
                        // calculate total X 
                        // calculate total Y 
                        // calculate totalArea
                        float val = this.openings[h][i % c].X * this.openings[h][i - 1].Y - this.openings[h][i - 1].X * this.openings[h][i % c].Y;
                        totalX -= (this.openings[h][i - 1].X + this.openings[h][i % c].X) * val;
                        totalY -= (this.openings[h][i - 1].Y + this.openings[h][i % c].Y) * val;
                        totalArea -= val;
                    }
                }
            }


            // The centroid divides by 6A, and totalArea holds twice the signed area, so
            // multiplying by 3 gives 6A. For the unit square (0,0),(1,0),(1,1),(0,1): totalArea =
            // 2 and totalX = 3, so X = 3/6 = 0.5.
            totalArea = totalArea * 3;
            // set the final centroid
            centroid.X = totalX / totalArea;
            centroid.Y = totalY / totalArea;

            return centroid;
        }

        /// <summary>
        /// gets or sets the selfWeight of the slab
        /// </summary>
        public double SelfWeight
        {
            get
            {
                if (_material != null)
                    return _material.SelfWeight;
                else
                    return _selfWeight;
            }
            set { _selfWeight = value; }
        }

        /// <summary>
        /// gets or sets the longLoad of the slab
        /// </summary>
        public double LiveLoad
        {
            get
            {
                if (_material != null)
                    return _material.LiveLoad;
                else
                    return _liveLoad;
            }
            set { _liveLoad = value; }
        }

        /// <summary>
        /// gets or sets the combinationCoefficient of the slab
        /// </summary>
        public double CombinationCoefficient
        {
            get
            {
                if (_material != null)
                    return _material.CombinationCoefficient;
                else
                    return _combinationCoefficient;
            }
            set { _combinationCoefficient = value; }
        }

        /// <summary>
        /// gets or sets, whether the slab is braced
        /// </summary>
        public bool IsBraced
        {
            get { return _isBraced; }
            set { _isBraced = value; }
        }

        /// <summary>
        /// gets or sets the materialType
        /// </summary>
        public int MaterialType
        {
            get { return _materialType; }
            set { _materialType = value; }
        }
        /// <summary>
        /// gets or sets the used slab material
        /// </summary>
        public MaterialSlab Material
        {
            get { return _material; }
            set { _material = value; }
        }

        /// <summary>
        /// gets the thickness of the slab
        /// </summary>
        public int Thickness
        {
            get
            {
                // Without a material the thickness is 0.
                if (_material != null)
                    return _material.Thickness;
                else
                    return 0;
            }
        }

        public object NormVals { get { return _normVals; } set { _normVals = value; } }
    }
}
