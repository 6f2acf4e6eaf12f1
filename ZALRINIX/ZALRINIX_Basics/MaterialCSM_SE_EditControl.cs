/*
 * Lets the user edit a MaterialCSM_SE type by choosing a database material, a wall width row for
 * that material and a stone strength class, and writes each choice into the current type. The
 * material table is filled once per norm in the parameterized constructor. Picking a material
 * refills the width table for it, clears the width, locks or unlocks the strength combo box and,
 * on a user change, copies database values into the type's property list. The handlers share the
 * internalUpdate flag to tell loading from editing, and the material must be set before the width
 * because the material handler resets the width.
 */
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils.Win;
using System.ComponentModel;
using System.Drawing;
using System.Data;

namespace ZALRINIX
{
	/// <summary>
	/// Description of MaterialCSM_SE_EditControl.cs
	/// </summary>
	public class MaterialCSM_SE_EditControl :MaterialWall_EditControl
	{
		/// <summary>
		/// True while the control itself sets the material lookup. During that time the material
		/// handler skips copying database values and the width handler writes nothing to the type.
		/// </summary>
		protected bool internalUpdate;

        #region Windowsdesigner

        private IContainer components;
    protected LookUpEdit matDBLookup;
    protected ComboBoxEdit stoneStrength;
    protected LabelControl labelControl3;
    protected LabelControl labelControl4;
    private BindingSource materialBindingSource;
    /// <summary>
    /// Holds the Material table, which the parameterized constructor fills with rows for the
    /// current norm. matDBLookup reads it through materialBindingSource.
    /// </summary>
    private materialDataSet materialDataSet;
    private materialDataSetTableAdapters.MaterialTableAdapter materialTableAdapter;
    private BindingSource mWTypenBindingSource;
    /// <summary>
    /// Holds the MWTypen table, which the material handler refills with the wall types of the
    /// chosen material. Both widthLookUp and the width handler read it.
    /// </summary>
    private masonryDataSet masonryDataSet;
    private masonryDataSetTableAdapters.MWTypenTableAdapter mwTypenTableAdapter;
    protected LookUpEdit widthLookUp;

    /// <summary>
    /// The container owns both binding sources, so disposing it releases them before the base
    /// control is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Every BeginInit has a matching EndInit at the end. widthLookUp stores MWId and shows Dicke
    /// with "#0 mm", so 240 appears as "240 mm". stoneStrength accepts only list items because its
    /// text editor is disabled.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (MaterialCSM_SE_EditControl));
      this.matDBLookup = new LookUpEdit();
      this.materialBindingSource = new BindingSource(this.components);
      this.materialDataSet = new materialDataSet();
      this.labelControl3 = new LabelControl();
      this.labelControl4 = new LabelControl();
      this.stoneStrength = new ComboBoxEdit();
      this.materialTableAdapter = new materialDataSetTableAdapters.MaterialTableAdapter();
      this.masonryDataSet = new masonryDataSet();
      this.mwTypenTableAdapter = new masonryDataSetTableAdapters.MWTypenTableAdapter();
      this.mWTypenBindingSource = new BindingSource(this.components);
      this.widthLookUp = new LookUpEdit();
      this.masonryWidth.Properties.BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.panelControlPropertyTree).BeginInit();
      this.typeName.Properties.BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.propertyGroup).BeginInit();
      this.propertyGroup.SuspendLayout();
      this.matDBLookup.Properties.BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.materialBindingSource).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.materialDataSet).BeginInit();
      this.stoneStrength.Properties.BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.masonryDataSet).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.mWTypenBindingSource).BeginInit();
      this.widthLookUp.Properties.BeginInit();
      this.SuspendLayout();
      componentResourceManager.ApplyResources((object) this.labelmm, "labelmm");
      componentResourceManager.ApplyResources((object) this.labelWidth, "labelWidth");
      componentResourceManager.ApplyResources((object) this.masonryWidth, "masonryWidth");
      this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
      this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Center;
      this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
      this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment =
        HorzAlignment.Center;
      this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment =
        HorzAlignment.Center;
      this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment =
        HorzAlignment.Center;
      componentResourceManager.ApplyResources((object) this.panelControlPropertyTree, "panelControlPropertyTree");
      componentResourceManager.ApplyResources((object) this.labelControl2, "labelControl2");
      this.propertyGroup.Controls.Add((Control) this.widthLookUp);
      this.propertyGroup.Controls.Add((Control) this.matDBLookup);
      this.propertyGroup.Controls.Add((Control) this.labelControl3);
      this.propertyGroup.Controls.Add((Control) this.labelControl4);
      this.propertyGroup.Controls.Add((Control) this.stoneStrength);
      componentResourceManager.ApplyResources((object) this.propertyGroup, "propertyGroup");
      this.propertyGroup.Controls.SetChildIndex((Control) this.labelWidth, 0);
      this.propertyGroup.Controls.SetChildIndex((Control) this.labelmm, 0);
      this.propertyGroup.Controls.SetChildIndex((Control) this.masonryWidth, 0);
      this.propertyGroup.Controls.SetChildIndex((Control) this.typeName, 0);
      this.propertyGroup.Controls.SetChildIndex((Control) this.labelControl2, 0);
      this.propertyGroup.Controls.SetChildIndex((Control) this.stoneStrength, 0);
      this.propertyGroup.Controls.SetChildIndex((Control) this.labelControl4, 0);
      this.propertyGroup.Controls.SetChildIndex((Control) this.labelControl3, 0);
      this.propertyGroup.Controls.SetChildIndex((Control) this.matDBLookup, 0);
      this.propertyGroup.Controls.SetChildIndex((Control) this.widthLookUp, 0);
      componentResourceManager.ApplyResources((object) this.matDBLookup, "matDBLookup");
      this.matDBLookup.Name = "matDBLookup";
      this.matDBLookup.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) componentResourceManager.GetObject("matDBLookup.Properties.Buttons"))
      });
      this.matDBLookup.Properties.Columns.AddRange(new LookUpColumnInfo[8]
      {
        new LookUpColumnInfo(componentResourceManager.GetString("matDBLookup.Properties.Columns"), componentResourceManager.GetString("matDBLookup.Properties.Columns1"), (int) componentResourceManager.GetObject("matDBLookup.Properties.Columns2"), (FormatType) componentResourceManager.GetObject("matDBLookup.Properties.Columns3"), componentResourceManager.GetString("matDBLookup.Properties.Columns4"), (bool) componentResourceManager.GetObject("matDBLookup.Properties.Columns5"), (HorzAlignment) componentResourceManager.GetObject("matDBLookup.Properties.Columns6")),
        new LookUpColumnInfo(componentResourceManager.GetString("matDBLookup.Properties.Columns7"), componentResourceManager.GetString("matDBLookup.Properties.Columns8"), (int) componentResourceManager.GetObject("matDBLookup.Properties.Columns9"), (FormatType) componentResourceManager.GetObject("matDBLookup.Properties.Columns10"), componentResourceManager.GetString("matDBLookup.Properties.Columns11"), (bool) componentResourceManager.GetObject("matDBLookup.Properties.Columns12"), (HorzAlignment) componentResourceManager.GetObject("matDBLookup.Properties.Columns13")),
        new LookUpColumnInfo(componentResourceManager.GetString("matDBLookup.Properties.Columns14"), componentResourceManager.GetString("matDBLookup.Properties.Columns15"), (int) componentResourceManager.GetObject("matDBLookup.Properties.Columns16"), (FormatType) componentResourceManager.GetObject("matDBLookup.Properties.Columns17"), componentResourceManager.GetString("matDBLookup.Properties.Columns18"), (bool) componentResourceManager.GetObject("matDBLookup.Properties.Columns19"), (HorzAlignment) componentResourceManager.GetObject("matDBLookup.Properties.Columns20")),
        new LookUpColumnInfo(componentResourceManager.GetString("matDBLookup.Properties.Columns21"), componentResourceManager.GetString("matDBLookup.Properties.Columns22"), (int) componentResourceManager.GetObject("matDBLookup.Properties.Columns23"), (FormatType) componentResourceManager.GetObject("matDBLookup.Properties.Columns24"), componentResourceManager.GetString("matDBLookup.Properties.Columns25"), (bool) componentResourceManager.GetObject("matDBLookup.Properties.Columns26"), (HorzAlignment) componentResourceManager.GetObject("matDBLookup.Properties.Columns27")),
        new LookUpColumnInfo(componentResourceManager.GetString("matDBLookup.Properties.Columns28"), componentResourceManager.GetString("matDBLookup.Properties.Columns29"), (int) componentResourceManager.GetObject("matDBLookup.Properties.Columns30"), (FormatType) componentResourceManager.GetObject("matDBLookup.Properties.Columns31"), componentResourceManager.GetString("matDBLookup.Properties.Columns32"), (bool) componentResourceManager.GetObject("matDBLookup.Properties.Columns33"), (HorzAlignment) componentResourceManager.GetObject("matDBLookup.Properties.Columns34")),
        new LookUpColumnInfo(componentResourceManager.GetString("matDBLookup.Properties.Columns35"), componentResourceManager.GetString("matDBLookup.Properties.Columns36"), (int) componentResourceManager.GetObject("matDBLookup.Properties.Columns37"), (FormatType) componentResourceManager.GetObject("matDBLookup.Properties.Columns38"), componentResourceManager.GetString("matDBLookup.Properties.Columns39"), (bool) componentResourceManager.GetObject("matDBLookup.Properties.Columns40"), (HorzAlignment) componentResourceManager.GetObject("matDBLookup.Properties.Columns41")),
        new LookUpColumnInfo(componentResourceManager.GetString("matDBLookup.Properties.Columns42"), componentResourceManager.GetString("matDBLookup.Properties.Columns43"), (int) componentResourceManager.GetObject("matDBLookup.Properties.Columns44"), (FormatType) componentResourceManager.GetObject("matDBLookup.Properties.Columns45"), componentResourceManager.GetString("matDBLookup.Properties.Columns46"), (bool) componentResourceManager.GetObject("matDBLookup.Properties.Columns47"), (HorzAlignment) componentResourceManager.GetObject("matDBLookup.Properties.Columns48")),
        new LookUpColumnInfo(componentResourceManager.GetString("matDBLookup.Properties.Columns49"), componentResourceManager.GetString("matDBLookup.Properties.Columns50"), (int) componentResourceManager.GetObject("matDBLookup.Properties.Columns51"), (FormatType) componentResourceManager.GetObject("matDBLookup.Properties.Columns52"), componentResourceManager.GetString("matDBLookup.Properties.Columns53"), (bool) componentResourceManager.GetObject("matDBLookup.Properties.Columns54"), (HorzAlignment) componentResourceManager.GetObject("matDBLookup.Properties.Columns55"))
      });
      this.matDBLookup.Properties.DataSource = (object) this.materialBindingSource;
      this.matDBLookup.Properties.DisplayMember = "MaterialKurzBez";
      this.matDBLookup.Properties.NullText = componentResourceManager.GetString("matDBLookup.Properties.NullText");
      this.matDBLookup.Properties.PopupWidth = 550;
      this.matDBLookup.Properties.ValueMember = "MaterialId";
      this.matDBLookup.EditValueChanged += new EventHandler(this.matDBLookup_EditValueChanged);
      this.materialBindingSource.AllowNew = false;
      this.materialBindingSource.DataMember = "Material";
      this.materialBindingSource.DataSource = (object) this.materialDataSet;
      this.materialDataSet.DataSetName = "materialDataSet";
      this.materialDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      componentResourceManager.ApplyResources((object) this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      componentResourceManager.ApplyResources((object) this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      componentResourceManager.ApplyResources((object) this.stoneStrength, "stoneStrength");
      this.stoneStrength.Name = "stoneStrength";
      this.stoneStrength.Properties.Appearance.Options.UseTextOptions = true;
      this.stoneStrength.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      this.stoneStrength.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.stoneStrength.Properties.AppearanceDisabled.TextOptions.HAlignment =
        HorzAlignment.Center;
      this.stoneStrength.Properties.AppearanceDropDown.Options.UseTextOptions = true;
      this.stoneStrength.Properties.AppearanceDropDown.TextOptions.HAlignment =
        HorzAlignment.Center;
      this.stoneStrength.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.stoneStrength.Properties.AppearanceFocused.TextOptions.HAlignment =
        HorzAlignment.Center;
      this.stoneStrength.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) componentResourceManager.GetObject("stoneStrength.Properties.Buttons"))
      });
      this.stoneStrength.Properties.DisplayFormat.FormatType = FormatType.Numeric;
      this.stoneStrength.Properties.EditFormat.FormatType = FormatType.Numeric;
      this.stoneStrength.Properties.Items.AddRange(new object[9]
      {
        componentResourceManager.GetString("stoneStrength.Properties.Items"),
        componentResourceManager.GetString("stoneStrength.Properties.Items1"),
        componentResourceManager.GetString("stoneStrength.Properties.Items2"),
        componentResourceManager.GetString("stoneStrength.Properties.Items3"),
        componentResourceManager.GetString("stoneStrength.Properties.Items4"),
        componentResourceManager.GetString("stoneStrength.Properties.Items5"),
        componentResourceManager.GetString("stoneStrength.Properties.Items6"),
        componentResourceManager.GetString("stoneStrength.Properties.Items7"),
        componentResourceManager.GetString("stoneStrength.Properties.Items8")
      });
      this.stoneStrength.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      this.stoneStrength.SelectedIndexChanged += new EventHandler(this.stoneStrength_SelectedIndexChanged);
      this.materialTableAdapter.ClearBeforeFill = true;
      this.masonryDataSet.DataSetName = "masonryDataSet";
      this.masonryDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      this.mwTypenTableAdapter.ClearBeforeFill = true;
      this.mWTypenBindingSource.DataMember = "MWTypen";
      this.mWTypenBindingSource.DataSource = (object) this.masonryDataSet;
      componentResourceManager.ApplyResources((object) this.widthLookUp, "widthLookUp");
      this.widthLookUp.Name = "widthLookUp";
      this.widthLookUp.Properties.Appearance.Options.UseTextOptions = true;
      this.widthLookUp.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      this.widthLookUp.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.widthLookUp.Properties.AppearanceDisabled.TextOptions.HAlignment =
        HorzAlignment.Center;
      this.widthLookUp.Properties.AppearanceDropDown.Options.UseTextOptions = true;
      this.widthLookUp.Properties.AppearanceDropDown.TextOptions.HAlignment =
        HorzAlignment.Center;
      this.widthLookUp.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.widthLookUp.Properties.AppearanceFocused.TextOptions.HAlignment =
        HorzAlignment.Center;
      this.widthLookUp.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      this.widthLookUp.Properties.AppearanceReadOnly.TextOptions.HAlignment =
        HorzAlignment.Center;
      this.widthLookUp.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) componentResourceManager.GetObject("widthLookUp.Properties.Buttons"))
      });
      this.widthLookUp.Properties.Columns.AddRange(new LookUpColumnInfo[1]
      {
        new LookUpColumnInfo(componentResourceManager.GetString("widthLookUp.Properties.Columns"), componentResourceManager.GetString("widthLookUp.Properties.Columns1"), (int) componentResourceManager.GetObject("widthLookUp.Properties.Columns2"), (FormatType) componentResourceManager.GetObject("widthLookUp.Properties.Columns3"), componentResourceManager.GetString("widthLookUp.Properties.Columns4"), (bool) componentResourceManager.GetObject("widthLookUp.Properties.Columns5"), (HorzAlignment) componentResourceManager.GetObject("widthLookUp.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder) componentResourceManager.GetObject("widthLookUp.Properties.Columns7"))
      });
      this.widthLookUp.Properties.DataSource = (object) this.mWTypenBindingSource;
      this.widthLookUp.Properties.DisplayFormat.FormatString = "#0 mm";
      this.widthLookUp.Properties.DisplayFormat.FormatType = FormatType.Numeric;
      this.widthLookUp.Properties.DisplayMember = "Dicke";
      this.widthLookUp.Properties.EditFormat.FormatString = "#0 mm";
      this.widthLookUp.Properties.EditFormat.FormatType = FormatType.Numeric;
      this.widthLookUp.Properties.NullText = componentResourceManager.GetString("widthLookUp.Properties.NullText");
      this.widthLookUp.Properties.PopupWidth = 100;
      this.widthLookUp.Properties.ValueMember = "MWId";
      this.widthLookUp.EditValueChanged += new EventHandler(this.widthLookUp_EditValueChanged);
      componentResourceManager.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Name = "MaterialCSM_SE_EditControl";
      this.masonryWidth.Properties.EndInit();
      ((System.ComponentModel.ISupportInitialize) this.panelControlPropertyTree).EndInit();
      this.typeName.Properties.EndInit();
      ((System.ComponentModel.ISupportInitialize) this.propertyGroup).EndInit();
      this.propertyGroup.ResumeLayout(false);
      this.propertyGroup.PerformLayout();
      this.matDBLookup.Properties.EndInit();
      ((System.ComponentModel.ISupportInitialize) this.materialBindingSource).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.materialDataSet).EndInit();
      this.stoneStrength.Properties.EndInit();
      ((System.ComponentModel.ISupportInitialize) this.masonryDataSet).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.mWTypenBindingSource).EndInit();
      this.widthLookUp.Properties.EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Builds the layout only and fills no table, so without a type or norm both lookups stay
    /// empty.
    /// </summary>
    public MaterialCSM_SE_EditControl()
		{
			InitializeComponent();

            //Informationen zum Maßstab
            Global.SetScale(this);
		}

		/// <summary>
		/// The base constructor runs first with the type and norm. The norm's class name then
		/// filters the material table below.
		/// </summary>
		public MaterialCSM_SE_EditControl(MaterialCSM_SE selectedType, Norm usedNorm)
			: base(selectedType, usedNorm)
		{
			InitializeComponent();

            //Informationen zum Maßstab
            Global.SetScale(this);

            // The wildcards match any material whose norm column contains the norm class name
            // anywhere.
            this.materialTableAdapter.FillByNorm(this.materialDataSet.Material, "%" + this.norm.NormClassName + "%");

			if (this.curType != null)
			{
				// The flag keeps the material handler from overwriting the stored elastic modulus,
				// Poisson's ratio, density and thermal expansion with database values while an
				// existing type is loaded.
				internalUpdate = true;
				
				// Setting the value raises matDBLookup_EditValueChanged, which stores MatTypeDB,
				// fills MWTypen for this material and clears the width lookup. Because
				// internalUpdate is set, the type's width stays untouched.
				matDBLookup.EditValue = ((MaterialCSM_SE)this.curType).MatTypeDB;
				internalUpdate = false;
				
				// Material id 1 is the only entry whose stone strength class the user picks. For
				// every other id the class comes from the database row and the combo box is
				// locked.
				if (1== ((MaterialCSM_SE)this.curType).MatTypeDB)
				{
					stoneStrength.Enabled = true;
					// The stored strength is turned into text to match a list item. Selecting it
					// raises stoneStrength_SelectedIndexChanged, which parses the value and writes
					// it back.
					stoneStrength.SelectedItem = ((MaterialCSM_SE)this.curType).StoneStrength.ToString();
				}
				else
				{
					stoneStrength.Enabled = false;
					// MatTypeDB must be a row in the table filled by FindByNorm. Otherwise
					// FindByMaterialId returns null and the property access throws. The class is
					// copied back so curType matches the displayed value.
					stoneStrength.SelectedItem = this.materialDataSet.Material.FindByMaterialId(((MaterialCSM_SE)this.curType).MatTypeDB).Steindruckfestigkeitsklasse.ToString();
					((MaterialCSM_SE)this.curType).StoneStrength = Convert.ToInt32(stoneStrength.EditValue);
				}

				// This has to come after the material lookup is set, because the material handler
				// clears the width lookup to null. It runs with internalUpdate already false, so
				// the width handler writes MasTypeDB and Width back from the MWTypen row.
				widthLookUp.EditValue = ((MaterialCSM_SE)this.curType).MasTypeDB;

			}
		}

		/// <summary>
		/// Runs the constructor's loading sequence whenever another type is assigned, using the
		/// material table filled in the constructor. The base setter runs first, so curType already
		/// refers to the new type.
		/// </summary>
		public override MType CurType
		{
			get => base.CurType;
			set
			{
				base.CurType = value;

				if (null != this.curType)
				{
					internalUpdate = true;
					
					matDBLookup.EditValue = ((MaterialCSM_SE)this.curType).MatTypeDB;
					internalUpdate = false;
					
					if (1== ((MaterialCSM_SE)this.curType).MatTypeDB)
					{
						stoneStrength.Enabled = true;
						stoneStrength.SelectedItem = ((MaterialCSM_SE)this.curType).StoneStrength.ToString();
					}
					else
					{
						stoneStrength.Enabled = false;
						// No try block guards this setter, so a material id missing from the table
						// lets the exception escape to whoever assigned CurType.
						stoneStrength.SelectedItem = this.materialDataSet.Material.FindByMaterialId(((MaterialCSM_SE)this.curType).MatTypeDB).Steindruckfestigkeitsklasse.ToString();
						((MaterialCSM_SE)this.curType).StoneStrength = Convert.ToInt32(stoneStrength.EditValue);
					}

					// Set last, after internalUpdate is cleared, so the width handler finds
					// MasTypeDB in the freshly filled MWTypen table and writes MasTypeDB and
					// Width.
					widthLookUp.EditValue = ((MaterialCSM_SE)this.curType).MasTypeDB;
				}
			}
		}


		
		/// <summary>
		/// Event Handler für Bearbeitung des Datenbank-Lookups
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void matDBLookup_EditValueChanged(object sender, EventArgs e)
		{
			// Any exception, such as a material id missing from the table, ends in an error box
			// instead of reaching the code that set EditValue.
			try
			{
				if (this.curType != null)
				{
					if (matDBLookup.EditValue != null)
					{
                        ((MaterialCSM_SE)this.curType).MatTypeDB = Convert.ToInt32(matDBLookup.EditValue);
					
						// Rows for the new material replace the old ones, because ClearBeforeFill
						// is set on the adapter.
						this.mwTypenTableAdapter.FillByMaterial(this.masonryDataSet.MWTypen, ((MaterialCSM_SE)this.curType).MatTypeDB);
						// The width list depends on the material, so the old width choice is
						// cleared. Unless internalUpdate is set, this makes the width handler
						// store MasTypeDB = -1 and Width = 0.0.
						widthLookUp.EditValue = null;

						if (((MaterialCSM_SE)this.curType).MatTypeDB == 1)
						{
							stoneStrength.Enabled = true;
						}
						else
						{
							stoneStrength.Enabled = false;
							// Selecting the class fires stoneStrength_SelectedIndexChanged, which
							// stores it in the type. For id 1 the previous selection is left as it
							// is.
							stoneStrength.SelectedItem = this.materialDataSet.Material.FindByMaterialId(((MaterialCSM_SE)this.curType).MatTypeDB).Steindruckfestigkeitsklasse.ToString();
						}

						// Database values are pushed only when the user changes the material,
						// never while the type is loaded.
						if (!internalUpdate)
						{
							materialDataSet.MaterialRow aktuellesMaterial = this.materialDataSet.Material.FindByMaterialId(((MaterialCSM_SE)this.curType).MatTypeDB);

							// Properties are matched by their fixed untranslated names. A property
							// that matches none keeps its value, and a name absent from the list
							// is simply not set.
							foreach (MTypeProperty typeProp in this.curType.Properties)
							{
								if (typeProp.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul)
								{
									if (!aktuellesMaterial.Is_MW_E_ModulNull())
									{
										typeProp.Value = aktuellesMaterial._MW_E_Modul;
									}
									else
									{
										// A missing database value becomes 0.0, not null.
										typeProp.Value = 0.0;
									}
								}
								else if (typeProp.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl)
								{
									if (!aktuellesMaterial.IsMW_QuerdehnungszahlNull())
									{
										typeProp.Value = aktuellesMaterial.MW_Querdehnungszahl;
									}
									else
									{
										typeProp.Value = 0.0;
									}
								}
								else if (typeProp.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte)
								{
									if (!aktuellesMaterial.IsRohdichteNull())
									{
										typeProp.Value = aktuellesMaterial.Rohdichte;
									}
									else
									{
										typeProp.Value = 0.0;
									}
								}
								else if (typeProp.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff)
								{
									// The thermal expansion coefficient is always 6e-6 (0.000006)
									// for every material. It is not read from the database.
									typeProp.Value = 0.000006;
								}
                            }
						}
						// The property tree does not see the direct Value assignments until it is
						// refreshed.
						this.propertyTree.RefreshDataSource();
                    }
					else
					{
						// Without a material, stone strength cannot be edited. MatTypeDB and
						// StoneStrength keep their previous values.
						this.stoneStrength.Enabled = false;
					}
				}

			}
			catch (Exception ex)
			{
				// Errors are shown to the user and swallowed, so the type may be left half
				// updated.
				XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		
		/// <summary>
		/// Items are strings, so Convert.ToInt32 parses the selected text. An item that does not
		/// parse throws and ends in the error box below.
		/// </summary>
		protected virtual void stoneStrength_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.curType != null)
				{
					// An empty selection stores strength 0.
					if (stoneStrength.SelectedIndex != -1)
					{
						((MaterialCSM_SE)this.curType).StoneStrength = Convert.ToInt32(stoneStrength.SelectedItem);					
					}
					else
					{
						((MaterialCSM_SE)this.curType).StoneStrength = 0;
					}
				}
			}
			catch (Exception ex)
			{
				// When parsing fails, StoneStrength keeps its previous value.
				XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		/// <summary>
		/// Looks rows up in MWTypen, which holds only the chosen material's rows. A MasTypeDB from
		/// another material makes FindByMWId return null, and the Dicke access then throws into the
		/// catch. For example, MWId 5 with Dicke 240 sets MasTypeDB 5 and Width 240.
		/// </summary>
		void widthLookUp_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Width changes made while internalUpdate is set are not written to the type.
				if (this.curType != null && !this.internalUpdate)
				{
                    // Null comes from the material handler clearing the lookup or from the user
                    // clearing it. Both cases store the "no wall type" state.
                    if (widthLookUp.EditValue != null)
                    {
                        ((MaterialCSM_SE)this.curType).MasTypeDB = Convert.ToInt32(widthLookUp.EditValue);

                        // A value of -1 means no wall type is chosen and gives width 0.0.
                        if (((MaterialCSM_SE)this.curType).MasTypeDB != -1)
                        {
                            ((MaterialCSM_SE)this.curType).Width = this.masonryDataSet.MWTypen.FindByMWId(((MaterialCSM_SE)this.curType).MasTypeDB).Dicke;
                        }
                        else
                        {
                            ((MaterialCSM_SE)this.curType).Width = 0;
                        }
                    }
                    else 
					{
						((MaterialCSM_SE)this.curType).MasTypeDB = -1;
						((MaterialCSM_SE)this.curType).Width			= 0;
					}			
                }
			}
			catch (Exception ex)
			{
				// Errors are shown and swallowed, so MasTypeDB may already hold the new id while
				// Width keeps its old value.
				XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
