/*
 * Lets the user place a background image on the owning MainForm, whose fields bgOffsetX,
 * bgOffsetY, bgWidth, bgHeight, bgAngle, bgTransparent and panelBackground hold the state the
 * dialog edits. Most handlers follow one pattern: write those owner fields, call UpdateControls to
 * copy them back into the text boxes, and call updatePanel to redraw. Scale percentages exist only
 * in the two scale text boxes. The scale calculation turns them into bgWidth and bgHeight using
 * the bitmap's own pixel size. The nested PanelBackgroundImage carries the settings plus the
 * bitmap to and from an XML layer file. A user close only hides the form, so the same instance and
 * its scale boxes are reused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ZALRINIX.Properties;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace ZALRINIX
{

  /// <summary>
  /// Dialog zur Positionierung eines Hintergrundbildes
  /// </summary>
  public class BackgroundDialog : XtraForm
  {

    #region Imports des Designers

    /// <summary>
    /// Container for designer components; Dispose releases it when it is not null.
    /// </summary>
    private IContainer components;
    private DevExpress.XtraEditors.SimpleButton simpleButtonLoadImage;
    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
    private DevExpress.XtraEditors.TextEdit textEditOffsetY;
    private DevExpress.XtraEditors.LabelControl labelControlOffsetY;
    private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
    private DevExpress.XtraEditors.TextEdit textEditOffsetX;
    private DevExpress.XtraEditors.LabelControl labelControlOffsetX;
    private DevExpress.XtraEditors.ButtonEdit buttonEditOffsetYDown;
    private DevExpress.XtraEditors.ButtonEdit buttonEditOffsetYUp;
    private DevExpress.XtraEditors.ButtonEdit buttonEditOffsetXRight;
    private DevExpress.XtraEditors.ButtonEdit buttonEditOffsetXLeft;
    private DevExpress.XtraEditors.SimpleButton simpleButtonResetImage;
    private DevExpress.XtraEditors.ButtonEdit buttonEditHeightDown;
    private DevExpress.XtraEditors.ButtonEdit buttonEditHeightUp;
    private DevExpress.XtraEditors.ButtonEdit buttonEditWidthRight;
    private DevExpress.XtraEditors.ButtonEdit buttonEditWidthLeft;
    private DevExpress.XtraEditors.TextEdit textEditHeigth;
    private DevExpress.XtraEditors.LabelControl labelControlHeight;
    private DevExpress.XtraEditors.TextEdit textEditWidth;
    private DevExpress.XtraEditors.LabelControl labelControlWidth;
    private DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
    private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
    /// <summary>
    /// Holds the X scale as a whole percent of the bitmap's pixel width; it is not stored on the
    /// owner, so this box and layer files are its only home.
    /// </summary>
    private TextEdit textEditScaleX;
    private LabelControl labelControlScale;
    private SimpleButton simpleButtonCalcScale;
    private ButtonEdit buttonEditScaleDownX;
    private ButtonEdit buttonEditScaleUpX;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageImage;
    private TextEdit textEditAngle;
    private LabelControl labelControlAngle;
    /// <summary>
    /// Mirrors the owner's bgTransparent; its CheckedChanged handler writes the box value straight
    /// to the owner.
    /// </summary>
    private CheckEdit checkEditTransparent;
    private LabelControl labelControlScaleX;
    /// <summary>
    /// When checked, the Y scale follows the X scale and the Y scale box and buttons are disabled.
    /// </summary>
    private CheckEdit checkEditAxisLock;
    private LabelControl labelControlScaleY;
    private ButtonEdit buttonEditScaleDownY;
    private ButtonEdit buttonEditScaleUpY;
    /// <summary>
    /// Holds the Y scale as a whole percent of the bitmap's pixel height, like the X box.
    /// </summary>
    private TextEdit textEditScaleY;
    private SimpleButton simpleButtonLoadLayer;
    private SimpleButton simpleButtonSavelayer;
    /// <summary>
    /// Opens ScaleFactorForm to derive both scales and the angle from the loaded bitmap.
    /// </summary>
    private SimpleButton simpleButtonSetScaleFactor;
    private DevExpress.XtraEditors.GroupControl groupControlscale;
    private DevExpress.XtraEditors.GroupControl groupControloffset;

    #endregion

    /// <summary>
    /// Standardkonstruktor
    /// </summary>
    /// <param name="owner">Übergeordnetes Formular</param>
    public BackgroundDialog(MainForm owner)
    {

      // Must run first, because every later step reads or writes the designer controls.
      InitializeComponent();

      /// Anpassung des Formulars bei von 100% abweichendem DPI-Settings:
      Global.SetScale(this);

      // The owner must be set before UpdateControls, because every handler casts Owner to MainForm
      // and reads its fields; a null owner would make the next call throw.
      Owner = owner;
      this.UpdateControls();
      // CheckedChanged only fires on a change, so the handler is called directly to bring the Y
      // scale controls in line with the lock's starting state; if the lock is checked, it also
      // copies X into Y and runs the scale calculation.
      this.checkEditAxisLock_CheckedChanged(null, null);

    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine bei das Schließen des Formulars
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void BackgroundDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {

        // Only a user-initiated close is turned into a hide; other close reasons, such as the
        // application shutting down, close the form normally.
        if (e.CloseReason == CloseReason.UserClosing)
        {
          // Cancelling keeps the form and its scale text alive; the owner is told the panel is no
          // longer visible so its own state matches.
          e.Cancel = true;
          this.Hide();
          ((MainForm)this.Owner).PanelBackgroundVisible = false;
        }

      }
      catch (Exception ex)
      {
        // A failure while hiding or updating the owner is reported in an error box instead of
        // ending the close.
        DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Laden des Hintergrundbildes
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void simpleButtonLoadImage_Click(object sender, EventArgs e)
    {

      // Picks an image file from disk; the owner's size is then set to the image's pixel size.
      OpenFileDialog dlg = new OpenFileDialog();

      try
      {

        dlg.Filter = Text_Common.FileDialogFilter_Bilder;
        dlg.FilterIndex = 1;
        // Appended when the user types a file name without an extension.
        dlg.DefaultExt = "jpg";

        if (dlg.ShowDialog() == DialogResult.OK)
        {
          // The cast needs a raster image; a file that loads as another Image type throws here,
          // which the handler's catch takes.
          Bitmap img = (Bitmap)Image.FromFile(dlg.FileName);
          // Rotating by 180 degrees and then flipping on X has the net effect of a vertical
          // mirror, the same as RotateNoneFlipY.
          img.RotateFlip(RotateFlipType.Rotate180FlipX);

          if (img != null)
          {
            ((MainForm)this.Owner).bgHeight = img.Height;
            ((MainForm)this.Owner).bgWidth = img.Width;
            ((MainForm)this.Owner).panelBackground = img;
            ((MainForm)this.Owner).updatePanel();
            ((MainForm)this.Owner).bgTransparent = false;
            ((MainForm)this.Owner).bgAngle = 0;
            ((MainForm)this.Owner).bgOffsetX = 0;
            ((MainForm)this.Owner).bgOffsetY = 0;
            // Only the X scale box is set back to 100 here; the Y box keeps its current text.
            textEditScaleX.Text = "100";
            // Pulls the owner's freshly reset offset, angle, size and transparency into the boxes.
            this.UpdateControls();

            ((MainForm)this.Owner).updatePanel();

          }

        }
      }
      catch (Exception e1)
      {

      }
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Anwenden der Einstellungen
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void simpleButtonApply_Click(object sender, EventArgs e)
    {
      // Defaults are only used if parsing fails, and then they are not applied, because invalid
      // gates the write-back.
      int xOffset = 0;
      int yOffset = 0;
      int height = 0;
      int width = 0;
      double angle = 0;
      bool invalid = false;

      try
      {
        //// einlesen der Parameter
        xOffset = Convert.ToInt32(textEditOffsetX.Text);
        // Convert.ToInt32 throws on text that is not a number or lies outside the int range; empty
        // text also throws.
        yOffset = Convert.ToInt32(textEditOffsetY.Text);
        width = Convert.ToInt32(textEditWidth.Text);
        height = Convert.ToInt32(textEditHeigth.Text);
        // Parsed with the current culture, so in a German culture "12,5" becomes 12.5 degrees.
        angle = Convert.ToDouble(textEditAngle.Text);

      }
      catch (Exception ex)
      {
        // One bad field marks the whole input invalid, so the five values are applied all together
        // or not at all.
        invalid = true;
      }

      if (invalid == false)
      {
        ((MainForm)this.Owner).bgOffsetX = xOffset;
        ((MainForm)this.Owner).bgOffsetY = yOffset;
        ((MainForm)this.Owner).bgAngle = angle;
        ((MainForm)this.Owner).bgWidth = width;
        ((MainForm)this.Owner).bgHeight = height;
      }

      ((MainForm)this.Owner).updatePanel();
      // Runs even after invalid input, which overwrites the boxes with the owner's current values;
      // for example, width text "abc" is replaced by the old bgWidth.
      this.UpdateControls();

    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Zurücksetzen
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {

      ((MainForm)this.Owner).bgOffsetX = 0;
      ((MainForm)this.Owner).bgOffsetY = 0;
      ((MainForm)this.Owner).bgAngle = 0;

      // Without a bitmap, only offsets and angle return to zero and the size stays; with one, the
      // size returns to the bitmap's pixel size.
      if (((MainForm)this.Owner).panelBackground != null)
      {
        textEditScaleX.Text = "100";
        textEditScaleY.Text = "100";
        // If the lock was unchecked, this fires the axis-lock handler, which runs the scale
        // calculation at 100 percent; the explicit size assignments that follow give the same
        // result.
        checkEditAxisLock.Checked = true;
        ((MainForm)this.Owner).bgHeight = ((MainForm)this.Owner).panelBackground.Height;
        ((MainForm)this.Owner).bgWidth = ((MainForm)this.Owner).panelBackground.Width;
      }

      ((MainForm)this.Owner).updatePanel();
      this.UpdateControls();

    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Entfernen des Hintergrundbilds
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void simpleButtonResetImage_Click(object sender, EventArgs e)
    {

      ((MainForm)this.Owner).bgHeight = 0;
      ((MainForm)this.Owner).bgWidth = 0;
      ((MainForm)this.Owner).updatePanel();
      ((MainForm)this.Owner).bgTransparent = false;
      ((MainForm)this.Owner).bgAngle = 0;
      ((MainForm)this.Owner).bgOffsetX = 0;
      ((MainForm)this.Owner).bgOffsetY = 0;
      // The bitmap is dropped after the size fields are zeroed; the second updatePanel redraws
      // without an image.
      textEditScaleX.Text = "100";
      ((MainForm)this.Owner).panelBackground = null;
      ((MainForm)this.Owner).updatePanel();

    }

    //##################################################################################

    /// <summary>
    /// Aktualisieren der Anzeige der Parameter
    /// </summary>
    private void UpdateControls()
    {

      // Copies owner state into the boxes in one direction only; the scale boxes and the axis lock
      // are left untouched, because the owner does not hold them.
      textEditOffsetX.EditValue = ((MainForm)this.Owner).bgOffsetX;
      textEditOffsetY.EditValue = ((MainForm)this.Owner).bgOffsetY;

      textEditHeigth.EditValue = ((MainForm)this.Owner).bgHeight;
      textEditWidth.EditValue = ((MainForm)this.Owner).bgWidth;

      textEditAngle.EditValue = ((MainForm)this.Owner).bgAngle;
      checkEditTransparent.Checked = ((MainForm)this.Owner).bgTransparent;

    }

    //##################################################################################

    /// <summary>
    /// Zurücksetzen aller Parameter
    /// </summary>
    public void ResetControls()
    {
      // Does the same as UpdateControls and also returns the scale controls to 100 percent with
      // the axis lock on.
      textEditOffsetX.EditValue = ((MainForm)this.Owner).bgOffsetX;
      textEditOffsetY.EditValue = ((MainForm)this.Owner).bgOffsetY;

      textEditHeigth.EditValue = ((MainForm)this.Owner).bgHeight;
      textEditWidth.EditValue = ((MainForm)this.Owner).bgWidth;

      textEditAngle.EditValue = ((MainForm)this.Owner).bgAngle;
      checkEditTransparent.Checked = ((MainForm)this.Owner).bgTransparent;

      // If the lock was off, this fires the axis-lock handler, which copies the X text as it
      // stands before the next line and runs the scale calculation with it.
      checkEditAxisLock.Checked = true;
      textEditScaleX.Text = "100";
      textEditScaleY.Text = "100";
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Offset X verkleinern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void buttonEditOffsetXLeft_Click(object sender, EventArgs e)
    {

      ((MainForm)this.Owner).bgOffsetX -= 10;
      // Moves by a fixed 10 units per click, with no bound, so offsets can go negative; the boxes
      // are refreshed before the panel redraws.
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();

    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Offset X vergrößern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void buttonEditOffsetXRight_Click(object sender, EventArgs e)
    {
      ((MainForm)this.Owner).bgOffsetX += 10;
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Offset Y vergrößern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void buttonEditOffsetYUp_Click(object sender, EventArgs e)
    {
      ((MainForm)this.Owner).bgOffsetY += 10;
      // Increasing bgOffsetY by 10 is the "up" direction for this button.
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Offset Y verkleinern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void buttonEditOffsetYDown_Click(object sender, EventArgs e)
    {
      ((MainForm)this.Owner).bgOffsetY -= 10;
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Breite verkleinern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void buttonEditWidthLeft_Click(object sender, EventArgs e)
    {
      ((MainForm)this.Owner).bgWidth -= 10;
      // Nothing clamps the width, so 5 becomes -5 after one click; the height buttons behave the
      // same way.
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Breite vergrößern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void buttonEditWidthRight_Click(object sender, EventArgs e)
    {
      ((MainForm)this.Owner).bgWidth += 10;
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Höhe vergrößern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void buttonEditHeightUp_Click(object sender, EventArgs e)
    {
      ((MainForm)this.Owner).bgHeight += 10;
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Höhe verkleinern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen zum Ereignis</param>
    private void buttonEditHeightDown_Click(object sender, EventArgs e)
    {
      ((MainForm)this.Owner).bgHeight -= 10;
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Maßstab berechnen
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen</param>
    private void simpleButtonCalcSkale_Click(object sender, EventArgs e)
    {

      // If the scale text does not parse, the handler leaves bgWidth and bgHeight as they were and
      // shows no message.
      try
      {

        int scalex = 0;
        int scaley = 0;
        scalex = Convert.ToInt32(this.textEditScaleX.Text);
        // With the lock on, the X value is used for both axes and also written into the Y box, so
        // the two boxes agree.
        if (checkEditAxisLock.Checked == true)
        {
          scaley = scalex;
          textEditScaleY.Text = textEditScaleX.Text;
        }
        else
        {
          scaley = Convert.ToInt32(this.textEditScaleY.Text);
        }

        // Size is always derived from the bitmap's original pixel size, so steps do not compound;
        // for example, X scale 150 on a 400 px width gives 150 / 100.0 * 400 = 600, and 33 percent
        // of 101 px gives 33.33, which is truncated to 33.
        if (((MainForm)this.Owner).panelBackground != null)
        {
          ((MainForm)this.Owner).bgHeight = (int)(scaley / 100.0 * ((MainForm)this.Owner).panelBackground.Height);
          ((MainForm)this.Owner).bgWidth = (int)(scalex / 100.0 * ((MainForm)this.Owner).panelBackground.Width);
        }

        // Runs even without a bitmap, so the boxes still match the owner.
        this.UpdateControls();
        ((MainForm)this.Owner).updatePanel();

      }
      catch (Exception ex)
      {

      }

    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: bgAdvanced zurücksetzen
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen</param>
    private void simpleButtonResetAdvanced_Click(object sender, EventArgs e)
    {
      ((MainForm)this.Owner).bgTransparent = false;
      ((MainForm)this.Owner).bgAngle = 0;
      // Resets only transparency and angle; offsets and size are kept.
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: bgAdvanced übernehmen
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen</param>
    private void simpleButtonApplyAdvanced_Click(object sender, EventArgs e)
    {

      double angle = 0;
      try
      {
        // If the angle does not parse, transparency is not applied either, because both
        // assignments follow the parse; UpdateControls then restores the boxes from the owner.
        angle = Convert.ToDouble(textEditAngle.Text);
        ((MainForm)this.Owner).bgAngle = angle;
        ((MainForm)this.Owner).bgTransparent = checkEditTransparent.Checked;
      }
      catch (Exception ex)
      {
      }
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Maßstab vergrößern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen</param>
    private void buttonEditScaleUp_Click(object sender, EventArgs e)
    {
      try
      {
        // Steps the X scale by one percentage point; the scale calculation then recomputes the
        // size, so 100 to 101 on a 400 px width gives 404.
        int scale = Convert.ToInt32(textEditScaleX.Text);
        scale++;
        textEditScaleX.Text = scale.ToString();
        if (checkEditAxisLock.Checked == true)
        {
          textEditScaleY.Text = scale.ToString();
        }
        this.simpleButtonCalcSkale_Click(null, null);
      }
      catch (Exception ex)
      {
      }
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Maßstab verkleinern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen</param>
    private void buttonEditScaleDown_Click(object sender, EventArgs e)
    {
      try
      {
        int scale = Convert.ToInt32(textEditScaleX.Text);
        // There is no lower bound; at 0 percent the size becomes 0, and below that it becomes
        // negative.
        scale--;
        textEditScaleX.Text = scale.ToString();
        if (checkEditAxisLock.Checked == true)
        {
          textEditScaleY.Text = scale.ToString();
        }
        this.simpleButtonCalcSkale_Click(null, null);
      }
      catch (Exception ex)
      {

      }
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Maßstab Y vergrößern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen</param>
    private void buttonEditScaleUpY_Click(object sender, EventArgs e)
    {
      try
      {
        // Only reachable with the lock off, because the checked lock disables the Y buttons.
        int scale = Convert.ToInt32(textEditScaleY.Text);
        scale++;
        textEditScaleY.Text = scale.ToString();
        this.simpleButtonCalcSkale_Click(null, null);
      }
      catch (Exception ex)
      {
      }
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Maßstab Y verkleinern
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen</param>
    private void buttonEditScaleDownY_Click(object sender, EventArgs e)
    {
      try
      {
        int scale = Convert.ToInt32(textEditScaleY.Text);
        scale--;
        textEditScaleY.Text = scale.ToString();
        this.simpleButtonCalcSkale_Click(null, null);
      }
      catch (Exception ex)
      {
      }
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim CheckedChanged-Ereignis auf checkEditTransparent
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen</param>
    private void checkEditTransparent_CheckedChanged(object sender, EventArgs e)
    {
      ((MainForm)this.Owner).bgTransparent = checkEditTransparent.Checked;
      // UpdateControls sets the check box to the value just written, so it causes no second
      // change. This handler also runs when UpdateControls changes the box, for example after a
      // layer loads; it then writes the same value back and redraws.
      this.UpdateControls();
      ((MainForm)this.Owner).updatePanel();
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim CheckedChanged-Ereignis auf checkEditAxisLock
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen</param>
    private void checkEditAxisLock_CheckedChanged(object sender, EventArgs e)
    {
      // Locking copies X into Y, disables the Y controls and recalculates so the height follows X.
      // Unlocking only re-enables the Y controls; the size stays until the next calculation.
      if (checkEditAxisLock.Checked == true)
      {
        textEditScaleY.Text = textEditScaleX.Text;
        textEditScaleY.Enabled = false;
        buttonEditScaleUpY.Enabled = false;
        buttonEditScaleDownY.Enabled = false;
        this.simpleButtonCalcSkale_Click(null, null);
      }
      else
      {
        textEditScaleY.Enabled = true;
        buttonEditScaleUpY.Enabled = true;
        buttonEditScaleDownY.Enabled = true;
      }
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Speichern einer Ebene im Dateisystem
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen im Ereignis</param>
    private void simpleButtonSavelayer_Click(object sender, EventArgs e)
    {
      try
      {
        // Takes a snapshot of the owner's fields plus the two scale percentages, which live only
        // in the dialog's boxes.
        PanelBackgroundImage PBI = new PanelBackgroundImage();
        PBI.angle = ((MainForm)this.Owner).bgAngle;
        PBI.Bitmap = ((MainForm)this.Owner).panelBackground;
        PBI.height = ((MainForm)this.Owner).bgHeight;
        // The scales are parsed before the save dialog opens, so bad scale text raises the error
        // box without asking for a file name.
        PBI.scalex = Convert.ToInt32(this.textEditScaleX.Text);
        PBI.scaley = Convert.ToInt32(this.textEditScaleY.Text);
        PBI.transparent = ((MainForm)this.Owner).bgTransparent;
        PBI.width = ((MainForm)this.Owner).bgWidth;
        PBI.xoffset = ((MainForm)this.Owner).bgOffsetX;
        PBI.yoffset = ((MainForm)this.Owner).bgOffsetY;

        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.Filter = "MINEA Layer (*.mineabg)|*.mineabg";
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
          // Writes the public fields and PictureByteArray; the Bitmap property is excluded, so the
          // image travels only as bytes.
          XmlSerializer xmlSerializer = new XmlSerializer(typeof(PanelBackgroundImage));
          // FileMode.Create overwrites an existing file of the same name.
          FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
          xmlSerializer.Serialize(fileStream, PBI);
          // Closing flushes the written XML to disk before the confirmation box appears.
          fileStream.Close();
          XtraMessageBox.Show(Text_MINEA_Main.DrawingBackgroundMsg_FileSaved, Text_MINEA_Main.DrawingBackgroundMsgHeader_FileSaved);
        }

      }
      catch (Exception ex)
      {
        DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Laden einer Ebene vom Dateisystem
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen im Ereignis</param>
    private void simpleButtonLoadLayer_Click(object sender, EventArgs e)
    {
      try
      {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.Filter = "MINEA Layer (*.mineabg)|*.mineabg";
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
          // FileMode.Open requires the file to exist; otherwise the open throws and the error box
          // shows the message.
          FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
          XmlSerializer xmlSerializer = new XmlSerializer(typeof(PanelBackgroundImage));
          XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
          // DTDs are refused and no resolver is set, so a file containing a DTD fails with an
          // XmlException that reaches the error box, and no external references are fetched.
          xmlReaderSettings.DtdProcessing = DtdProcessing.Prohibit;
          xmlReaderSettings.XmlResolver = null;
          // Elements missing from the file keep the constructor defaults: 100 for both scales, 0
          // or false for the rest, and a null bitmap.
          PanelBackgroundImage PBI = (PanelBackgroundImage)xmlSerializer.Deserialize(XmlReader.Create(fileStream, xmlReaderSettings));
          fileStream.Close();

          ((MainForm)this.Owner).bgAngle = PBI.angle;
          ((MainForm)this.Owner).bgHeight = PBI.height;
          ((MainForm)this.Owner).bgOffsetX = PBI.xoffset;
          ((MainForm)this.Owner).bgOffsetY = PBI.yoffset;
          ((MainForm)this.Owner).bgTransparent = PBI.transparent;
          ((MainForm)this.Owner).bgWidth = PBI.width;
          ((MainForm)this.Owner).panelBackground = PBI.Bitmap;
          // The scales go only into the boxes; no recalculation follows, so the size comes
          // straight from the file.
          this.textEditScaleX.Text = PBI.scalex.ToString();
          this.textEditScaleY.Text = PBI.scaley.ToString();

          // Can fire the transparency handler if the loaded flag differs from the check box, which
          // writes the same value back.
          this.UpdateControls();
          ((MainForm)this.Owner).updatePanel();
        }
      }
      catch (Exception ex)
      {
        DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    //##################################################################################

    /// <summary>
    /// Ereignisbehandlungsroutine beim Klick auf den Button: Maßstab und Phi neu berechnen
    /// </summary>
    /// <param name="sender">Auslöser des Ereignisses</param>
    /// <param name="e">Detaillierte Informationen im Ereignis</param>
    private void simpleButtonSetScaleFactor_Click(object sender, EventArgs e)
    {
      // Without a bitmap there is nothing to measure, so the button does nothing.
      if (((MainForm)this.Owner).panelBackground != null)
      {
        // The form's results are read after the modal dialog returns, whatever result it returns.
        ScaleFactorForm scaleFactorForm = new ScaleFactorForm(((MainForm)Owner).panelBackground);
        scaleFactorForm.ShowDialog();
        // Scales within 1e-6 of each other count as equal and switch the lock on; the change can
        // fire the lock handler with the old X text before the new values are written below.
        if (Math.Abs(scaleFactorForm.ScaleX - scaleFactorForm.ScaleY) < 0.000001)
        {
          checkEditAxisLock.Checked = true;
        }
        else
        {
          checkEditAxisLock.Checked = false;
        }

        // Factors become whole percents by truncation, so 1.237 gives 123. The angle on the next
        // line goes from radians to degrees, so CoordAngle π/6 gives 30.
        this.textEditScaleX.Text = ((int)(scaleFactorForm.ScaleX * 100.0)).ToString();
        this.textEditScaleY.Text = ((int)(scaleFactorForm.ScaleY * 100.0)).ToString();
        ((MainForm)Owner).bgAngle = (scaleFactorForm.CoordAngle / Math.PI) * 180.0;
        // A form shown with ShowDialog is not disposed on close, so it is released here once its
        // values have been read.
        scaleFactorForm.Dispose();

        this.UpdateControls();
        ((MainForm)this.Owner).updatePanel();
        // Raises the button's Click, which runs the scale calculation and turns the new
        // percentages into bgWidth and bgHeight.
        this.simpleButtonCalcScale.PerformClick();
      }
    }

    //##################################################################################

    #region Entfernen: Automatisch generierter Code der Windows Form - Designer-Umgebung

    /// <summary>
    /// Bereinigung aller verwendeten Ressourcen.
    /// </summary>
    /// <param name="disposing">True wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      // Only a call with disposing true releases the managed component container; the base class
      // always gets the call.
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    //##################################################################################

    /// <summary>
    /// Klasse zum Zwischenspeichern der Hintergrundbilder, inkl. Serialisierung
    /// </summary>
    [XmlInclude(typeof(Bitmap))]
    public class PanelBackgroundImage
    {

      /// <summary>
      /// Excluded from XML so the serializer does not try to write the Bitmap type; the image goes
      /// through PictureByteArray instead.
      /// </summary>
      [XmlIgnore]
      public Bitmap Bitmap
      {
        get { return bitmap; }
        set { bitmap = value; }
      }

      /// <summary>
      /// Variable zum Zwischenspeichern der Bitmap
      /// </summary>
      private Bitmap bitmap;
      /// <summary>
      /// The field names are the XML element names, so renaming a field stops older layer files
      /// from filling it.
      /// </summary>
      public int height;
      public int width;
      public int xoffset;
      public int yoffset;
      public double angle;
      public bool transparent;
      /// <summary>
      /// These defaults remain when a file has no scale elements.
      /// </summary>
      public int scalex = 100;
      public int scaley = 100;

      /// <summary>
      /// Standardkonstruktor
      /// </summary>
      public PanelBackgroundImage() { }

      /// <summary>
      /// Serialisieren der Bitmap:
      /// </summary>
      [XmlElement("Bitmap")]
      public byte[] PictureByteArray
      {
        get
        {
          if (this.bitmap != null)
          {
            // The Bitmap's type converter encodes the image into a byte array, which XmlSerializer
            // writes as base64 text.
            System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(bitmap.GetType());
            return (byte[])tc.ConvertTo(this.bitmap, typeof(byte[]));
          }
          else
          {
            // A null result writes no image data, so a later load leaves the bitmap null.
            return null;
          }
        }
        set
        {
          if (value != null)
          {
            // The MemoryStream is left open on purpose, because GDI+ needs the stream to stay open
            // for as long as the Bitmap created from it is in use.
            this.bitmap = new Bitmap(new MemoryStream(value));
          }
          else
          {
            this.bitmap = null;
          }
        }
      }
    }



    #endregion

    /// <summary>
    /// Methode zur allgemeinen Initialisierung des Formulars inkl. Festlegung von Styleeigenschaften
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackgroundDialog));
      this.simpleButtonLoadImage = new DevExpress.XtraEditors.SimpleButton();
      this.buttonEditOffsetYDown = new DevExpress.XtraEditors.ButtonEdit();
      this.buttonEditOffsetYUp = new DevExpress.XtraEditors.ButtonEdit();
      this.buttonEditOffsetXRight = new DevExpress.XtraEditors.ButtonEdit();
      this.buttonEditOffsetXLeft = new DevExpress.XtraEditors.ButtonEdit();
      this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
      this.textEditOffsetY = new DevExpress.XtraEditors.TextEdit();
      this.labelControlOffsetY = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
      this.textEditOffsetX = new DevExpress.XtraEditors.TextEdit();
      this.labelControlOffsetX = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonResetImage = new DevExpress.XtraEditors.SimpleButton();
      this.buttonEditHeightDown = new DevExpress.XtraEditors.ButtonEdit();
      this.buttonEditHeightUp = new DevExpress.XtraEditors.ButtonEdit();
      this.buttonEditWidthRight = new DevExpress.XtraEditors.ButtonEdit();
      this.buttonEditWidthLeft = new DevExpress.XtraEditors.ButtonEdit();
      this.textEditHeigth = new DevExpress.XtraEditors.TextEdit();
      this.labelControlHeight = new DevExpress.XtraEditors.LabelControl();
      this.textEditWidth = new DevExpress.XtraEditors.TextEdit();
      this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPageImage = new DevExpress.XtraTab.XtraTabPage();
      this.simpleButtonLoadLayer = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonSavelayer = new DevExpress.XtraEditors.SimpleButton();
      this.checkEditTransparent = new DevExpress.XtraEditors.CheckEdit();
      this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
      this.groupControlscale = new DevExpress.XtraEditors.GroupControl();
      this.labelControlScale = new DevExpress.XtraEditors.LabelControl();
      this.textEditScaleX = new DevExpress.XtraEditors.TextEdit();
      this.labelControlScaleY = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonCalcScale = new DevExpress.XtraEditors.SimpleButton();
      this.buttonEditScaleUpX = new DevExpress.XtraEditors.ButtonEdit();
      this.buttonEditScaleDownX = new DevExpress.XtraEditors.ButtonEdit();
      this.buttonEditScaleDownY = new DevExpress.XtraEditors.ButtonEdit();
      this.checkEditAxisLock = new DevExpress.XtraEditors.CheckEdit();
      this.buttonEditScaleUpY = new DevExpress.XtraEditors.ButtonEdit();
      this.labelControlScaleX = new DevExpress.XtraEditors.LabelControl();
      this.textEditScaleY = new DevExpress.XtraEditors.TextEdit();
      this.groupControloffset = new DevExpress.XtraEditors.GroupControl();
      this.textEditAngle = new DevExpress.XtraEditors.TextEdit();
      this.labelControlAngle = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonSetScaleFactor = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOffsetYDown.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOffsetYUp.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOffsetXRight.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOffsetXLeft.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditOffsetY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditOffsetX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditHeightDown.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditHeightUp.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditWidthRight.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditWidthLeft.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditHeigth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
      this.xtraTabControlMain.SuspendLayout();
      this.xtraTabPageImage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditTransparent.Properties)).BeginInit();
      this.xtraTabPagePosition.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlscale)).BeginInit();
      this.groupControlscale.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditScaleX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditScaleUpX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditScaleDownX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditScaleDownY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditAxisLock.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditScaleUpY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditScaleY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControloffset)).BeginInit();
      this.groupControloffset.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAngle.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // simpleButtonLoadImage
      // 
      resources.ApplyResources(this.simpleButtonLoadImage, "simpleButtonLoadImage");
      this.simpleButtonLoadImage.Name = "simpleButtonLoadImage";
      this.simpleButtonLoadImage.Click += new System.EventHandler(this.simpleButtonLoadImage_Click);
      // 
      // buttonEditOffsetYDown
      // 
      resources.ApplyResources(this.buttonEditOffsetYDown, "buttonEditOffsetYDown");
      this.buttonEditOffsetYDown.Name = "buttonEditOffsetYDown";
      this.buttonEditOffsetYDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditOffsetYDown.Properties.Buttons"))))});
      this.buttonEditOffsetYDown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditOffsetYDown.Click += new System.EventHandler(this.buttonEditOffsetYDown_Click);
      // 
      // buttonEditOffsetYUp
      // 
      resources.ApplyResources(this.buttonEditOffsetYUp, "buttonEditOffsetYUp");
      this.buttonEditOffsetYUp.Name = "buttonEditOffsetYUp";
      this.buttonEditOffsetYUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditOffsetYUp.Properties.Buttons"))))});
      this.buttonEditOffsetYUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditOffsetYUp.Click += new System.EventHandler(this.buttonEditOffsetYUp_Click);
      // 
      // buttonEditOffsetXRight
      // 
      resources.ApplyResources(this.buttonEditOffsetXRight, "buttonEditOffsetXRight");
      this.buttonEditOffsetXRight.Name = "buttonEditOffsetXRight";
      this.buttonEditOffsetXRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditOffsetXRight.Properties.Buttons"))))});
      this.buttonEditOffsetXRight.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditOffsetXRight.Click += new System.EventHandler(this.buttonEditOffsetXRight_Click);
      // 
      // buttonEditOffsetXLeft
      // 
      resources.ApplyResources(this.buttonEditOffsetXLeft, "buttonEditOffsetXLeft");
      this.buttonEditOffsetXLeft.Name = "buttonEditOffsetXLeft";
      this.buttonEditOffsetXLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditOffsetXLeft.Properties.Buttons"))))});
      this.buttonEditOffsetXLeft.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditOffsetXLeft.Click += new System.EventHandler(this.buttonEditOffsetXLeft_Click);
      // 
      // simpleButtonReset
      // 
      this.simpleButtonReset.Appearance.Options.UseTextOptions = true;
      this.simpleButtonReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.simpleButtonReset, "simpleButtonReset");
      this.simpleButtonReset.Name = "simpleButtonReset";
      this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
      // 
      // textEditOffsetY
      // 
      resources.ApplyResources(this.textEditOffsetY, "textEditOffsetY");
      this.textEditOffsetY.Name = "textEditOffsetY";
      // 
      // labelControlOffsetY
      // 
      resources.ApplyResources(this.labelControlOffsetY, "labelControlOffsetY");
      this.labelControlOffsetY.Name = "labelControlOffsetY";
      // 
      // simpleButtonApply
      // 
      resources.ApplyResources(this.simpleButtonApply, "simpleButtonApply");
      this.simpleButtonApply.Name = "simpleButtonApply";
      this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
      // 
      // textEditOffsetX
      // 
      resources.ApplyResources(this.textEditOffsetX, "textEditOffsetX");
      this.textEditOffsetX.Name = "textEditOffsetX";
      // 
      // labelControlOffsetX
      // 
      resources.ApplyResources(this.labelControlOffsetX, "labelControlOffsetX");
      this.labelControlOffsetX.Name = "labelControlOffsetX";
      // 
      // simpleButtonResetImage
      // 
      resources.ApplyResources(this.simpleButtonResetImage, "simpleButtonResetImage");
      this.simpleButtonResetImage.Name = "simpleButtonResetImage";
      this.simpleButtonResetImage.Click += new System.EventHandler(this.simpleButtonResetImage_Click);
      // 
      // buttonEditHeightDown
      // 
      resources.ApplyResources(this.buttonEditHeightDown, "buttonEditHeightDown");
      this.buttonEditHeightDown.Name = "buttonEditHeightDown";
      this.buttonEditHeightDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditHeightDown.Properties.Buttons"))))});
      this.buttonEditHeightDown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditHeightDown.Click += new System.EventHandler(this.buttonEditHeightDown_Click);
      // 
      // buttonEditHeightUp
      // 
      resources.ApplyResources(this.buttonEditHeightUp, "buttonEditHeightUp");
      this.buttonEditHeightUp.Name = "buttonEditHeightUp";
      this.buttonEditHeightUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditHeightUp.Properties.Buttons"))))});
      this.buttonEditHeightUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditHeightUp.Click += new System.EventHandler(this.buttonEditHeightUp_Click);
      // 
      // buttonEditWidthRight
      // 
      resources.ApplyResources(this.buttonEditWidthRight, "buttonEditWidthRight");
      this.buttonEditWidthRight.Name = "buttonEditWidthRight";
      this.buttonEditWidthRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditWidthRight.Properties.Buttons"))))});
      this.buttonEditWidthRight.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditWidthRight.Click += new System.EventHandler(this.buttonEditWidthRight_Click);
      // 
      // buttonEditWidthLeft
      // 
      resources.ApplyResources(this.buttonEditWidthLeft, "buttonEditWidthLeft");
      this.buttonEditWidthLeft.Name = "buttonEditWidthLeft";
      this.buttonEditWidthLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditWidthLeft.Properties.Buttons"))))});
      this.buttonEditWidthLeft.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditWidthLeft.Click += new System.EventHandler(this.buttonEditWidthLeft_Click);
      // 
      // textEditHeigth
      // 
      resources.ApplyResources(this.textEditHeigth, "textEditHeigth");
      this.textEditHeigth.Name = "textEditHeigth";
      // 
      // labelControlHeight
      // 
      resources.ApplyResources(this.labelControlHeight, "labelControlHeight");
      this.labelControlHeight.Name = "labelControlHeight";
      // 
      // textEditWidth
      // 
      resources.ApplyResources(this.textEditWidth, "textEditWidth");
      this.textEditWidth.Name = "textEditWidth";
      // 
      // labelControlWidth
      // 
      resources.ApplyResources(this.labelControlWidth, "labelControlWidth");
      this.labelControlWidth.Name = "labelControlWidth";
      // 
      // xtraTabControlMain
      // 
      resources.ApplyResources(this.xtraTabControlMain, "xtraTabControlMain");
      this.xtraTabControlMain.Name = "xtraTabControlMain";
      this.xtraTabControlMain.SelectedTabPage = this.xtraTabPageImage;
      this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageImage,
            this.xtraTabPagePosition});
      // 
      // xtraTabPageImage
      // 
      this.xtraTabPageImage.Controls.Add(this.simpleButtonLoadLayer);
      this.xtraTabPageImage.Controls.Add(this.simpleButtonSavelayer);
      this.xtraTabPageImage.Controls.Add(this.checkEditTransparent);
      this.xtraTabPageImage.Controls.Add(this.simpleButtonLoadImage);
      this.xtraTabPageImage.Controls.Add(this.simpleButtonResetImage);
      this.xtraTabPageImage.Name = "xtraTabPageImage";
      resources.ApplyResources(this.xtraTabPageImage, "xtraTabPageImage");
      // 
      // simpleButtonLoadLayer
      // 
      resources.ApplyResources(this.simpleButtonLoadLayer, "simpleButtonLoadLayer");
      this.simpleButtonLoadLayer.Name = "simpleButtonLoadLayer";
      this.simpleButtonLoadLayer.Click += new System.EventHandler(this.simpleButtonLoadLayer_Click);
      // 
      // simpleButtonSavelayer
      // 
      resources.ApplyResources(this.simpleButtonSavelayer, "simpleButtonSavelayer");
      this.simpleButtonSavelayer.Name = "simpleButtonSavelayer";
      this.simpleButtonSavelayer.Click += new System.EventHandler(this.simpleButtonSavelayer_Click);
      // 
      // checkEditTransparent
      // 
      resources.ApplyResources(this.checkEditTransparent, "checkEditTransparent");
      this.checkEditTransparent.Name = "checkEditTransparent";
      this.checkEditTransparent.Properties.Caption = resources.GetString("checkEditTransparent.Properties.Caption");
      this.checkEditTransparent.CheckedChanged += new System.EventHandler(this.checkEditTransparent_CheckedChanged);
      // 
      // xtraTabPagePosition
      // 
      this.xtraTabPagePosition.Controls.Add(this.groupControlscale);
      this.xtraTabPagePosition.Controls.Add(this.groupControloffset);
      this.xtraTabPagePosition.Controls.Add(this.simpleButtonSetScaleFactor);
      this.xtraTabPagePosition.Controls.Add(this.simpleButtonReset);
      this.xtraTabPagePosition.Name = "xtraTabPagePosition";
      resources.ApplyResources(this.xtraTabPagePosition, "xtraTabPagePosition");
      // 
      // groupControlscale
      // 
      this.groupControlscale.Controls.Add(this.labelControlScale);
      this.groupControlscale.Controls.Add(this.textEditScaleX);
      this.groupControlscale.Controls.Add(this.labelControlScaleY);
      this.groupControlscale.Controls.Add(this.simpleButtonCalcScale);
      this.groupControlscale.Controls.Add(this.buttonEditScaleUpX);
      this.groupControlscale.Controls.Add(this.buttonEditScaleDownX);
      this.groupControlscale.Controls.Add(this.buttonEditScaleDownY);
      this.groupControlscale.Controls.Add(this.checkEditAxisLock);
      this.groupControlscale.Controls.Add(this.buttonEditScaleUpY);
      this.groupControlscale.Controls.Add(this.labelControlScaleX);
      this.groupControlscale.Controls.Add(this.textEditScaleY);
      resources.ApplyResources(this.groupControlscale, "groupControlscale");
      this.groupControlscale.Name = "groupControlscale";
      // 
      // labelControlScale
      // 
      resources.ApplyResources(this.labelControlScale, "labelControlScale");
      this.labelControlScale.Name = "labelControlScale";
      // 
      // textEditScaleX
      // 
      resources.ApplyResources(this.textEditScaleX, "textEditScaleX");
      this.textEditScaleX.Name = "textEditScaleX";
      // 
      // labelControlScaleY
      // 
      resources.ApplyResources(this.labelControlScaleY, "labelControlScaleY");
      this.labelControlScaleY.Name = "labelControlScaleY";
      // 
      // simpleButtonCalcScale
      // 
      resources.ApplyResources(this.simpleButtonCalcScale, "simpleButtonCalcScale");
      this.simpleButtonCalcScale.Name = "simpleButtonCalcScale";
      this.simpleButtonCalcScale.Click += new System.EventHandler(this.simpleButtonCalcSkale_Click);
      // 
      // buttonEditScaleUpX
      // 
      resources.ApplyResources(this.buttonEditScaleUpX, "buttonEditScaleUpX");
      this.buttonEditScaleUpX.Name = "buttonEditScaleUpX";
      this.buttonEditScaleUpX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditScaleUpX.Properties.Buttons"))))});
      this.buttonEditScaleUpX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditScaleUpX.Click += new System.EventHandler(this.buttonEditScaleUp_Click);
      // 
      // buttonEditScaleDownX
      // 
      resources.ApplyResources(this.buttonEditScaleDownX, "buttonEditScaleDownX");
      this.buttonEditScaleDownX.Name = "buttonEditScaleDownX";
      this.buttonEditScaleDownX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditScaleDownX.Properties.Buttons"))))});
      this.buttonEditScaleDownX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditScaleDownX.Click += new System.EventHandler(this.buttonEditScaleDown_Click);
      // 
      // buttonEditScaleDownY
      // 
      resources.ApplyResources(this.buttonEditScaleDownY, "buttonEditScaleDownY");
      this.buttonEditScaleDownY.Name = "buttonEditScaleDownY";
      this.buttonEditScaleDownY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditScaleDownY.Properties.Buttons"))))});
      this.buttonEditScaleDownY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditScaleDownY.Click += new System.EventHandler(this.buttonEditScaleDownY_Click);
      // 
      // checkEditAxisLock
      // 
      resources.ApplyResources(this.checkEditAxisLock, "checkEditAxisLock");
      this.checkEditAxisLock.Name = "checkEditAxisLock";
      this.checkEditAxisLock.Properties.Caption = resources.GetString("checkEditAxisLock.Properties.Caption");
      this.checkEditAxisLock.CheckedChanged += new System.EventHandler(this.checkEditAxisLock_CheckedChanged);
      // 
      // buttonEditScaleUpY
      // 
      resources.ApplyResources(this.buttonEditScaleUpY, "buttonEditScaleUpY");
      this.buttonEditScaleUpY.Name = "buttonEditScaleUpY";
      this.buttonEditScaleUpY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditScaleUpY.Properties.Buttons"))))});
      this.buttonEditScaleUpY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.buttonEditScaleUpY.Click += new System.EventHandler(this.buttonEditScaleUpY_Click);
      // 
      // labelControlScaleX
      // 
      resources.ApplyResources(this.labelControlScaleX, "labelControlScaleX");
      this.labelControlScaleX.Name = "labelControlScaleX";
      // 
      // textEditScaleY
      // 
      resources.ApplyResources(this.textEditScaleY, "textEditScaleY");
      this.textEditScaleY.Name = "textEditScaleY";
      // 
      // groupControloffset
      // 
      this.groupControloffset.Controls.Add(this.labelControlOffsetX);
      this.groupControloffset.Controls.Add(this.textEditOffsetY);
      this.groupControloffset.Controls.Add(this.labelControlOffsetY);
      this.groupControloffset.Controls.Add(this.textEditAngle);
      this.groupControloffset.Controls.Add(this.buttonEditOffsetXLeft);
      this.groupControloffset.Controls.Add(this.buttonEditOffsetXRight);
      this.groupControloffset.Controls.Add(this.labelControlAngle);
      this.groupControloffset.Controls.Add(this.textEditOffsetX);
      this.groupControloffset.Controls.Add(this.textEditHeigth);
      this.groupControloffset.Controls.Add(this.buttonEditOffsetYUp);
      this.groupControloffset.Controls.Add(this.buttonEditOffsetYDown);
      this.groupControloffset.Controls.Add(this.labelControlWidth);
      this.groupControloffset.Controls.Add(this.buttonEditHeightUp);
      this.groupControloffset.Controls.Add(this.buttonEditWidthRight);
      this.groupControloffset.Controls.Add(this.buttonEditHeightDown);
      this.groupControloffset.Controls.Add(this.simpleButtonApply);
      this.groupControloffset.Controls.Add(this.textEditWidth);
      this.groupControloffset.Controls.Add(this.buttonEditWidthLeft);
      this.groupControloffset.Controls.Add(this.labelControlHeight);
      resources.ApplyResources(this.groupControloffset, "groupControloffset");
      this.groupControloffset.Name = "groupControloffset";
      // 
      // textEditAngle
      // 
      resources.ApplyResources(this.textEditAngle, "textEditAngle");
      this.textEditAngle.Name = "textEditAngle";
      // 
      // labelControlAngle
      // 
      resources.ApplyResources(this.labelControlAngle, "labelControlAngle");
      this.labelControlAngle.Name = "labelControlAngle";
      // 
      // simpleButtonSetScaleFactor
      // 
      this.simpleButtonSetScaleFactor.Appearance.Options.UseTextOptions = true;
      this.simpleButtonSetScaleFactor.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.simpleButtonSetScaleFactor, "simpleButtonSetScaleFactor");
      this.simpleButtonSetScaleFactor.Name = "simpleButtonSetScaleFactor";
      this.simpleButtonSetScaleFactor.Click += new System.EventHandler(this.simpleButtonSetScaleFactor_Click);
      // 
      // BackgroundDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.xtraTabControlMain);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "BackgroundDialog";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackgroundDialog_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOffsetYDown.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOffsetYUp.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOffsetXRight.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOffsetXLeft.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditOffsetY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditOffsetX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditHeightDown.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditHeightUp.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditWidthRight.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditWidthLeft.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditHeigth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
      this.xtraTabControlMain.ResumeLayout(false);
      this.xtraTabPageImage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditTransparent.Properties)).EndInit();
      this.xtraTabPagePosition.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControlscale)).EndInit();
      this.groupControlscale.ResumeLayout(false);
      this.groupControlscale.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditScaleX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditScaleUpX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditScaleDownX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditScaleDownY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditAxisLock.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditScaleUpY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditScaleY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControloffset)).EndInit();
      this.groupControloffset.ResumeLayout(false);
      this.groupControloffset.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAngle.Properties)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
