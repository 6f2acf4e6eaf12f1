/*
 * Supplies one row of the effective-length table per wall by pairing the wall with its
 * DINCompSpecifics_Wall results. It exposes the name, material color, h_k, both bracing counts,
 * buckling length and beta as properties. After the base row handling, CustomRowHandler appends an
 * asterisk to the fifth cell when the wall's bLengthFailed is set. Any exception there, such as a
 * row with fewer than five cells, is swallowed and leaves the row unchanged.
 */
using reportGeneration;

using DevExpress.XtraReports.UI;

using System.Xml.Serialization;
using System.Drawing;
using ZALRINIX;

namespace ZALRINIX
{
    public class EffLengthData : TableData
    {
        private DINCompSpecifics_Wall wVals;
        private Wall w;
        private int[] wallColors;

        public EffLengthData(Wall w, int[] wallColors, DINCompSpecifics_Wall wVals)
        {
            this.wVals = wVals;
            this.wallColors = wallColors;
            this.w = w;
        }

        public string Name
        {
            get { return w.NameText; }
        }

        public Color Color
        {
            get { return Basics.GetMaterialColor(wallColors,w.MaterialType); }
        }

        public double Hk
        {
            get { return wVals.h_k; }
        }

        public int Gehalten
        {
            get { return wVals.origBracingCount; }
        }

        public int RechGehalten
        {
            get { return wVals.bracingCount; }
        }

        public double Bk
        {
            get { return wVals.bLength; }
        }

        public double Beta
        {
            get { return wVals.beta; }
        }

        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            base.CustomRowHandler(data, row, rowIndex, maxRows);
            try
            {
                if (wVals.bLengthFailed)
                {
                    XRTableCell cell = row.Cells[4];
                    cell.Text = cell.Text + "*";
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
