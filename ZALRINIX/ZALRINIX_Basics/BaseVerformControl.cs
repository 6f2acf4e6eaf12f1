using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drawing3DGL;

namespace ZALRINIX
{
	/// <summary>
	/// Shows the deformed mesh of a result (result type, mode and force component) with a colour
	/// scale, and keeps a snapshot of the view settings that can be saved and applied again.
	/// </summary>
	public class BaseVerformControl : Base3DViewer
	{
		/// <summary>
		/// Hue range in degrees for the result colour scale.
		/// </summary>
		protected const int startAngle = 0;
		protected const int endAngle = 270;
		protected int resultType;
		protected int eigenform;
		protected int forceType;
		protected double factMax;
		protected double VminX;
		protected double VminY;
		protected double VminZ;
		protected double VmaxX;
		protected double VmaxY;
		protected double VmaxZ;
		protected double VminSum;
		protected double VmaxSum;
		protected bool rotation;
		protected VerformCameraPositionInfo cpi = new VerformCameraPositionInfo();
		protected System.Drawing.Drawing2D.ColorBlend cb = new System.Drawing.Drawing2D.ColorBlend(endAngle + 1);
		private System.ComponentModel.IContainer components;

		public BaseVerformControl()
		{
			InitializeComponent();
			for (int angle = startAngle; angle <= endAngle; angle++)
			{
				cb.Colors[angle] = Angle2Color(angle);
				cb.Positions[angle] = (float)(angle - startAngle) / (endAngle - startAngle);
			}
		}

		/// <summary>
		/// Hue in degrees to a colour with full saturation and value 0.8.
		/// </summary>
		protected Color Angle2Color(int angle)
		{
			double value = 0.8;
			int hi = angle / 60;
			double f = angle / 60.0 - hi;
			double q = value * (1 - f);
			double t = value * f;
			double r = 0, g = 0, b = 0;
			switch (hi)
			{
				case 0: case 6: r = value; g = t; break;
				case 1: r = q; g = value; break;
				case 2: g = value; b = t; break;
				case 3: g = q; b = value; break;
				case 4: r = t; b = value; break;
				case 5: r = value; b = q; break;
			}
			return Color.FromArgb((int)(r * 255), (int)(g * 255), (int)(b * 255));
		}

		public virtual VerformCameraPositionInfo GetCPI()
		{
			try
			{
				cpi.deformed = showDeformed;
				cpi.formed = showFormed;
				cpi.resultType = resultType;
				cpi.eigenform = eigenform;
				cpi.forceType = forceType;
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

		public virtual void SetCPI(VerformCameraPositionInfo cpi)
		{
			try
			{
				this.cpi = cpi;
				CameraSettings = cpi.camera;
			}
			catch (Exception ex)
			{
			}
		}

		public virtual System.Drawing.Drawing2D.ColorBlend ScaleColor
		{
			get { return cb; }
		}

		[DefaultValue(0), Category("Verformungen")]
		public virtual int ResultType
		{
			get { return resultType; }
			set { resultType = value; Reload(); }
		}

		[DefaultValue(0), Category("Verformungen")]
		public virtual int Eigenform
		{
			get { return eigenform; }
			set { eigenform = value; Reload(); }
		}

		/// <summary>
		/// 0 to 2: translations X, Y, Z; 3 to 5: rotations about X, Y, Z; 6: sum.
		/// </summary>
		[DefaultValue(0), Category("Verformungen")]
		public virtual int ForceType
		{
			get { return forceType; }
			set
			{
				forceType = value;
				rotation = forceType >= 3 && forceType <= 5;
				Reload();
			}
		}

		/// <summary>
		/// Scale factor applied to the displacements.
		/// </summary>
		public virtual double FactMax
		{
			get { return factMax; }
			set { factMax = value; }
		}

		/// <summary>
		/// Minimum of the current force type, times 1000.
		/// </summary>
		public virtual double ScaleMin
		{
			get
			{
				if (forceType == 0 || forceType == 3) return VminX * 1000;
				if (forceType == 1 || forceType == 4) return VminY * 1000;
				if (forceType == 2 || forceType == 5) return VminZ * 1000;
				if (forceType == 6) return VminSum * 1000;
				return 0;
			}
		}

		/// <summary>
		/// Maximum of the current force type, times 1000.
		/// </summary>
		public virtual double ScaleMax
		{
			get
			{
				if (forceType == 0 || forceType == 3) return VmaxX * 1000;
				if (forceType == 1 || forceType == 4) return VmaxY * 1000;
				if (forceType == 2 || forceType == 5) return VmaxZ * 1000;
				if (forceType == 6) return VmaxSum * 1000;
				return 0;
			}
		}

		/// <summary>
		/// Loads the displacements of the current result type, mode and force type and redraws.
		/// </summary>
		private void Reload()
		{
			try
			{
				LoadVerformData();
				UpdateFunction(DrawSlabsDeformed);
				UpdateFunction(DrawWallsDeformed);
				UpdateFunction(DrawSupportsDeformed);
			}
			catch (Exception ex)
			{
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "BaseVerformControl";
			this.Transparency = true;
			this.ResumeLayout(false);
		}
	}
}
