/*
 * Shows two modal yes/no dialogs that list ground-floor walls of a building for a masonry seismic
 * check. Each asks a question whose limit value depends on the building's earthquake zone. Each
 * constructor first builds the designer controls and then calls Init. Init copies values from
 * every wall's DIN EN results into row objects, binds the list to the tree and fills in the
 * question text. The Yes and No buttons carry matching DialogResult values, so ShowDialog returns
 * the user's answer and nothing else is passed back.
 */
using ZALRINIX.Properties;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Tools;
using DIN_EN_1998_NA_DE_basics;
using reportGeneration;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using System.Collections.Generic;
using Text_Factory;


namespace ZALRINIX
{
  #region WandDicke


  
  /// <summary>
  /// Lists every wall of the ground floor with its thickness, h_k and the ratio of the two, and
  /// asks whether the zone-dependent height condition holds.
  /// </summary>
  public class EffectiveThicknessDialog : DevExpress.XtraEditors.XtraForm
  {


    #region Fields

    /// <summary>
    /// Set once by the constructor; Init reads the first floor's walls and the earthquake zone from
    /// it.
    /// </summary>
    private ZALRINIX.Building building;

    /// <summary>
    /// Clicking either button closes the modal dialog with DialogResult.Yes or DialogResult.No.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton yes;
    private DevExpress.XtraEditors.LabelControl labelControlQuestion;
    private DevExpress.XtraEditors.SimpleButton no;
    private DevExpress.XtraEditors.LabelControl calcIndicator;
    private DevExpress.XtraEditors.LabelControl labelControlNote;
    private DevExpress.XtraTreeList.TreeList treeListWallData;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnThickness;
    /// <summary>
    /// Despite its name, this column binds to H_k and shows it with two decimals.
    /// </summary>
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLength;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_ef;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_Ef_hk;
    #endregion


    #region Constructors
    //
    // Verwendete Konstruktoren
    // 




    List<wallDataThickness> data = new List<wallDataThickness>();
    public EffectiveThicknessDialog(Building b)
{
      // Must run before Init, which writes to controls created here; with them still null, Init
      // would throw into its own catch and leave the dialog empty.
      InitializeComponent();


      Global.SetScale(this);

      // Any exception while filling the dialog is swallowed, so the dialog can open with an empty
      // list or the designer's default question text.
      try
      {
        // Assigned before Init because Init dereferences it at once; a null building ends Init in
        // its catch.
        building = b;      
        this.Init();
      }
      catch (Exception e)
      {
      }


    }




    //
    // Initializations
    //
    private void Init()
    {

      // Any exception skips the rest of the block: a failure in the wall loop leaves the tree
      // unbound and the question at its designer text.
      try
      {
       


        #region TreeList_Init

        // Clearing first means a repeated call rebuilds the rows instead of appending duplicates.
        data.Clear();

        // Only the ground floor is listed, and here every wall is taken, load-bearing or not; an
        // empty floor gives an empty list and the question is still set.
        foreach (Wall w in building.floors[0].walls)
        {
          // The row holds plain string, int and double copies, so later changes to the wall do not
          // reach an open dialog.
          wallDataThickness wD = new wallDataThickness();
          wD.wallName = w.NameText;
          wD.thickness = w.Width;
          // The cast assumes every ground-floor wall carries DIN EN specific results; any other
          // type throws and the catch in Init leaves the list partly filled.
          wD.h_k = ((DIN_EN_CompSpecifics_Wall)w.CalcVals).h_k;
          // The effective thickness is taken as the full wall width, so the thickness and t_ef
          // columns always show the same value here.
          wD.t_ef = w.Width;
          data.Add(wD);

        }

       
        // The columns bind by FieldName to the public properties of the row class, not to its
        // lower-case fields, so renaming a property empties its column.
        this.treeListWallData.DataSource = data;

       
        // Refreshing makes the tree reread the list, which Init rebuilds in place.
        this.treeListWallData.RefreshDataSource();
        #endregion


        #region Text

        // Despite the name, the value is only formatted into the question text, for example zone 2
        // gives 150 in the zone 2 wording.
        int height = 0;
        
        // The height limit depends on the earthquake zone; any zone other than 1, 2 or 3 leaves it
        // at 0, which is then shown in the question.
        if (((BuildingDIN_EN_1998_NA_DE_base)building).EQZone == 1) height = 115;
        else if (((BuildingDIN_EN_1998_NA_DE_base)building).EQZone == 2) height = 150;
        else if (((BuildingDIN_EN_1998_NA_DE_base)building).EQZone == 3) height = 175;


        // Zone 2 uses its own question text, the other zones share one, each with the height
        // filled in.
        if (((BuildingDIN_EN_1998_NA_DE_base)building).EQZone == 2)
          this.labelControlQuestion.Text = String.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_5_a_EQZ2, height);
        else
          this.labelControlQuestion.Text = String.Format( Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_5_a, height);

        #endregion






      }
      catch (Exception e)
      {
      }
     


    }






    #endregion

    #region Dispose
    //
    // Verwendete Ressourcen bereinigen
    // 
    protected override void Dispose(bool disposing)
    {
      // components stays null unless the designer adds container-owned components; the child
      // controls are disposed by base.Dispose through the form's Controls collection.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion




    #region Component Designer generierter Code

    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;







    /// Windows Form-Designer-generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectiveThicknessDialog));
      this.yes = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlQuestion = new DevExpress.XtraEditors.LabelControl();
      this.no = new DevExpress.XtraEditors.SimpleButton();
      this.calcIndicator = new DevExpress.XtraEditors.LabelControl();
      this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
      this.treeListWallData = new DevExpress.XtraTreeList.TreeList();
      this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnThickness = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnt_ef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnt_Ef_hk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).BeginInit();
      this.SuspendLayout();
      // 
      // yes
      // 
      resources.ApplyResources(this.yes, "yes");
      this.yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
      this.yes.Name = "yes";
      // 
      // labelControlQuestion
      // 
      resources.ApplyResources(this.labelControlQuestion, "labelControlQuestion");
      this.labelControlQuestion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlQuestion.Appearance.Font")));
      this.labelControlQuestion.Appearance.Options.UseFont = true;
      this.labelControlQuestion.Appearance.Options.UseTextOptions = true;
      this.labelControlQuestion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.labelControlQuestion.Name = "labelControlQuestion";
      // 
      // no
      // 
      resources.ApplyResources(this.no, "no");
      this.no.DialogResult = System.Windows.Forms.DialogResult.No;
      this.no.Name = "no";
      // 
      // calcIndicator
      // 
      this.calcIndicator.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("calcIndicator.Appearance.Font")));
      this.calcIndicator.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.calcIndicator, "calcIndicator");
      this.calcIndicator.Name = "calcIndicator";
      // 
      // labelControlNote
      // 
      this.labelControlNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlNote.Appearance.Font")));
      this.labelControlNote.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.labelControlNote, "labelControlNote");
      this.labelControlNote.Name = "labelControlNote";
      // 
      // treeListWallData
      // 
      this.treeListWallData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnThickness,
            this.treeListColumnLength,
            this.treeListColumnt_ef,
            this.treeListColumnt_Ef_hk});
      resources.ApplyResources(this.treeListWallData, "treeListWallData");
      this.treeListWallData.Name = "treeListWallData";
      this.treeListWallData.OptionsBehavior.Editable = false;
      this.treeListWallData.OptionsMenu.EnableColumnMenu = false;
      this.treeListWallData.OptionsMenu.EnableFooterMenu = false;
      this.treeListWallData.OptionsView.ShowIndicator = false;
      this.treeListWallData.OptionsView.ShowRoot = false;
      // 
      // treeListColumnName
      // 
      resources.ApplyResources(this.treeListColumnName, "treeListColumnName");
      this.treeListColumnName.FieldName = "WallName";
      this.treeListColumnName.Name = "treeListColumnName";
      this.treeListColumnName.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnThickness
      // 
      resources.ApplyResources(this.treeListColumnThickness, "treeListColumnThickness");
      this.treeListColumnThickness.FieldName = "Thickness";
      this.treeListColumnThickness.Name = "treeListColumnThickness";
      this.treeListColumnThickness.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnLength
      // 
      resources.ApplyResources(this.treeListColumnLength, "treeListColumnLength");
      this.treeListColumnLength.FieldName = "H_k";
      this.treeListColumnLength.Format.FormatString = "f2";
      this.treeListColumnLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.treeListColumnLength.Name = "treeListColumnLength";
      this.treeListColumnLength.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnt_ef
      // 
      resources.ApplyResources(this.treeListColumnt_ef, "treeListColumnt_ef");
      this.treeListColumnt_ef.FieldName = "T_ef";
      this.treeListColumnt_ef.Name = "treeListColumnt_ef";
      this.treeListColumnt_ef.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnt_Ef_hk
      // 
      resources.ApplyResources(this.treeListColumnt_Ef_hk, "treeListColumnt_Ef_hk");
      this.treeListColumnt_Ef_hk.FieldName = "Hk_tef";
      this.treeListColumnt_Ef_hk.Format.FormatString = "f2";
      this.treeListColumnt_Ef_hk.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.treeListColumnt_Ef_hk.Name = "treeListColumnt_Ef_hk";
      this.treeListColumnt_Ef_hk.OptionsColumn.AllowSort = false;
      // 
      // EffectiveThicknessDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.treeListWallData);
      this.Controls.Add(this.labelControlNote);
      this.Controls.Add(this.calcIndicator);
      this.Controls.Add(this.no);
      this.Controls.Add(this.labelControlQuestion);
      this.Controls.Add(this.yes);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EffectiveThicknessDialog";
      ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  } // Ende class
  #endregion





  #region internal classes 

  //
  // Daten für die Auswertung Wanddicken 
  //
  public class wallDataThickness
  {
    /// <summary>
    /// Row of the wall thickness list. Only the read-only properties are bound to columns; the
    /// public fields are filled by the dialog.
    /// </summary>
    public wallDataThickness()
    { }

    /// <summary>
    /// Filled directly by the dialogs; the matching properties below are read-only, so bound cells
    /// cannot write back even if editing were enabled.
    /// </summary>
    public string wallName = "";
    public int thickness;
    public double h_k;
    public int t_ef;

    /// <summary>
    /// The FieldName strings of the columns must match these property names exactly, including
    /// case.
    /// </summary>
    public string WallName
    {
      get { return wallName; }
    }

    public int Thickness
    {
      get { return thickness; }
    }

    public double H_k
    {
      get { return h_k; }
    }


    public int T_ef
    {
      get { return t_ef; }
    }



    public double Hk_tef
    {
      // h_k is multiplied by 1000 so a buckling length in metres and a thickness in millimetres
      // give a plain ratio; for example h_k = 2.75 and t_ef = 240 give 11.46. A zero t_ef makes
      // this a floating-point division by zero, so the column shows infinity or NaN rather than
      // throwing.
      get { return h_k * 1000 / t_ef; }
    }
  }

  #endregion



  #region WandLaenge

  
  /// <summary>
  /// Lists only load-bearing ground-floor walls with h_k, buckling length, bracing counts and
  /// slenderness, and asks whether the zone-dependent slenderness condition holds.
  /// </summary>
  public class EffectiveLengthDialog : DevExpress.XtraEditors.XtraForm
  {


    #region Fields

    private ZALRINIX.Building building;
    /// <summary>
    /// Cast in Init to DIN_EN_1998_NA_DE_basics; a Norm of another type throws there and the note
    /// keeps its designer text.
    /// </summary>
    private Norm norm;

    private DevExpress.XtraEditors.SimpleButton yes;
    private DevExpress.XtraEditors.LabelControl labelControlQuestion;
    private DevExpress.XtraEditors.SimpleButton no;
    private DevExpress.XtraEditors.LabelControl calcIndicator;
    private DevExpress.XtraEditors.LabelControl labelControlNote;
    private DevExpress.XtraTreeList.TreeList treeListWallData;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLength;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBLength;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnbracingCount;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnorigBracingCount;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_ef;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_Ef_hk;
    /// <summary>
    /// Hidden or shown by Init depending on whether any listed wall has bLengthFailed set.
    /// </summary>
    private DevExpress.XtraEditors.LabelControl labelControlFailNote;
    #endregion




    #region Constructors
    //
    // Verwendete Konstruktoren
    // 


    List<wallDataLength> data = new List<wallDataLength>();

    public EffectiveLengthDialog(Building b, Norm n)
    {
      // Same order as in the thickness dialog: controls must exist before Init writes to them.
      InitializeComponent();


      Global.SetScale(this);


      
      // As in the thickness dialog, errors during setup are swallowed and the dialog still opens.
      try
      {
        building = b;
        // Both references must be set before Init, which reads the walls and zone from the
        // building and the length method from the norm.
        norm = n;        
        this.Init();
      }
      catch (Exception e)
      {
      }


    }


    //
    // Initializations
    //
    private void Init()
    {

      try
      {
        // Collected over the whole loop and applied only after binding, so the note reflects every
        // listed wall.
        bool failed = false;

        #region TreeList_Init

        data.Clear();

        foreach (Wall w in building.floors[0].walls)
        {
          // Only load-bearing walls are listed, unlike the thickness dialog, which lists all walls
          // of the floor.
          if (!w.IsSupporting) continue;

          wallDataLength wD = new wallDataLength();
          wD.wallName = w.NameText;
          // Each value is read through its own cast of CalcVals; a wall whose results are not
          // DIN_EN_CompSpecifics_Wall stops the loop at its first field.
          wD.h_k = ((DIN_EN_CompSpecifics_Wall)w.CalcVals).h_k;
          wD.rho = ((DIN_EN_CompSpecifics_Wall)w.CalcVals).rho;
          wD.bLength = ((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLength;
          wD.bLengthFailed = ((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLengthFailed;

          // One wall whose buckling length could not be determined is enough to show the failure
          // note below the list.
          if (((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLengthFailed) failed = true;

          wD.bracingCount = ((DIN_EN_CompSpecifics_Wall)w.CalcVals).bracingCount;
          wD.origBracingCount = ((DIN_EN_CompSpecifics_Wall)w.CalcVals).origBracingCount;
          // As in the thickness dialog, the wall width stands in as effective thickness.
          wD.t_ef = w.Width;
          data.Add(wD);

        }


        // Bound only after the loop completes, so rows from an interrupted loop never appear.
        this.treeListWallData.DataSource = data;


        // Needed so the tree rereads the list that Init just cleared and refilled.
        this.treeListWallData.RefreshDataSource();

        #endregion



        #region Text

        // Reused as the slenderness limit that the question text shows.
        int height = 0;

        // The note text follows the buckling-length method chosen in the norm settings; with
        // neither method the designer's default text stays.
        if ( ((DIN_EN_1998_NA_DE_basics)norm).Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN_EN )
          this.labelControlNote.Text = "Die Bestimmung der Knicklänge erfolgt nach DIN EN 1996-1-1 5.5.1.2 und unter Annahme " +
                                      "einer Auflagertiefe a von mindestens 2/3 der Wanddicke. Wird die ausgesteifte Wand durch Schlitze und/oder " +
                                      "Aussparungen geschwächt, so sollte nach DIN EN 1996-1-1 5.5.1.2(8) entweder die Restwanddicke oder ein nicht gehaltener Rand angenommen werden.";
        else if ( ((DIN_EN_1998_NA_DE_basics)norm).Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN_NCI )
          this.labelControlNote.Text = "Die Bestimmung der Knicklänge erfolgt nach DIN EN 1996-1-1/NA NCI zu 5.5.1.2. Dabei werden folgende Auflagertiefen a vorausgesetzt: " +
                                      "a ≥ 100 mm für t < 125 mm und a ≥ 2/3 t für t ≥ 125 mm. Wird die ausgesteifte Wand durch Schlitze und/oder " +
                                      "Aussparungen geschwächt, so sollte nach DIN EN 1996-1-1 5.5.1.2(8) entweder die Restwanddicke oder ein nicht gehaltener Rand angenommen werden.";

        // Set in both branches, so the visibility does not depend on the designer default.
        if (failed) this.labelControlFailNote.Visible = true;
        else this.labelControlFailNote.Visible = false;

        // Here the zone sets a slenderness limit rather than a height; an unknown zone leaves it
        // at 0.
        if (((BuildingDIN_EN_1998_NA_DE_base)building).EQZone == 1) height = 27;
        else if (((BuildingDIN_EN_1998_NA_DE_base)building).EQZone == 2) height = 18;
        else if (((BuildingDIN_EN_1998_NA_DE_base)building).EQZone == 3) height = 15;



        // One text serves all zones here; for example EQZone 3 puts 15 into it, and an unknown
        // zone puts 0.
        this.labelControlQuestion.Text = String.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_5_b, height);

        #endregion






      }
      catch (Exception e)
      {
      }



    }
    #endregion




    #region Dispose
    //
    // Verwendete Ressourcen bereinigen
    // 
    protected override void Dispose(bool disposing)
    {
      // Same pattern as in the thickness dialog: only container-owned components are released
      // here, and the controls are disposed by the base class.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion




    #region Component Designer generierter Code

    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;



    /// Windows Form-Designer-generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectiveLengthDialog));
      this.yes = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlQuestion = new DevExpress.XtraEditors.LabelControl();
      this.no = new DevExpress.XtraEditors.SimpleButton();
      this.calcIndicator = new DevExpress.XtraEditors.LabelControl();
      this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
      this.treeListWallData = new DevExpress.XtraTreeList.TreeList();
      this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnBLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnbracingCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnorigBracingCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnt_ef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumnt_Ef_hk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.labelControlFailNote = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).BeginInit();
      this.SuspendLayout();
      // 
      // yes
      // 
      resources.ApplyResources(this.yes, "yes");
      this.yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
      this.yes.Name = "yes";
      // 
      // labelControlQuestion
      // 
      resources.ApplyResources(this.labelControlQuestion, "labelControlQuestion");
      this.labelControlQuestion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlQuestion.Appearance.Font")));
      this.labelControlQuestion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.labelControlQuestion.Name = "labelControlQuestion";
      // 
      // no
      // 
      resources.ApplyResources(this.no, "no");
      this.no.DialogResult = System.Windows.Forms.DialogResult.No;
      this.no.Name = "no";
      // 
      // calcIndicator
      // 
      this.calcIndicator.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("calcIndicator.Appearance.Font")));
      resources.ApplyResources(this.calcIndicator, "calcIndicator");
      this.calcIndicator.Name = "calcIndicator";
      // 
      // labelControlNote
      // 
      this.labelControlNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlNote.Appearance.Font")));
      resources.ApplyResources(this.labelControlNote, "labelControlNote");
      this.labelControlNote.Name = "labelControlNote";
      // 
      // treeListWallData
      // 
      this.treeListWallData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnLength,
            this.treeListColumnBLength,
            this.treeListColumnbracingCount,
            this.treeListColumnorigBracingCount,
            this.treeListColumnt_ef,
            this.treeListColumnt_Ef_hk});
      resources.ApplyResources(this.treeListWallData, "treeListWallData");
      this.treeListWallData.Name = "treeListWallData";
      this.treeListWallData.OptionsBehavior.Editable = false;
      this.treeListWallData.OptionsMenu.EnableColumnMenu = false;
      this.treeListWallData.OptionsMenu.EnableFooterMenu = false;
      this.treeListWallData.OptionsView.ShowIndicator = false;
      this.treeListWallData.OptionsView.ShowRoot = false;
      // 
      // treeListColumnName
      // 
      resources.ApplyResources(this.treeListColumnName, "treeListColumnName");
      this.treeListColumnName.FieldName = "WallName";
      this.treeListColumnName.Name = "treeListColumnName";
      this.treeListColumnName.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnLength
      // 
      resources.ApplyResources(this.treeListColumnLength, "treeListColumnLength");
      this.treeListColumnLength.FieldName = "H_k";
      this.treeListColumnLength.Format.FormatString = "f2";
      this.treeListColumnLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.treeListColumnLength.Name = "treeListColumnLength";
      this.treeListColumnLength.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnBLength
      // 
      resources.ApplyResources(this.treeListColumnBLength, "treeListColumnBLength");
      this.treeListColumnBLength.FieldName = "BLength";
      this.treeListColumnBLength.Format.FormatString = "f2";
      this.treeListColumnBLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.treeListColumnBLength.Name = "treeListColumnBLength";
      this.treeListColumnBLength.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnbracingCount
      // 
      resources.ApplyResources(this.treeListColumnbracingCount, "treeListColumnbracingCount");
      this.treeListColumnbracingCount.FieldName = "BracingCount";
      this.treeListColumnbracingCount.Name = "treeListColumnbracingCount";
      this.treeListColumnbracingCount.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnorigBracingCount
      // 
      resources.ApplyResources(this.treeListColumnorigBracingCount, "treeListColumnorigBracingCount");
      this.treeListColumnorigBracingCount.FieldName = "OrigBracingCount";
      this.treeListColumnorigBracingCount.Name = "treeListColumnorigBracingCount";
      this.treeListColumnorigBracingCount.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnt_ef
      // 
      resources.ApplyResources(this.treeListColumnt_ef, "treeListColumnt_ef");
      this.treeListColumnt_ef.FieldName = "T_ef";
      this.treeListColumnt_ef.Name = "treeListColumnt_ef";
      this.treeListColumnt_ef.OptionsColumn.AllowSort = false;
      // 
      // treeListColumnt_Ef_hk
      // 
      resources.ApplyResources(this.treeListColumnt_Ef_hk, "treeListColumnt_Ef_hk");
      this.treeListColumnt_Ef_hk.FieldName = "Hk_tef";
      this.treeListColumnt_Ef_hk.Format.FormatString = "f2";
      this.treeListColumnt_Ef_hk.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.treeListColumnt_Ef_hk.Name = "treeListColumnt_Ef_hk";
      this.treeListColumnt_Ef_hk.OptionsColumn.AllowSort = false;
      // 
      // labelControlFailNote
      // 
      this.labelControlFailNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlFailNote.Appearance.Font")));
      resources.ApplyResources(this.labelControlFailNote, "labelControlFailNote");
      this.labelControlFailNote.Name = "labelControlFailNote";
      // 
      // EffectiveLengthDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.labelControlFailNote);
      this.Controls.Add(this.treeListWallData);
      this.Controls.Add(this.labelControlNote);
      this.Controls.Add(this.calcIndicator);
      this.Controls.Add(this.no);
      this.Controls.Add(this.labelControlQuestion);
      this.Controls.Add(this.yes);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EffectiveLengthDialog";
      ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

  } // Ende class
  #endregion



}
