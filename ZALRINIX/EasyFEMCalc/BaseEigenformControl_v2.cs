/*
 * Eigenform viewer built on the 3D viewer: it keeps the selected mode number and a
 * CameraPositionInfo that records display flags and camera. Setting Eigenform reloads mode data
 * through an overridable hook, then refreshes the four deformed draw methods. SetCPI applies only
 * the stored camera settings to the view.
 */
using DevExpress.Utils.Menu;
using Drawing3DGL;
using OpenTK;
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// base viewer for eigenforms
    /// </summary>
    public partial class BaseEigenformControl_v2 : Base3DViewer_v2
    {
        protected int eigenform;
        protected CameraPositionInfo cpi = new CameraPositionInfo();
        /// <summary>
        /// constructor
        /// </summary>
        public BaseEigenformControl_v2() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the current display flags, scale, mode number and camera into the cpi field and
        /// returns that field.
        /// </summary>
        public virtual CameraPositionInfo GetCPI()
        {
            try
            {
                cpi.deformed = showDeformed;
                cpi.formed = showFormed;
                cpi.eigenform = eigenform;
                cpi.showSlab = showSlabs;
                cpi.showSupport = showSupports;
                cpi.showWall = showWalls;
                cpi.scaleExtern = scaleView;
                cpi.camera = CameraSettings;

            }
            catch (Exception)
            {
            }


            return cpi;
        }

        /// <summary>
        /// Replaces the stored info and applies its camera. Its visibility and scale fields are not
        /// pushed back into the viewer here.
        /// </summary>
        public virtual void SetCPI(CameraPositionInfo cpi)
        {
            try
            {
                this.cpi = cpi;
                CameraSettings = cpi.camera;
            }
            catch (Exception)
            {
            }
        }

        public virtual int Eigenform
        {
            get { return eigenform; }
            // Order matters: the new number is stored before LoadVerformData runs, so the hook
            // reads the new mode, and the deformed layers are refreshed only after the data is
            // loaded.
            set
            {
                try
                {
                    eigenform = value;
                    LoadVerformData();
                    this.UpdateFunction(DrawSlabsDeformed);
                    this.UpdateFunction(DrawWallsDeformed);
                    this.UpdateFunction(DrawSupportsDeformed);
                    this.UpdateFunction(DrawJoistsDeformed);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Empty hook; derived controls override it to load data for the current eigenform.
        /// </summary>
        protected virtual void LoadVerformData()
        { }
    }
}
