/*
 * Provides a base user control for slab-data editors. It holds the current floor number and the
 * building, and exposes both through virtual properties that only store and return their fields.
 * ValuesChanged is a virtual hook with an empty body, so subclasses decide what happens when
 * values change.
 */
namespace ZALRINIX
{
	public class NormSlabData_EditControl_Base : DevExpress.XtraEditors.XtraUserControl
	{
		protected int _curFloor;
		protected Building _building;

		private System.ComponentModel.IContainer components;

		public NormSlabData_EditControl_Base()
		{
			InitializeComponent();

			Global.SetScale(this);
		}

		public virtual int CurFloor
		{
			get { return _curFloor; }
			set { _curFloor = value; }
		}

		public virtual Building building
		{
			get { return _building; }
			set { _building = value; }
		}

		/// <summary>
		/// Does nothing here; callers can invoke it on any subclass without checking whether it is
		/// overridden.
		/// </summary>
		public virtual void ValuesChanged()
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormSlabData_EditControl_Base));
			this.SuspendLayout();
			// 
			// NormSlabData_EditControl_Base
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "NormSlabData_EditControl_Base";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
