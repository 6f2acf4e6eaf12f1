/*
 * Writes a DXF file whose four LINE entities trace an 800 x 600 rectangle, imports it into the
 * main window and checks the layer's bounds. It then turns on end-point snapping and draw mode,
 * clicks a few pixels off the corner (800, 600), and expects the wall's first point to land
 * exactly on that corner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace ZALRINIX.Tests
{
	/// <summary>
	/// The DXF background layer of a floor, imported and snapped to through the main window's own
	/// handlers.
	/// </summary>
	[Collection("MainProgram")]
	public class DxfLayerTests
	{
		static string Line(int x1, int y1, int x2, int y2)
		{
			// Group codes 10/20/30 give the start point and 11/21/31 the end point. Every z is 0.
			return string.Format("0\nLINE\n8\n0\n10\n{0}.0\n20\n{1}.0\n30\n0.0\n11\n{2}.0\n21\n{3}.0\n31\n0.0\n", x1, y1, x2, y2);
		}

		[Fact]
		public void AClickNearACornerOfTheImportedDxfStartsTheWallAtThatCorner()
		{
			string file = Path.Combine(Path.GetTempPath(), "DxfLayerTests_" + Guid.NewGuid().ToString("N") + ".dxf");
			File.WriteAllText(file, "0\nSECTION\n2\nENTITIES\n" + Line(0, 0, 800, 0) + Line(800, 0, 800, 600)
				+ Line(800, 600, 0, 600) + Line(0, 600, 0, 0) + "0\nENDSEC\n0\nEOF\n");
			using (MainForm mf = MainProgramTests.OpenMainForm())
			{
				MainProgramTests.Call(mf, "importDXF", file);
				BackgroundLayer layer = MainProgramTests.Get<List<BackgroundLayer>>(mf, "backLayer")[0];
				Assert.True(layer.Visible);
				// The layer's bounds span the extremes of all four lines.
				Assert.Equal(new RectangleF(0, 0, 800, 600), layer.Bounds);

				MainProgramTests.Get<BarCheckItem>(mf, "barCheckDXF_CatchEnd").Checked = true;
				MainProgramTests.Get<BarButtonItem>(mf, "mouseDrawActivator").Down = true;
				MainProgramTests.Get<BarButtonItem>(mf, "mouseGridActivator").Down = false;
				// The corner is given in model units. The draw matrix maps it to panel pixels for
				// the click.
				PointF[] corner = { new PointF(800, 600) };
				((Matrix)MainProgramTests.Call(mf, "givePanelDrawMatrix", true)).TransformPoints(corner);
				// The click lands 4 px right of the corner and 3 px above it, since screen y grows
				// downward.
				MainProgramTests.Call(mf, "panelDraw_MouseClick", mf, new MouseEventArgs(MouseButtons.Left, 1, (int)corner[0].X + 4, (int)corner[0].Y - 3, 0));
				Assert.Equal(new PointF(800, 600), MainProgramTests.Get<PointF>(mf, "point1"));
				MainProgramTests.Call(mf, "cancelDrawing");
			}
			File.Delete(file);
		}
	}
}
