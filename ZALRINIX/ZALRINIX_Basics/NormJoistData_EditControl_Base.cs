/*
 * Provides a base user control for joist-data editors. It holds the current floor number, a list
 * of joists and the building, and exposes each through a virtual property that only stores and
 * returns its field. ReactToJoistDel and allDataToolTip are hooks that do nothing or return an
 * empty string until a subclass overrides them.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
	public class NormJoistData_EditControl_Base : DevExpress.XtraEditors.XtraUserControl
	{
		protected int _curFloor;
		protected List<Joist> curJoists;
		protected Building _building;

		private System.ComponentModel.IContainer components;

		public NormJoistData_EditControl_Base()
		{
			InitializeComponent();

			Global.SetScale(this);
		}

		public virtual int CurFloor
		{
			get { return _curFloor; }
			set { _curFloor = value; }
		}

		public virtual List<Joist> CurJoists
		{
			get { return curJoists; }
			set { curJoists = value; }
		}

		public virtual Building building
		{
			get { return _building; }
			set { _building = value; }
		}

		/// <summary>
		/// Receives the index of a deleted joist; the empty body leaves any reaction to subclasses.
		/// </summary>
		public virtual void ReactToJoistDel(int oldIndex)
		{
		}

		public virtual string allDataToolTip
		{
			// Returns an empty string, so a control that does not override it shows no summary
			// text.
			get { return string.Empty; }
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Komponenten-Designer-generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormJoistData_EditControl_Base));
			this.SuspendLayout();
			// 
			// NormJoistData_EditControl_Base
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "NormJoistData_EditControl_Base";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
