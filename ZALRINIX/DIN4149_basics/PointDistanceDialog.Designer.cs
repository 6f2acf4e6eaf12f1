namespace ZALRINIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using DevExpress.XtraEditors;

    public class PointDistanceDialog : DevExpress.XtraEditors.XtraForm
    {
        private readonly string IniFile = Basics.UserPath + "\\minea.ini.xml";
        private Options options = new Options();
        private Building building;
        private float zoom = 1f;
        private float scale = .5f;
        private PointF offset = new PointF(0f, 0f);
        private PointF stiffnessMidpoint;
        private PointF massCentroid;
        /// <field>Required designer variable.</field>
        private System.ComponentModel.Container components = null;
        private DevExpress.XtraEditors.PanelControl floorPlan;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl stiffnessMidpointX;
        private DevExpress.XtraEditors.LabelControl stiffnessMidpointY;
        private DevExpress.XtraEditors.LabelControl massPointX;
        private DevExpress.XtraEditors.LabelControl massPointY;
        private DevExpress.XtraEditors.LabelControl deltaX;
        private DevExpress.XtraEditors.LabelControl deltaY;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton yes;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton no;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl calcIndicator;
        private DevExpress.XtraEditors.LabelControl labelControl8;

        public PointDistanceDialog(Building b)
        {
        	this.InitializeComponent ();
            Global.SetScale(this);
            
            building = b;
            FileStream FS = null;
            try
            {
                if (File.Exists(IniFile))
                {
                    FS = new FileStream(IniFile, FileMode.Open, FileAccess.Read);
                    XmlSerializer XS = new XmlSerializer(typeof(Options));
                    options = (Options)XS.Deserialize(FS);
                    FS.Close();
                }
            }
            catch (Exception)
            {
                if (FS != null)
                {
                    FS.Close();
                }
                options = new Options();
            }
        }

        public PointF StiffnessMidpoint
        {
            get {
                return stiffnessMidpoint;
            }
        }
        public PointF MassCentroid
        {
            get {
                return massCentroid;
            }
        }

        private void PointDistanceDialog_Shown(object sender, EventArgs e)
        {
            this.calcIndicator.Visible = true;
			if ((building.floors[0].maxX > 0) || (building.floors[0].maxY > 0))
			{
				SizeF viewPort = SizeF.Subtract(floorPlan.Size, new SizeF(31f, 31f));
                float zoomHoriz = viewPort.Width / (float)building.floors[0].maxX;
                float zoomVert = viewPort.Height / (float)building.floors[0].maxY;
                float zoom_temp = Math.Min(zoomHoriz, zoomVert) / scale;
                if ((zoom_temp/1.5f < 2000)
                    && (zoom_temp*1.5 > 0.02f))
                {
                    zoom = zoom_temp;
                    if (zoomHoriz > zoomVert)
                    {
                        offset = new PointF(viewPort.Width/2f - zoom*scale*(float)building.floors[0].maxX/2f, 0);
                    }
                    else
                    {
                        offset = new PointF(0, viewPort.Height/2f - zoom*scale*(float)building.floors[0].maxY/2f);
                    }
                }
            }
            Application.DoEvents ();
			
            PointF floorCentroid = building.floors[0].Centroid();

            // temp vars for stiffness midpoint:
            PointF stiffnessMidpointInM = new PointF();
            double centroidMomentX = 0;
            double centroidMomentY = 0;
            // additional temps:
            double totalHeight = 0;
            
            // calc totalHeight:
            foreach(Floor floor in this.building.floors) {
            	totalHeight += floor.Height/100.0;
            }
            
            building.floors[0].CalcVals = new PDVals_Floor();
            PDVals_Floor myDiaVals = (PDVals_Floor)building.floors[0].CalcVals;
            
            foreach(Wall wall in building.floors[0].walls) {
            	if(wall.IsSupporting) {
            		PDVals_Wall myCalcVals = new PDVals_Wall();
            		wall.CalcVals = myCalcVals;
					double E_wd = Convert.ToDouble(((MType)wall.Material)[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul])*1000;

				
					//calc A_w:
					double A_w = (wall.Length/100)*(wall.Width/1000);
					
					double M_tT = wall.NormalAngle-Math.PI/2;
					myCalcVals.CentroidX = ((wall.X1s)+(((wall.X2s)-(wall.X1s))/2))/100;
					myCalcVals.CentroidY = ((wall.Y1s)+(((wall.Y2s)-(wall.Y1s))/2))/100;
					
					//calc I_w:
					myCalcVals.MomentOfInertia = Math.Pow(wall.Length/100,3)*(wall.Width/1000)/12;
					myCalcVals.ReducedMomentOfInertia = (myCalcVals.MomentOfInertia)/(1+3.64*E_wd*(myCalcVals.MomentOfInertia)/(Math.Pow(totalHeight,2)*0.4*E_wd*A_w));
					myCalcVals.I_x = myCalcVals.ReducedMomentOfInertia*Math.Pow(Math.Sin(M_tT),2);
					myCalcVals.I_y = myCalcVals.ReducedMomentOfInertia*Math.Pow(Math.Cos(M_tT),2);
					
					// calc wall bending stiffness:
					myCalcVals.BendingStiffnessX = myCalcVals.I_x*E_wd;
					myCalcVals.BendingStiffnessY = myCalcVals.I_y*E_wd;

					myCalcVals.BendingStiffness_ = myCalcVals.ReducedMomentOfInertia*E_wd;
					
					myDiaVals.StiffnessX += myCalcVals.BendingStiffnessY;
					myDiaVals.StiffnessY += myCalcVals.BendingStiffnessX;
					centroidMomentX += myCalcVals.BendingStiffnessX*myCalcVals.CentroidX;
					centroidMomentY += myCalcVals.BendingStiffnessY*myCalcVals.CentroidY;
				}
            }
            
			// calculate stiffness midpoint:
			stiffnessMidpointInM.X = (float)(centroidMomentX/myDiaVals.StiffnessY);
			stiffnessMidpointInM.Y = (float)(centroidMomentY/myDiaVals.StiffnessX);
			
			stiffnessMidpoint = new PointF(stiffnessMidpointInM.X*100f, stiffnessMidpointInM.Y*100f);
			massCentroid = floorCentroid;
			// Present results to the user:
			this.stiffnessMidpointX.Text = string.Format("{0:f1}", stiffnessMidpoint.X);
			this.stiffnessMidpointY.Text = string.Format("{0:f1}", stiffnessMidpoint.Y);
			this.massPointX.Text = string.Format("{0:f1}", massCentroid.X);
			this.massPointY.Text = string.Format("{0:f1}", massCentroid.Y);
			this.deltaX.Text = string.Format("{0:f1}", Math.Abs(massCentroid.X-stiffnessMidpoint.X));
			this.deltaY.Text = string.Format("{0:f1}", Math.Abs(massCentroid.Y-stiffnessMidpoint.Y));
			
			this.calcIndicator.Visible = false;
            floorPlan.Invalidate();
		}
		
        private void floorPlan_Paint(object sender, PaintEventArgs e)
        {
            try
            {
            if (building.floors.Count > 0)
            {
                double maxX = building.floors[0].maxX;
                double maxY = building.floors[0].maxY;
                floorPlan.AutoScrollMinSize = new Size((int)(maxX * zoom * scale + 25 + offset.X), (int)(maxY * zoom * scale + 25 + offset.Y));
                Matrix moveback = new Matrix(1, 0, 0, -1, 0, 0);
                moveback.Translate(0, -1 * (float)Math.Max((double)floorPlan.Size.Height, (double)(building.floors[0].maxY * zoom * scale + 35)));
                moveback.Translate(25, 25);
                moveback.Translate(floorPlan.AutoScrollPosition.X, -1 * floorPlan.AutoScrollPosition.Y);
                moveback.Translate(offset.X, offset.Y);
                e.Graphics.Transform = moveback;
                GraphicsState myState = e.Graphics.Save();
                moveback.Scale(zoom * scale, zoom * scale);
                e.Graphics.Transform = moveback;
                Basics.drawFloor(e.Graphics, options.wallColors, building);
                e.Graphics.Restore(myState);
                Basics.drawCoords(e.Graphics);
				Pen bluePen=new Pen(Color.Blue);
				Pen redPen=new Pen(Color.Red);
				Font myFont=new Font("Arial",11);
                myState = e.Graphics.Save();
                Matrix moveto = e.Graphics.Transform.Clone();
                moveto.Scale(zoom * scale, zoom * scale);
                moveto.Translate(stiffnessMidpoint.X, stiffnessMidpoint.Y);
                moveto.Scale(1/(zoom * scale), 1/(zoom * scale));
                e.Graphics.Transform =moveto;
				e.Graphics.DrawLine(bluePen, -4, -4, 4, 4);
				e.Graphics.DrawLine(bluePen, -4, 4, 4, -4);
				Matrix moveby=new Matrix(1,0,0,-1,myFont.Height/-2f,4+myFont.Height);
				Matrix tMatrix = e.Graphics.Transform.Clone();
				tMatrix.Multiply(moveby);
				e.Graphics.Transform=tMatrix;
				e.Graphics.DrawString("S", myFont, Brushes.Blue, 0, 0, StringFormat.GenericTypographic);
				e.Graphics.Restore(myState);

                moveto = e.Graphics.Transform.Clone();
                moveto.Scale(zoom*scale, zoom*scale);
                moveto.Translate(massCentroid.X, massCentroid.Y);
                moveto.Scale(1/(zoom*scale), 1/(zoom*scale));
                e.Graphics.Transform = moveto;
				e.Graphics.DrawLine(redPen, -4, -4, 4, 4);
				e.Graphics.DrawLine(redPen, -4, 4, 4, -4);
				tMatrix=e.Graphics.Transform.Clone();
				moveby=new Matrix(1,0,0,-1,myFont.Height/-2f,11-myFont.Height);
				tMatrix.Multiply(moveby);
				e.Graphics.Transform=tMatrix;
				e.Graphics.DrawString("M", myFont, Brushes.Red, 0, 0, StringFormat.GenericTypographic);
				myFont.Dispose();
				bluePen.Dispose();
				redPen.Dispose();
            }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointDistanceDialog));
            this.floorPlan = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.stiffnessMidpointX = new DevExpress.XtraEditors.LabelControl();
            this.stiffnessMidpointY = new DevExpress.XtraEditors.LabelControl();
            this.massPointX = new DevExpress.XtraEditors.LabelControl();
            this.massPointY = new DevExpress.XtraEditors.LabelControl();
            this.deltaX = new DevExpress.XtraEditors.LabelControl();
            this.deltaY = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.yes = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.no = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.calcIndicator = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.floorPlan)).BeginInit();
            this.SuspendLayout();
            // 
            // floorPlan
            // 
            this.floorPlan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.floorPlan, "floorPlan");
            this.floorPlan.Name = "floorPlan";
            this.floorPlan.Paint += new System.Windows.Forms.PaintEventHandler(this.floorPlan_Paint);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // stiffnessMidpointX
            // 
            this.stiffnessMidpointX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.stiffnessMidpointX, "stiffnessMidpointX");
            this.stiffnessMidpointX.Name = "stiffnessMidpointX";
            // 
            // stiffnessMidpointY
            // 
            this.stiffnessMidpointY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.stiffnessMidpointY, "stiffnessMidpointY");
            this.stiffnessMidpointY.Name = "stiffnessMidpointY";
            // 
            // massPointX
            // 
            this.massPointX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.massPointX, "massPointX");
            this.massPointX.Name = "massPointX";
            // 
            // massPointY
            // 
            this.massPointY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.massPointY, "massPointY");
            this.massPointY.Name = "massPointY";
            // 
            // deltaX
            // 
            this.deltaX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.deltaX, "deltaX");
            this.deltaX.Name = "deltaX";
            // 
            // deltaY
            // 
            this.deltaY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.deltaY, "deltaY");
            this.deltaY.Name = "deltaY";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // yes
            // 
            this.yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            resources.ApplyResources(this.yes, "yes");
            this.yes.Name = "yes";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // no
            // 
            this.no.DialogResult = System.Windows.Forms.DialogResult.No;
            resources.ApplyResources(this.no, "no");
            this.no.Name = "no";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl7.Name = "labelControl7";
            // 
            // calcIndicator
            // 
            this.calcIndicator.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("calcIndicator.Appearance.Font")));
            resources.ApplyResources(this.calcIndicator, "calcIndicator");
            this.calcIndicator.Name = "calcIndicator";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // PointDistanceDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.calcIndicator);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.no);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.yes);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.deltaY);
            this.Controls.Add(this.deltaX);
            this.Controls.Add(this.massPointY);
            this.Controls.Add(this.massPointX);
            this.Controls.Add(this.stiffnessMidpointY);
            this.Controls.Add(this.stiffnessMidpointX);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.floorPlan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PointDistanceDialog";
            this.Shown += new System.EventHandler(this.PointDistanceDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.floorPlan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private class PDVals_Floor
        {
            protected double _stiffnessX;
            protected double _stiffnessY;
			
            public PDVals_Floor() {
            	this._stiffnessX = this._stiffnessY = 0;
            }
            public PDVals_Floor(PDVals_Floor orig) {
            	this._stiffnessX = orig._stiffnessX;
            	this._stiffnessY = orig._stiffnessY;
            }
            public double StiffnessX {
            	get {return this._stiffnessX;}
            	set {this._stiffnessX = value;}
            }
            public double StiffnessY {
            	get {return this._stiffnessY;}
            	set {this._stiffnessY = value;}
            }
        }          
        private class PDVals_Wall
        {
            protected double _centroidX;
            protected double _centroidY;
            protected double _momentOfInertia;
            protected double _reducedMomentOfInertia;
            protected double _rMoI_x; // reduced MoI in x-direction
            protected double _rMoI_y; // reduced MoI in y-direction
            protected double _bendingStiffnessX;
            protected double _bendingStiffnessY;
            protected double _bendingStiffness_;

            public PDVals_Wall() {
				this._centroidX = this._centroidY = this._momentOfInertia = 0;
				this._reducedMomentOfInertia = this._rMoI_x = this._rMoI_y = 0;
				this._bendingStiffnessX = this._bendingStiffnessY = 0;
				this._bendingStiffness_ = 0;
            }
            public PDVals_Wall(PDVals_Wall orig) {
            	this._centroidX = orig._centroidX;
            	this._centroidY = orig._centroidY;
            	this._momentOfInertia = orig._momentOfInertia;
            	this._reducedMomentOfInertia = orig._reducedMomentOfInertia;
            	this._rMoI_x = orig._rMoI_x;
            	this._rMoI_y = orig._rMoI_y;
            	this._bendingStiffnessX = orig._bendingStiffnessX;
            	this._bendingStiffnessY = orig._bendingStiffnessY;
            	this._bendingStiffness_ = orig._bendingStiffness_;
            }
            public double CentroidX {
            	get {return this._centroidX;}
            	set {this._centroidX = value;}
            }
            public double CentroidY {
            	get {return this._centroidY;}
            	set {this._centroidY = value;}
            }
            public double MomentOfInertia {
            	get {return this._momentOfInertia;}
            	set {this._momentOfInertia = value;}
            }
            public double ReducedMomentOfInertia {
            	get {return this._reducedMomentOfInertia;}
            	set {this._reducedMomentOfInertia = value;}
            }
            public double I_x {
            	get {return this._rMoI_x;}
            	set {this._rMoI_x = value;}
            }
            public double I_y {
            	get {return this._rMoI_y;}
            	set {this._rMoI_y = value;}
            }
            public double BendingStiffnessX {
            	get {return this._bendingStiffnessX;}
            	set {this._bendingStiffnessX = value;}
            }
            public double BendingStiffnessY {
            	get {return this._bendingStiffnessY;}
            	set {this._bendingStiffnessY = value;}
            }
            public double BendingStiffness_ {
            	get {return this._bendingStiffness_;}
            	set {this._bendingStiffness_ = value;}
            }
        }
    }
}
