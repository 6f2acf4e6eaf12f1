/*
 * Builds a tabbed result view for one floor of a building. The first tab lists the evidence
 * results of the picked walls, and three more tabs hold the deformation, eigenform and
 * dimensioning viewers. The constructor fills the whole view at once. The evidence tab is added
 * before the try block, so it stays in place even when a later step stops early. Each viewer gets
 * the same building, wall colors, norm, gm and me through Init before it is put on its own page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Result view of the 3D EasyFEM module for the walls (or supports) picked in the plan: the
    /// evidences of each picked wall, and the deformation, eigenform and dimensioning viewers of
    /// the whole building.
    /// </summary>
    public class DIN_EN_1998_3D_ResultControl : XtraUserControl
    {
        private ListBoxControl listBoxControlEvidence;

        public DIN_EN_1998_3D_ResultControl(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, List<int> walls, List<int> sups,
            Options options, bool isWall, bool debug, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm)
        {
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            listBoxControlEvidence = new ListBoxControl { Dock = DockStyle.Fill };
            TabPage page = new TabPage(Properties.Text_DIN_EN_3D.rgs_Evidence_shortDescr);
            page.Controls.Add(listBoxControlEvidence);
            tabs.TabPages.Add(page);
            Controls.Add(tabs);
            try
            {
                // Evidences are listed only for picked walls. The wall numbers in walls are
                // zero-based indices into the given floor's wall list.
                if (isWall && walls != null)
                {
                    foreach (int w in walls)
                    {
                        // The heading shows the wall one-based, so index 0 appears as wall 1.
                        listBoxControlEvidence.Items.Add(string.Format(Properties.Text_Common.FormatString_Wall_with_number, w + 1));
                        DIN_EN_CompSpecifics_Wall cv = building.floors[floor].walls[w].CalcVals as DIN_EN_CompSpecifics_Wall;
                        // A wall without DIN EN calculation values or without an evidence list
                        // keeps only its heading line.
                        if (cv == null || cv.wallEvidences == null)
                            continue;
                        // A row reads, for example, "  NormalForceFootEq: OK  " followed by the
                        // result text. A "-" marks an evidence that was not accomplished.
                        foreach (EvidenceStatus es in cv.wallEvidences)
                            listBoxControlEvidence.Items.Add("  " + es.evidenceId + ": " + (es.accomplished ? "OK" : "-") + "  " + es.resultText);
                    }
                }
                // Without both gm and me, no viewer tab is added and only the evidence tab is
                // shown.
                if (building.me == null || building.gm == null)
                    return;

                VerformViewer_v2 vv = new VerformViewer_v2 { Dock = DockStyle.Fill };
                vv.Init(building, options.wallColors, norm, building.gm, building.me);
                page = new TabPage(Properties.Text_DIN_EN_3D.rgs_VerformImage_shortDescr);
                page.Controls.Add(vv);
                tabs.TabPages.Add(page);

                EigenformViewer_v2 ev = new EigenformViewer_v2 { Dock = DockStyle.Fill };
                ev.Init(building, options.wallColors, norm, building.gm, building.me);
                page = new TabPage(Properties.Text_DIN_EN_3D.rgs_Eigenform_shortDescr);
                page.Controls.Add(ev);
                tabs.TabPages.Add(page);

                BemessungsViewer bv = new BemessungsViewer { Dock = DockStyle.Fill };
                bv.Init(building, options.wallColors, norm, building.gm, building.me);
                page = new TabPage(Properties.Text_DIN_EN_3D.rgs_DimensioningSlab_shortDescr);
                page.Controls.Add(bv);
                tabs.TabPages.Add(page);
            }
            catch (Exception)
            {
            }
        }
    }
}
