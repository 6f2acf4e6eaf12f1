/*
 * Provides a WinForms 3D control that draws a building's meshed slabs, walls and supports through
 * six draw functions, one undeformed and one deformed per category. LoadCustomData registers these
 * functions in DrawList. The Show*, Formed and Deformed properties then switch each one on only
 * when both its category flag and its formed or deformed flag are set. Each undeformed function
 * reads the shared mesh in gm and maps its nodes into view space with the shared xOffset and
 * yOffset. The deformed geometry comes from empty virtual hooks that subclasses override. Fit
 * frames the camera on the stored extents, and a context menu copies a screenshot to the
 * clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drawing3DGL;

namespace ZALRINIX
{
	public class Base3DViewer : OpenTKBase
	{
		/// <summary>
		/// Category flags; a category is drawn only when its flag and the matching formed or
		/// deformed flag are both true.
		/// </summary>
		protected bool showSlabs=true;
		protected bool showWalls=true;
		protected bool showSupports=true;

		/// <summary>
		/// Undeformed drawing starts off and deformed drawing starts on, which sets the initial
		/// Visible state in LoadCustomData.
		/// </summary>
		protected bool showFormed = false;
		protected bool showDeformed = true;

		/// <summary>
		/// Stored for subclasses; changing it through ScaleView refreshes only the deformed draw
		/// functions.
		/// </summary>
		protected float scaleView = 1.0f;

		/// <summary>
		/// Both building and gm must be non-null before any draw function adds geometry.
		/// </summary>
		protected Building building;

		/// <summary>
		/// Alpha values for the fill colours, from 0 (transparent) to 255 (opaque).
		/// </summary>
		protected byte slabAlpha = 155;
		protected byte wallAlpha = 100;
		protected byte supAlpha = 100;

		protected int[] wallColors;

		/// <summary>
		/// Mesh whose elementList and nodeList every draw method reads; element node indices point
		/// into nodeList.
		/// </summary>
		protected GenerateMesh gm;
		/// <summary>
		/// Zum globalen Offset der Knoten.
		/// </summary>
		protected float xOffset;
		/// <summary>
		/// Zum globalen Offset der Knoten.
		/// </summary>
		protected float yOffset;
		/// <summary>
		/// Die globale Höhenausdehnung des Systems.
		/// </summary>
		protected float height;
		/// <summary>
		/// Plan extents used by Fit, together with xOffset, yOffset and height, to frame the
		/// camera.
		/// </summary>
		protected double minX;
		protected double minY;
		protected double maxX;
		protected double maxY;
		private IContainer components;

		public Base3DViewer ()
		{
			// The menu must exist before the base properties are set below.
			this.InitializeComponent();

			try
			{
				ShowGrid = false;
				ShowAxis = AxisVisibility.Never;

				ZalrinixHack = true;
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Undeformed slabs are drawn with translucent gray fill and opaque black as the second
		/// colour.
		/// </summary>
		protected virtual void DrawSlabs(DrawObject drawObject)
		{
			try
			{
				if (building != null && gm != null)
				{
					DrawSlabElements(gm, drawObject, Color.FromArgb(slabAlpha, Color.Gray), Color.FromArgb(255, Color.Black));
				}
			}
			catch (Exception ex)
			{
			}
		}

		protected virtual void DrawWalls(DrawObject drawObject)
		{
			try
			{
				if (building != null && gm != null)
				{
					DrawWallElements(gm, drawObject, Color.FromArgb(wallAlpha, Color.Gray), Color.FromArgb(255, Color.Black));
				}
			}
			catch (Exception ex)
			{
			}
		}

		protected virtual void DrawSupports(DrawObject drawObject)
		{
			try
			{
				if (building != null && gm != null)
				{
					DrawSupportElements(gm, drawObject, Color.FromArgb(supAlpha, Color.Gray));
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Deformed variants use green and blue colours and hand their work to the virtual hooks,
		/// which add nothing unless a subclass overrides them.
		/// </summary>
		protected virtual void DrawSlabsDeformed(DrawObject drawObject)
		{
			try
			{
				if (building != null && gm != null)
				{
					DrawSlabElementsDeformed(gm, drawObject, Color.FromArgb(slabAlpha, Color.Green), Color.FromArgb(255, Color.Blue));
				}
			}
			catch (Exception ex)
			{
			}
		}

		protected virtual void DrawWallsDeformed(DrawObject drawObject)
		{
			try
			{
				if (building != null && gm != null)
				{
					DrawWallElementsDeformed(gm, drawObject, Color.FromArgb(wallAlpha, Color.Green), Color.FromArgb(255, Color.Blue));
				}
			}
			catch (Exception ex)
			{
			}
		}

		protected virtual void DrawSupportsDeformed(DrawObject drawObject)
		{
			try
			{
				if (building != null && gm != null)
				{
					DrawSupportElementsDeformed(gm, drawObject, Color.FromArgb(supAlpha, Color.Gray));
				}
			}
			catch (Exception ex)
			{
			}
		}

		[DefaultValue(true), Description("Gibt an ob die Decken  angezeigt werden soll.")]
		[Category("Verformungen")]
		public virtual bool ShowSlabs
		{
			get
			{
				return showSlabs;
			}
			set
			{
				showSlabs = value;
				// When the category is on, each variant follows its own switch, so turning on
				// slabs while Formed is false shows only the deformed slabs.
				if (showSlabs)
				{
					SetVisible(DrawSlabs, showFormed);
					SetVisible(DrawSlabsDeformed, showDeformed);
				}
				else
				{
					SetVisible(DrawSlabs, false);
					SetVisible(DrawSlabsDeformed, false);
				}
			}
		}

		[DefaultValue(true), Description("Gibt an ob die Wände angezeigt werden soll.")]
		[Category("Verformungen")]
		public virtual bool ShowWalls
		{
			get
			{
				return showWalls;
			}
			set
			{
				showWalls = value;
				if (showWalls)
				{
					SetVisible(DrawWalls, showFormed);
					SetVisible(DrawWallsDeformed, showDeformed);
				}
				else
				{
					SetVisible(DrawWalls, false);
					SetVisible(DrawWallsDeformed, false);
				}
			}
		}

		[DefaultValue(true), Description("Gibt an ob die Stützen angezeigt werden soll.")]
		[Category("Verformungen")]
		public virtual bool ShowSupports
		{
			get
			{
				return showSupports;
			}
			set
			{
				showSupports = value;
				if (showSupports)
				{
					SetVisible(DrawSupports, showFormed);
					SetVisible(DrawSupportsDeformed, showDeformed);
				}
				else
				{
					SetVisible(DrawSupports, false);
					SetVisible(DrawSupportsDeformed, false);
				}
			}
		}

		[DefaultValue(true), Description("Gibt an ob das verformte Tragwerk angezeigt werden soll.")]
		[Category("Verformungen")]
		public virtual bool Deformed
		{
			get
			{
				return showDeformed;
			}
			set
			{
				showDeformed = value;

				// Turning deformed on restores each category to its own flag instead of forcing
				// all three visible.
				if (showDeformed)
				{
					SetVisible(DrawSlabsDeformed, showSlabs);
					SetVisible(DrawWallsDeformed, showWalls);
					SetVisible(DrawSupportsDeformed, showSupports);
				}
				else
				{
					SetVisible(DrawSlabsDeformed, false);
					SetVisible(DrawWallsDeformed, false);
					SetVisible(DrawSupportsDeformed, false);
				}
			}
		}

		[DefaultValue(false), Description("Gibt an ob das nicht verformte Tragwerk angezeigt werden soll.")]
		[Category("Verformungen")]
		public virtual bool Formed
		{
			get
			{
				return showFormed;
			}
			set
			{
				showFormed = value;

				if (showFormed)
				{
					SetVisible(DrawSlabs, showSlabs);
					SetVisible(DrawWalls, showWalls);
					SetVisible(DrawSupports, showSupports);
				}
				else
				{
					SetVisible(DrawSlabs, false);
					SetVisible(DrawWalls, false);
					SetVisible(DrawSupports, false);
				}
			}
		}

		/// <summary>
		/// Allgemeine Skalierungsvariable für Generalgraphiken.
		/// </summary>
		[DefaultValue(1.0f), Description("Faktor um den die Darstellung skaliert wird.")]
		[Category("Verformungen")]
		public virtual float ScaleView
		{
			get
			{
				return scaleView;
			}
			set
			{
				scaleView = value;

				// Only the deformed functions are passed to UpdateFunction; the undeformed ones
				// are left as they are.
				UpdateFunction(DrawSlabsDeformed);
				UpdateFunction(DrawWallsDeformed);
				UpdateFunction(DrawSupportsDeformed);
			}
		}

		protected override void LoadCustomData()
		{
			// The base entries are loaded first, so these six entries come after them in DrawList.
			base.LoadCustomData();
			try
			{
				DrawObject erg = null;
				  
				erg = new DrawObject();
				erg.DrawFunction = DrawSlabs;
				// Initial visibility depends only on showFormed or showDeformed; the category
				// flags are applied later through the property setters.
				erg.Visible = showFormed;
				DrawList.Add(erg);

				erg = new DrawObject();
				erg.DrawFunction = DrawWalls;
				erg.Visible = showFormed;
				DrawList.Add(erg);

				erg = new DrawObject();
				erg.DrawFunction = DrawSupports;
				erg.Visible = showFormed;
				DrawList.Add(erg);

				erg = new DrawObject();
				erg.DrawFunction = DrawSlabsDeformed;
				erg.Visible =showDeformed;
				DrawList.Add(erg);

				erg = new DrawObject();
				erg.DrawFunction = DrawWallsDeformed;
				erg.Visible = showDeformed;
				DrawList.Add(erg);

				erg = new DrawObject();
				erg.DrawFunction = DrawSupportsDeformed;
				erg.Visible = showDeformed;
				DrawList.Add(erg);
			}
			catch (Exception ex)
			{
			}

			
		}
		/// <summary>
		/// Adds a filled face to drawObject for each quad or triangle that belongs to a slab or
		/// roof; other element types are skipped.
		/// </summary>
		protected void DrawSlabElements(GenerateMesh gm, DrawObject drawObject, Color c, Color fc)
		{

			try
			{

				foreach (GenerateMesh.Element e in gm.elementList)
				{
					if (e.partOf == GenerateMesh.PartOf.Slab || e.partOf == GenerateMesh.PartOf.Roof)
					{
						if (e.eleType == GenerateMesh.ElementType.Quad)
						{
							GenerateMesh.Node n1 = gm.nodeList[e.newNode1];
							GenerateMesh.Node n2 = gm.nodeList[e.newNode2];
							GenerateMesh.Node n3 = gm.nodeList[e.newNode3];
							GenerateMesh.Node n4 = gm.nodeList[e.newNode4];

							// Maps mesh coordinates into view space: x and y are divided by 100
							// and shifted by the offsets, z becomes the up axis, and y is negated
							// into depth. For example, with x=250, y=100, z=300, xOffset=1 and
							// yOffset=0.5 the vertex is (1.5, 3.0, -1.5).
							OpenTK.Vector3 vt1 = new OpenTK.Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
							OpenTK.Vector3 vt2 = new OpenTK.Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
							OpenTK.Vector3 vt3 = new OpenTK.Vector3((float)n3.x / 100.0f - xOffset, (float)n3.z / 100.0f, -(float)n3.y / 100.0f - yOffset);
							OpenTK.Vector3 vt4 = new OpenTK.Vector3((float)n4.x / 100.0f - xOffset, (float)n4.z / 100.0f, -(float)n4.y / 100.0f - yOffset);

							// Vertices are passed in node order 1 to 4, so the face winding
							// follows the mesh numbering.
							drawObject.AddQuad(vt1, vt2, vt3, vt4, c, Drawing3DGL.DrawMode.Fill, fc);
						}
						else if (e.eleType == GenerateMesh.ElementType.Triangle)
						{
							GenerateMesh.Node n1 = gm.nodeList[e.newNode1];
							GenerateMesh.Node n2 = gm.nodeList[e.newNode2];
							GenerateMesh.Node n3 = gm.nodeList[e.newNode3];

							OpenTK.Vector3 vt1 = new OpenTK.Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
							OpenTK.Vector3 vt2 = new OpenTK.Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
							OpenTK.Vector3 vt3 = new OpenTK.Vector3((float)n3.x / 100.0f - xOffset, (float)n3.z / 100.0f, -(float)n3.y / 100.0f - yOffset);

							drawObject.AddTriangle(vt1, vt2, vt3, c, Drawing3DGL.DrawMode.Fill, fc);
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}
		
		/// <summary>
		/// Uses the same mapping and face building as DrawSlabElements, but keeps only wall
		/// elements.
		/// </summary>
		protected void DrawWallElements(GenerateMesh gm, DrawObject drawObject, Color c, Color fc)
		{

			try
			{

				foreach (GenerateMesh.Element e in gm.elementList)
				{
					if (e.partOf == GenerateMesh.PartOf.Wall)
					{
						if (e.eleType == GenerateMesh.ElementType.Quad)
						{
							GenerateMesh.Node n1 = gm.nodeList[e.newNode1];
							GenerateMesh.Node n2 = gm.nodeList[e.newNode2];
							GenerateMesh.Node n3 = gm.nodeList[e.newNode3];
							GenerateMesh.Node n4 = gm.nodeList[e.newNode4];

							OpenTK.Vector3 vt1 = new OpenTK.Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
							OpenTK.Vector3 vt2 = new OpenTK.Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
							OpenTK.Vector3 vt3 = new OpenTK.Vector3((float)n3.x / 100.0f - xOffset, (float)n3.z / 100.0f, -(float)n3.y / 100.0f - yOffset);
							OpenTK.Vector3 vt4 = new OpenTK.Vector3((float)n4.x / 100.0f - xOffset, (float)n4.z / 100.0f, -(float)n4.y / 100.0f - yOffset);

							drawObject.AddQuad(vt1, vt2, vt3, vt4, c, Drawing3DGL.DrawMode.Fill, fc);
						}
						else if (e.eleType == GenerateMesh.ElementType.Triangle)
						{
							GenerateMesh.Node n1 = gm.nodeList[e.newNode1];
							GenerateMesh.Node n2 = gm.nodeList[e.newNode2];
							GenerateMesh.Node n3 = gm.nodeList[e.newNode3];

							OpenTK.Vector3 vt1 = new OpenTK.Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
							OpenTK.Vector3 vt2 = new OpenTK.Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
							OpenTK.Vector3 vt3 = new OpenTK.Vector3((float)n3.x / 100.0f - xOffset, (float)n3.z / 100.0f, -(float)n3.y / 100.0f - yOffset);

							drawObject.AddTriangle(vt1, vt2, vt3, c, Drawing3DGL.DrawMode.Fill, fc);
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Supports are drawn as plain lines between two nodes; support elements of any other type
		/// are ignored.
		/// </summary>
		protected void DrawSupportElements(GenerateMesh gm, DrawObject drawObject, Color c)
		{

			try
			{

				foreach (GenerateMesh.Element e in gm.elementList)
				{
					if (e.partOf == GenerateMesh.PartOf.Support && e.eleType == GenerateMesh.ElementType.Line)
					{
						GenerateMesh.Node n1 = gm.nodeList[e.newNode1];
						GenerateMesh.Node n2 = gm.nodeList[e.newNode2];
						
						OpenTK.Vector3 vt1 = new OpenTK.Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
						OpenTK.Vector3 vt2 = new OpenTK.Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
										
						drawObject.AddLine(vt1, vt2, c);
					}
				}
			}
			catch (Exception ex)
			{
			}
		}
		/// <summary>
		/// Override to add deformed geometry; the base class draws nothing here.
		/// </summary>
		protected virtual void DrawSlabElementsDeformed(GenerateMesh gm, DrawObject drawObject, Color c, Color fc)
		{
		}

		protected virtual void DrawWallElementsDeformed(GenerateMesh gm, DrawObject drawObject, Color c, Color fc)
		{
		}


		protected virtual void DrawSupportElementsDeformed(GenerateMesh gm, DrawObject drawObject, Color c)
		{
		}

		/// <summary>
		/// Kopiert die Sicht in die Zwischenablage
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
		{
			try
			{
				// The clipboard receives whatever image Screenshot returns for the current view.
				Clipboard.SetImage(Screenshot());
			}
			catch (Exception ex)
			{

			}
		}

		public virtual void Fit()
		{
			try
			{
				// Hands the extents to the camera with the same offset and y negation as the node
				// mapping. Height is the upper limit of the vertical axis, with 0 as the lower
				// limit.
				base.ResetCameraToIso((float)minX - this.xOffset, (float)maxX - this.xOffset, 0f, height, -(float)minY - this.yOffset, -(float)maxY - this.yOffset);
			}
			catch (Exception ex)
			{
			}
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStripCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripCopy
            // 
            this.contextMenuStripCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCopy});
            this.contextMenuStripCopy.Name = "contextMenuStrip1";
            this.contextMenuStripCopy.Size = new System.Drawing.Size(122, 26);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(121, 22);
            this.toolStripMenuItemCopy.Text = "Kopieren";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // Base3DViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClearColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.contextMenuStripCopy;
            this.Name = "Base3DViewer";
            this.ViewAxisSizeInPixel = new System.Drawing.Point(120, 120);
            this.contextMenuStripCopy.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private ContextMenuStrip contextMenuStripCopy;
        private ToolStripMenuItem toolStripMenuItemCopy;
	}
}
