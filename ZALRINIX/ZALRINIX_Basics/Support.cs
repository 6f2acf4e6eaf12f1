using System;

namespace ZALRINIX
{
    /// <summary>
    /// A point support at X, Y with a cross-section area and load values; the material, when
    /// present, supplies the area.
    /// </summary>
    public class Support
    {
        #region Variables
        protected double _x;
        protected double _y;
        protected double _area; // in cm²
        protected int _materialType;
        protected MaterialSupport _material;
        /// <summary>
        /// name of the support and the index in the list of supports
        /// </summary>
        protected int _name;
        protected double _surcharge;
        protected double _unitLoad;
        protected double _surchargeFromRoof;

        protected object _normVals;
        #endregion

        public Support(int name)
        {
            _x = _y = 0;
            _area = 0;
            _materialType = -1;
            _material = null;
            _name = name;
            _surcharge = 0;
            _unitLoad = 0;
            _surchargeFromRoof = 0;
            _normVals = null;
        }

        public Support(double x, double y, double area, int materialType, int name)
        {
            _x = x;
            _y = y;
            _area = area;
            _materialType = materialType;
            // When several materials share the id, the last match wins; with no match the stored
            // area is used.
            foreach (MaterialSupport mat in Basics.matLists.materialsSupport)
            {
                if (mat.Id == materialType)
                    _material = mat;
            }


            _name = name;
            _surcharge = 0;
            _unitLoad = 0;
            _surchargeFromRoof = 0;
            _normVals = null;
        }

        public Support(Support origSupport)
        {
            _x = origSupport._x;
            _y = origSupport._y;
            _area = origSupport._area;
            _materialType = origSupport._materialType;
            _material = origSupport._material;
            _name = origSupport._name;
            _surcharge = origSupport._surcharge;
            _unitLoad = origSupport._unitLoad;
            _surchargeFromRoof = origSupport._surchargeFromRoof;
            // The norm values are rebuilt through their type's copy constructor, so that type must
            // have a public constructor taking one instance of itself.
            if (origSupport._normVals != null)
                _normVals = Activator.CreateInstance(origSupport._normVals.GetType(), origSupport._normVals);
            else
                _normVals = null;
        }

        /// <summary>
        /// gets or sets the X coordinate of the support
        /// </summary>
        public double X
        {
            get { return _x; }
            set { _x = value; }
        }
        /// <summary>
        /// gets or sets the Y coordinate of the support
        /// </summary>
        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }
        /// <summary>
        /// gets or sets the area of the support 
        /// gets the area of the support
        /// </summary>
        public double Area
        {
            get
            {
                // A set material overrides the stored area, so the setter has no visible effect
                // while a material is assigned.
                if (_material != null)
                    return _material.Area;
                else
                    return _area;
            }
            set { _area = value; }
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
        /// gets or sets the used support material
        /// </summary>
        public MaterialSupport Material
        {
            get { return _material; }
            set { _material = value; }
        }

        /// <summary>
        /// gets or sets the name of the support
        /// </summary>
        public int Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// gets the name of the support
        /// </summary>
        public string NameText { get { return String.Format("s{0}", _name + 1); } }

        /// <summary>
        /// gets or sets the surcharge of the support
        /// </summary>
        public double Surcharge
        {
            get { return _surcharge; }
            set { _surcharge = value; }
        }

        /// <summary>
        /// gets or sets the unit load of the support
        /// </summary>
        public double UnitLoad
        {
            get { return _unitLoad; }
            set { _unitLoad = value; }
        }
        /// <summary>
        /// gets or sets the surchargeFromRoof of the support
        /// </summary>
        public double SurchargeFromRoof
        {
            get { return _surchargeFromRoof; }
            set { _surchargeFromRoof = value; }
        }

        public object NormVals { get { return _normVals; } set { _normVals = value; } }
    }
}
