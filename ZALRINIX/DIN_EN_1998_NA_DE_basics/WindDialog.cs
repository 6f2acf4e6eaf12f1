/*
 * Shows two per-floor tables of wind loads, a positive set and an optional negative set, each row
 * holding Fx, Fy and an x and y point of application. Edits are written straight into the lists
 * passed to the constructor, so the caller sees the changes through the same list objects or the
 * properties. When `_sfp` is true, only the first row's point of application can be edited, and a
 * value entered there is copied to every other row. Negative numbers are rejected while editing.
 * The checkbox turns the negative table on or off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	public partial class WindDialog : XtraForm
	{
		/// <summary>
		/// Index i in each list matches node i in its tree, which is shown as floor i + 1.
		/// </summary>
		protected List <double>	_forcesX, _forcesY, _poAX,_poAY, _forcesXNeg, _forcesYNeg, _poAXNeg, _poAYNeg;
		/// <summary>
		/// `_sfp` drives three things: the first-row-only editing, the grey styling of the locked
		/// cells and the copying of point-of-application values to all rows.
		/// </summary>
		protected bool			_useNegWindLoad, _sfp;

		public WindDialog(List <double> forcesX, List <double> forcesY, List <double> poAX,List <double> poAY, bool useNegWindLoad, List <double> forcesXNeg, List <double> forcesYNeg, List <double> poAXNeg, List <double> poAYNeg, bool sfp)
		{
			InitializeComponent();
			Global.SetScale((Object)this);

			_forcesX = forcesX;
			_forcesY = forcesY;
			_poAX = poAX;
			_poAY = poAY;
			_forcesXNeg = forcesXNeg;
			_forcesYNeg = forcesYNeg;
			_poAXNeg = poAXNeg;
			_poAYNeg = poAYNeg;
			_useNegWindLoad = useNegWindLoad;
			_sfp = sfp;
			// The dialog result is set to Abort when the four lists of either set differ in
			// length.
			if(forcesX.Count != forcesY.Count || poAX.Count != poAY.Count || forcesX.Count != poAX.Count)
				DialogResult = DialogResult.Abort;
			if (forcesXNeg.Count != forcesYNeg.Count || poAXNeg.Count != poAYNeg.Count || forcesXNeg.Count != poAXNeg.Count)
				DialogResult = DialogResult.Abort;

			// Values are appended in column order, so column AbsoluteIndex 1 to 4 maps to Fx, Fy,
			// x and y in the CellValueChanged handlers. For example, index 0 becomes a row
			// starting with "1". The grey sixth column gets no value.
			windLoadTree.BeginUnboundLoad();
			for(int i = 0; i < forcesX.Count; i ++)
				windLoadTree.AppendNode(new object[]{string.Format("{0}", i + 1), forcesX[i], forcesY[i], poAX[i], poAY[i]}, null);
			windLoadTree.EndUnboundLoad();

			windLoadTreeNeg.BeginUnboundLoad();
			for (int i = 0; i < forcesXNeg.Count; i++)
				windLoadTreeNeg.AppendNode(new object[]{ string.Format("{0}", i + 1), forcesXNeg[i], forcesYNeg[i], poAXNeg[i], poAYNeg[i] }, null);
			windLoadTreeNeg.EndUnboundLoad();

			// The negative tree is set up first and the positive tree last, so input focus ends on
			// the Fx cell of the positive tree's first row.
			windLoadTreeNeg.SetFocusedNode(windLoadTreeNeg.Nodes.FirstNode);
			windLoadTreeNeg.ForceInitialize();
			windLoadTreeNeg.FocusedColumn = colForceXNeg;

			windLoadTree.Select();
			windLoadTree.SetFocusedNode(windLoadTree.Nodes.FirstNode);
			windLoadTree.ForceInitialize();
			windLoadTree.FocusedColumn = colForceX;

			// Setting the inverse value first forces a real change to `useNegWindLoad`. This makes
			// CheckedChanged run and enable or disable the negative tree even when the checkbox
			// already held that value.
			checkEditUseNegativeWindLoad.Checked = !useNegWindLoad;
			checkEditUseNegativeWindLoad.Checked = useNegWindLoad;
		}

		public List <double> ForcesX
		{
			get { return _forcesX; }
			set { _forcesX = value; }
		}

		public List <double> ForcesY
		{
			get { return _forcesY; }
			set { _forcesY = value; }
		}

		public List <double> PoAX
		{
			get { return _poAX; }
			set { _poAX = value; }
		}

		public List<double> PoAY
		{
			get { return _poAY; }
			set { _poAY = value; }
		}

		public List <double> ForcesXNeg
		{
			get { return _forcesXNeg; }
			set { _forcesXNeg = value; }
		}

		public List <double> ForcesYNeg
		{
			get { return _forcesYNeg; }
			set { _forcesYNeg = value; }
		}

		public List <double> PoAXNeg
		{
			get { return _poAXNeg; }
			set { _poAXNeg = value; }
		}

		public List<double> PoAYNeg
		{
			get { return _poAYNeg; }
			set { _poAYNeg = value; }
		}

		public bool UseNegWindLoad
		{
			get{return _useNegWindLoad;}
			set{_useNegWindLoad = value;}
		}

		private void windLoadTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			try
			{
				switch (e.Column.AbsoluteIndex)
				{
					case 1:
						_forcesX[windLoadTree.Nodes.IndexOf (e.Node)] =
							Convert.ToDouble(e.Value);
						break;
					case 2:
						_forcesY[windLoadTree.Nodes.IndexOf(e.Node)] =
							Convert.ToDouble(e.Value);
						break;
					case 3:
						_poAX[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble (e.Value);
						// Only the first row can reach this point when `_sfp` is set. The loop
						// starts at 1 because row 0 was written just above. For example, with
						// three floors, entering 250 gives `_poAX` = [250, 250, 250].
						if (_sfp)
						{
							for (int i = 1; i < windLoadTree.Nodes.Count; i++)
							{
								_poAX[i] = Convert.ToDouble(e.Value);
								windLoadTree.Nodes[i].SetValue(3, _poAX[i]);
							}
						}
						break;
					case 4:
						_poAY[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble (e.Value);
						if (_sfp)
						{
							for (int i = 1; i < windLoadTree.Nodes.Count; i++)
							{
								_poAY[i] = Convert.ToDouble(e.Value);
								windLoadTree.Nodes[i].SetValue(4, _poAY[i]);
							}
						}
						break;
				}
			}
			catch(Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// This greys the same cells that ShowingEditor keeps from being edited.
		/// </summary>
		private void windLoadTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			if(_sfp && e.Node != windLoadTree.Nodes.FirstNode)
			{
				if(e.Column == colPoAX || e.Column == colPoAY)
				{
					e.Appearance.ForeColor = System.Drawing.Color.LightGray;
				}
			}
		}

		private void windLoadTree_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(_sfp && windLoadTree.FocusedNode != windLoadTree.Nodes.FirstNode)
			{
				if(windLoadTree.FocusedColumn == colPoAX || windLoadTree.FocusedColumn == colPoAY)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// The stored flag is what UseNegWindLoad returns. Disabling the tree blocks edits to the
		/// negative lists but keeps their values.
		/// </summary>
		private void checkEditUseNegativeWindLoad_CheckedChanged (object sender, EventArgs e)
		{
			try
			{
				_useNegWindLoad = checkEditUseNegativeWindLoad.Checked;
				windLoadTreeNeg.Enabled = checkEditUseNegativeWindLoad.Checked;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// This mirrors windLoadTree_CellValueChanged but writes to the negative lists.
		/// </summary>
		private void windLoadTreeNeg_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			try
			{
				switch (e.Column.AbsoluteIndex)
				{
					case 1:
						_forcesXNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] =
							Convert.ToDouble(e.Value);
						break;
					case 2:
						_forcesYNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] =
							Convert.ToDouble(e.Value);
						break;
					case 3:
						_poAXNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
						if (_sfp)
						{
							for (int i = 1; i < windLoadTreeNeg.Nodes.Count; i++)
							{
								_poAXNeg[i] = Convert.ToDouble(e.Value);
								windLoadTreeNeg.Nodes[i].SetValue(3, _poAXNeg[i]);
							}
						}
						break;
					case 4:
						_poAYNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
						if (_sfp)
						{
							for (int i = 1; i < windLoadTreeNeg.Nodes.Count; i++)
							{
								_poAYNeg[i] = Convert.ToDouble(e.Value);
								windLoadTreeNeg.Nodes[i].SetValue(4, _poAYNeg[i]);
							}
						}
						break;
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// This mirrors windLoadTree_NodeCellStyle for the negative table.
		/// </summary>
		private void windLoadTreeNeg_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			if (_sfp && e.Node != windLoadTreeNeg.Nodes.FirstNode)
			{
				if (e.Column == colPoAXNeg || e.Column == colPoAYNeg)
				{
					e.Appearance.ForeColor = System.Drawing.Color.LightGray;
				}
			}
		}

		/// <summary>
		/// This mirrors windLoadTree_ShowingEditor for the negative table.
		/// </summary>
		private void windLoadTreeNeg_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_sfp && windLoadTreeNeg.FocusedNode != windLoadTreeNeg.Nodes.FirstNode)
			{
				if (windLoadTreeNeg.FocusedColumn == colPoAXNeg || windLoadTreeNeg.FocusedColumn == colPoAYNeg)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Cancelling keeps the editor open with the error text for any value below 0. Text that
		/// fails to convert, such as an empty cell, throws, and the exception is swallowed, so that
		/// text passes.
		/// </summary>
		private void reposForceEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				TextEdit te = sender as TextEdit;
				if (Convert.ToDouble(te.Text) < 0)
				{
					te.ErrorText = "Nur positive Werte erlaubt.";
					e.Cancel = true;
				}
				else
				{
					te.ErrorText = "";
				}
			}
			catch(Exception) { }
		}

		/// <summary>
		/// This is the same check as reposForceEdit_Validating, for the negative table's editor.
		/// </summary>
		private void repositoryItemTextEdit1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				TextEdit te = sender as TextEdit;
				if (Convert.ToDouble(te.Text) < 0)
				{
					te.ErrorText = "Nur positive Werte erlaubt.";
					e.Cancel = true;
				}
				else
				{
					te.ErrorText = "";
				}
			}
			catch(Exception) { }
		}

		/// <summary>
		/// This copies the error text the repository editor set onto the tree's validation
		/// arguments, so the tree reports it. If no editor is active, the exception is ignored.
		/// </summary>
		private void windLoadTree_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				e.ErrorText = windLoadTree.ActiveEditor.ErrorText;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// This does the same for the negative tree.
		/// </summary>
		private void windLoadTreeNeg_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				e.ErrorText = windLoadTreeNeg.ActiveEditor.ErrorText;
			}
			catch (Exception) { }
		}
  }
} 
