/*
 * Hosts a BemessungsControl 3D view inside a panel and ties check boxes, combo boxes, a spin edit
 * and buttons to the view's settings. Init hands the model objects to the view, sets fixed display
 * options, then copies the view's current state into the editors while loading is true, so the
 * check box handlers don't write it back. After that, each handler pushes one editor value to the
 * view. The three combo handlers also read ScaleView, ScaleMax and ScaleMin (and mostly
 * ScaleColor) back into spinEditScale, max, min and cb. Most methods catch and drop every
 * exception, so a failure simply leaves the view unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZALRINIX.Properties;
using Drawing3DGL;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
  public partial class BemessungsViewer: UserControl
  {
    /// <summary>
    /// True only while Init copies the view's state into the editors; the check box handlers and
    /// the scale button test it, but the three combo box handlers don't, so they still run during
    /// Init.
    /// </summary>
    protected bool loading = false;
    /// <summary>
    /// Must be a Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, because the result type handler
    /// casts it back to that type to read numberOfEigenmodes.
    /// </summary>
    protected Building building = null;
    protected Norm norm = null;
    protected int[] wallColors = null;

    protected GenerateMesh_v2 gm = null;
    /// <summary>
    /// Created in InitControl; stays null if its construction throws, and then the handlers that
    /// use it fall into their catch blocks.
    /// </summary>
    public BemessungsControl bemessungsControl = null;
    protected DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me = null;

    /// <summary>
    /// Colour scale limits copied from the view after Init and after each selection change; they
    /// keep -1 and 1 until then.
    /// </summary>
    protected double min = -1;
    protected double max = 1;

    /// <summary>
    /// Colour blend copied from the view's ScaleColor.
    /// </summary>
    protected System.Drawing.Drawing2D.ColorBlend cb;
    
    public BemessungsViewer()
    {
      // Must run first, because InitControl adds the view to panelControlMain, which
      // InitializeComponent creates.
      InitializeComponent();
      InitControl();
    }

    /// <summary>
    /// Virtual so a derived viewer can host its view differently; the view is docked to fill
    /// panelControlMain.
    /// </summary>
    protected virtual void InitControl()
    {
      try
      {
        bemessungsControl = new BemessungsControl();
        panelControlMain.Controls.Add(bemessungsControl);
        bemessungsControl.Dock = DockStyle.Fill;
      }
      catch (Exception e)
      {
      }
    }

    public virtual void Init(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int[] wallColors, Norm norm, GenerateMesh_v2 gm,
     DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
    {
      try
      {
        this.building = building;
        this.norm = norm;
        this.wallColors = wallColors;
        this.gm = gm;
        this.me = me;

        // The view gets the model before any of its properties are read back into the editors
        // below.
        bemessungsControl.Init(building, wallColors, gm, me); 
        bemessungsControl.Transparency = true;

        bemessungsControl.BackColor = Color.White;
        bemessungsControl.ClearColor = Color.White;

        bemessungsControl.AxisLength = 100.0f;

        bemessungsControl.ViewAxisLineWidth = 0.2f;
        bemessungsControl.ViewAxisSizeInPixel = new System.Drawing.Point(120, 120);
        
        bemessungsControl.AxisSystem = Drawing3DGL.AxisSystem.RHS_Z_UP;

        loading = true;
        checkEditGrid.Checked = bemessungsControl.ShowGrid;

        // Only AxisVisibility.Always counts as checked; any other value leaves the box unchecked.
        if (bemessungsControl.ShowAxis == Drawing3DGL.AxisVisibility.Always)
        {
          checkEditAxis.Checked = true;
        }
        else
        {
          checkEditAxis.Checked = false;
        }

        checkEditViewSlab.Checked = bemessungsControl.ShowSlabs;
        checkEditViewSupports.Checked = bemessungsControl.ShowSupports;
        checkEditViewJoists.Checked = bemessungsControl.ShowJoists;
        checkEditViewWalls.Checked = bemessungsControl.ShowWalls;

        checkEditWireframe.Checked = bemessungsControl.Wireframe;
        checkEditRotate.Checked = bemessungsControl.Rotate;
        spinEditScale.Value = (decimal)bemessungsControl.ScaleView;
        checkEditTransparency.Checked = bemessungsControl.Transparency;

        comboBoxEditResultType.SelectedIndex = bemessungsControl.ResultType;
        // SelectedIndexChanged fires only when the index really changes, so calling the handler
        // directly makes sure comboBoxEigenform is filled before its index is set on the next
        // line.
        comboBoxEditResultType_SelectedIndexChanged(null, null); // refresh eigenform list
        comboBoxEigenform.SelectedIndex = bemessungsControl.Eigenform;
        comboBoxEditForceType.SelectedIndex = bemessungsControl.ForceType;
        loading = false;

        // Read after loading is cleared, once all editor events have run.
        max = bemessungsControl.ScaleMax;
        min = bemessungsControl.ScaleMin;
        cb = bemessungsControl.ScaleColor;
      }
      catch (Exception e)
      {
      }
    }

    #region EventHandling
    /// <summary>
    /// Like the other check box handlers, this does nothing while loading is true, so filling the
    /// editors in Init doesn't write the same values back to the view.
    /// </summary>
    private void checkEditViewSlab_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          bemessungsControl.ShowSlabs = checkEditViewSlab.Checked;
        }
      }
      catch (Exception ex)
      {
      }
    }

    private void checkEditViewWalls_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          bemessungsControl.ShowWalls = checkEditViewWalls.Checked;
        }
      }
      catch (Exception ex)
      {
      }
    }

    private void checkEditViewSupports_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          bemessungsControl.ShowSupports = checkEditViewSupports.Checked;
        }
      }
      catch (Exception ex)
      {
      }
    }

    private void checkEditWireframe_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          bemessungsControl.Wireframe = checkEditWireframe.Checked;
        }
      }
      catch (Exception ex)
      {
      }
    }

    private void checkEditRotate_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          bemessungsControl.Rotate = checkEditRotate.Checked;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// The spin edit has no change handler, so a new scale reaches the view only through this
    /// button; the decimal value is converted to float.
    /// </summary>
    protected void simpleButtonScale_Click(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          bemessungsControl.ScaleView = (float)spinEditScale.Value;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Refills comboBoxEigenform for the chosen result type. Index 0 lists 8 plus one per floor
    /// load cases, e.g. 11 entries for 3 floors. Index 1 lists n x modes, two separators, n y modes
    /// and two more separators, so with n = 2 the y modes sit at indices 4 and 5. Index 2 lists
    /// eight fixed combinations.
    /// </summary>
    protected virtual void comboBoxEditResultType_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        int iSelectionType = comboBoxEditResultType.SelectedIndex;
        if (iSelectionType > -1)
        {
          // If Init has not run, building is null and the exception is swallowed, leaving the
          // lists untouched.
          int n = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)this.building).numberOfEigenmodes;
          comboBoxEigenform.Properties.Items.Clear();
          if (iSelectionType == 0)
          {
            // loadcases
            for (int i = 0; i < (8 + building.floors.Count); i++)
            {
              comboBoxEigenform.Properties.Items.Add(ReadResults.GetLoadcaseName(i, true, 0));
            }
            labelControlLoadcaseType.Text = Text_DIN_EN_comp_common.VerformControl_description_loadcase;
          }
          else if (iSelectionType == 1)
          {
            for (int i = 0; i < n; i++)
            {
              comboBoxEigenform.Properties.Items.Add((i + 1).ToString() + ". Eigenform x");
            }
            comboBoxEigenform.Properties.Items.Add("--------");
            comboBoxEigenform.Properties.Items.Add("--------");
            for (int i = 0; i < n; i++)
            {
              comboBoxEigenform.Properties.Items.Add((i + 1).ToString() + ". Eigenform y");
            }
            comboBoxEigenform.Properties.Items.Add("--------");
            comboBoxEigenform.Properties.Items.Add("--------");
            labelControlLoadcaseType.Text = Text_DIN_EN_comp_common.VerformControl_description_eigenform;
          }
          else if (iSelectionType == 2)
          {
            comboBoxEigenform.Properties.Items.Add("1 STAT. + 1.0x + 0.3y");
            comboBoxEigenform.Properties.Items.Add("2 STAT. - 1.0x - 0.3y");
            comboBoxEigenform.Properties.Items.Add("3 STAT. - 1.0x + 0.3y");
            comboBoxEigenform.Properties.Items.Add("4 STAT. + 1.0x - 0.3y");
            comboBoxEigenform.Properties.Items.Add("5 STAT. + 0.3x + 1.0y");
            comboBoxEigenform.Properties.Items.Add("6 STAT. - 0.3x - 1.0y");
            comboBoxEigenform.Properties.Items.Add("7 STAT. - 0.3x + 1.0y");
            comboBoxEigenform.Properties.Items.Add("8 STAT. + 0.3x - 1.0y");
            labelControlLoadcaseType.Text = Text_DIN_EN_comp_common.VerformControl_description_comb;
          }
          // This fires comboBoxEigenform_SelectedIndexChanged, which sets the view's Eigenform to
          // 0 before ResultType is updated on the next line.
          comboBoxEigenform.SelectedIndex = 0;
          bemessungsControl.ResultType = iSelectionType;
          // The cast to int drops the fraction, so a ScaleView of 2.7 shows as 2, and pressing the
          // scale button afterwards would send 2.
          spinEditScale.Value = (int)bemessungsControl.ScaleView;
          max = bemessungsControl.ScaleMax;
          min = bemessungsControl.ScaleMin;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// The index picks a load case, mode entry or combination, depending on the current result
    /// type; the view's scale values are then read back.
    /// </summary>
    private void comboBoxEigenform_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        int iForce = comboBoxEigenform.SelectedIndex;
        if (iForce > -1)
        {
          bemessungsControl.Eigenform = iForce;
          spinEditScale.Value = (int)bemessungsControl.ScaleView;
          max = bemessungsControl.ScaleMax;
          min = bemessungsControl.ScaleMin;
          cb = bemessungsControl.ScaleColor;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Sets the view's force type and reads its scale values and colour blend back.
    /// </summary>
    private void comboBoxEditForceType_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        int iForce = comboBoxEditForceType.SelectedIndex;
        if (iForce > -1)
        {
          bemessungsControl.ForceType = iForce;
          spinEditScale.Value = (int)bemessungsControl.ScaleView;
          max = bemessungsControl.ScaleMax;
          min = bemessungsControl.ScaleMin;
          cb = bemessungsControl.ScaleColor;
        }
      }
      catch (Exception ex)
      {
      }
    }
    #endregion

    /// <summary>
    /// No try block here, so an exception from the view reaches the caller.
    /// </summary>
    public VerformCameraPositionInfo GetCPI()
    {
      return bemessungsControl.GetCPI();
    }

    /// <summary>
    /// Restores a saved view: the camera goes to the view first, then the editors are set. Since
    /// loading is false, their handlers run and push the same values to the view again. The result
    /// type must come before the eigenform index, because changing it rebuilds the eigenform list
    /// and selects entry 0.
    /// </summary>
    public void SetCPI(VerformCameraPositionInfo value)
    {
      try
      {
        bemessungsControl.SetCPI(value);

        checkEditGrid.Checked = value.camera.ShowGrid;
        checkEditViewSlab.Checked = value.showSlab;
        checkEditViewSupports.Checked = value.showSupport;
        checkEditViewWalls.Checked = value.showWall;
        checkEditWireframe.Checked = value.camera.WireFrame;

        spinEditScale.Value = (decimal)value.scaleExtern;
        // Set directly as well, because changing spinEditScale alone does not reach the view.
        bemessungsControl.ScaleView = (float)value.scaleExtern;

        comboBoxEditResultType.SelectedIndex = value.resultType;
        comboBoxEigenform.SelectedIndex = value.eigenform;
        comboBoxEditForceType.SelectedIndex = value.forceType;

        checkEditTransparency.Checked = value.camera.Transparency;
      }
      catch (Exception e)
      {
      }
    }

    /// <summary>
    /// Unchecking runs the rotate handler, which stops rotation; disabling keeps the user from
    /// starting it again, unlike StopAnimation.
    /// </summary>
    public void NoAnimation()
    {
      try
      {
        checkEditRotate.Checked = false;
        checkEditRotate.Enabled = false;
      }
      catch (Exception e)
      {
      }
    }

    public void StopAnimation()
    {
      try
      {
        checkEditRotate.Checked = false;
      }
      catch (Exception e)
      {
      }
    }

    /// <summary>
    /// Marks the view's GL context as the active one; SetInactive clears the flag.
    /// </summary>
    public virtual void SetActive()
    {
      try
      {
        bemessungsControl.IsActiveGLContext = true;
      }
      catch (Exception e)
      {
      }
    }

    public virtual void SetInactive()
    {
      try
      {
        bemessungsControl.IsActiveGLContext = false;
      }
      catch (Exception e)
      {
      }
    }

    /// <summary>
    /// No try block, so an exception from the view reaches the caller.
    /// </summary>
    public System.Drawing.Bitmap Screenshot()
    {
      return bemessungsControl.Screenshot();
    }

    public string SelectionType
    {
      get
      {
        // Joins the three combo texts with backslashes, e.g. "A\B\C"; an empty selection gives an
        // empty part.
        return comboBoxEditResultType.Text + @"\" + comboBoxEigenform.Text + @"\" + comboBoxEditForceType.Text;
      }
    }

    private void checkEditGrid_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          bemessungsControl.ShowGrid = checkEditGrid.Checked;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Checked maps to AxisVisibility.Always and unchecked to Never.
    /// </summary>
    private void checkEditAxis_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          if (checkEditAxis.Checked)
          {
            bemessungsControl.ShowAxis = Drawing3DGL.AxisVisibility.Always;
          }
          else
          {
            bemessungsControl.ShowAxis = Drawing3DGL.AxisVisibility.Never;
          }
        }
      }
      catch (Exception ex)
      {
      }
    }

    private void checkEditTransparency_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          bemessungsControl.Transparency = checkEditTransparency.Checked;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Does the same as the public Fit method, which derived viewers may override; this button
    /// calls the view directly.
    /// </summary>
    private void simpleButtonResetCamera_Click(object sender, EventArgs e)
    {
      try
      {
        bemessungsControl.Fit();
      }
      catch (Exception ex)
      {
      }
    }

    public virtual void Fit()
    {
      try
      {
        bemessungsControl.Fit();
      }
      catch (Exception ex)
      {
      }
    }

    private void checkEditViewJoists_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!loading)
        {
          bemessungsControl.ShowJoists = checkEditViewJoists.Checked;
        }
      }
      catch (Exception ex)
      {
      }
    }
  }
}
