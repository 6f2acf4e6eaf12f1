/*
 * Extends the 3D viewer with a selected eigenform number and a camera-and-display snapshot.
 * Setting Eigenform calls the LoadVerformData hook and then refreshes the three deformed draw
 * functions. GetCPI fills the held CameraPositionInfo from the current flags, scale and camera.
 * SetCPI replaces the held CameraPositionInfo and applies only its camera.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drawing3DGL;

namespace ZALRINIX
{
	public class BaseEigenformControl : Base3DViewer
	{
		protected int eigenform;

		protected CameraPositionInfo cpi = new CameraPositionInfo();
		private System.ComponentModel.IContainer components;

		public BaseEigenformControl()
		{
			InitializeComponent();
		}

		public virtual CameraPositionInfo GetCPI()
		{	
			try
			{
				// Refills and returns the same instance held in cpi, so later calls change an
				// object a caller may still hold.
				cpi.deformed = showDeformed;
				cpi.formed = showFormed;
				cpi.eigenform = eigenform;
				cpi.showSlab = showSlabs;
				cpi.showSupport = showSupports;
				cpi.showWall = showWalls;
				cpi.scaleExtern = this.scaleView;
				cpi.camera = CameraSettings;
			}
			catch (Exception ex)
			{
			}
			return cpi;

		}

		public virtual void SetCPI(CameraPositionInfo cpi)
		{
			try
			{ 
				this.cpi= cpi;
				// The display flags, scale and eigenform in the incoming info are stored but not
				// applied; only the camera settings take effect.
				CameraSettings = cpi.camera;
			}
			catch (Exception ex)
			{
			}
		}

		[DefaultValue(0), Description("Aktuelle angezeigte Verform.")]
		[Category("Verformungen")]
		public virtual int Eigenform
		{
			get
			{
				return this.eigenform;
			}
			set
			{
				try
				{
					eigenform = value;

					// Data is loaded before the refresh, so the deformed functions draw the newly
					// selected form.
					LoadVerformData();

					UpdateFunction(this.DrawSlabsDeformed);
					UpdateFunction(DrawWallsDeformed);
					UpdateFunction(DrawSupportsDeformed);
				}
				catch (Exception ex)
				{
				}
			}
		}

		protected virtual void LoadVerformData()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // BaseEigenformControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClearColor = System.Drawing.Color.White;
            this.Name = "BaseEigenformControl";
            this.Transparency = false;
            this.ResumeLayout(false);

		}
		#endregion
	}
}
