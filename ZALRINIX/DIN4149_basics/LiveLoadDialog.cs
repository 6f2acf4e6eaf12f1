/*
 * Presents a modal choice among twenty-one fixed load values, shown as mutually exclusive check
 * boxes in a scrolling panel of bordered labels, and reports the chosen value as a double. The
 * caller passes the current value to the constructor, which checks the box whose value matches it
 * exactly. After the dialog closes, the caller reads Value, which maps the checked box back to its
 * number. The constructor and the Value getter hold the same box-to-value table, so both must be
 * edited together.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Derives from DoubleInputForm and overrides its Value property, so code that works with that
    /// base type can show this dialog and read back a double.
    /// </summary>
    public class LiveLoadDialog : DoubleInputForm
    {
        /// <summary>
        /// Matching uses exact floating-point equality, so load must be one of the listed literals,
        /// usually a number previously returned by Value; a computed value such as 1.0000000001
        /// matches nothing. For example, load 3.00002 checks liveLoad7check, while 3.00001 checks
        /// liveLoad5check.
        /// </summary>
        public LiveLoadDialog(double load)
            : base()
        {
            // Controls must exist before Global.SetScale and the check assignments below touch
            // them.
            InitializeComponent();
            Global.SetScale(this);
            // Several options differ only in the fifth decimal: 5.00001 through 5.00008 map to
            // eight different boxes. These distinct literals let a value returned by Value restore
            // the exact box it came from.
            if (load == 1.0) this.liveLoad1check.Checked = true;
            else if (load == 1.5) this.liveLoad2check.Checked = true;
            else if (load == 2.00001) this.liveLoad3check.Checked = true;
            else if (load == 2.00002) this.liveLoad4check.Checked = true;
            else if (load == 3.00001) this.liveLoad5check.Checked = true;
            else if (load == 5.00001) this.liveLoad6check.Checked = true;
            else if (load == 3.00002) this.liveLoad7check.Checked = true;
            else if (load == 4.00001) this.liveLoad8check.Checked = true;
            else if (load == 5.00002) this.liveLoad9check.Checked = true;
            else if (load == 5.00003) this.liveLoad10check.Checked = true;
            else if (load == 5.00004) this.liveLoad11check.Checked = true;
            else if (load == 2.00003) this.liveLoad12check.Checked = true;
            else if (load == 5.00005) this.liveLoad13check.Checked = true;
            else if (load == 5.00006) this.liveLoad14check.Checked = true;
            else if (load == 5.00007) this.liveLoad15check.Checked = true;
            else if (load == 6) this.liveLoad16check.Checked = true;
            else if (load == 7.50001) this.liveLoad17check.Checked = true;
            else if (load == 3.00003) this.liveLoad18check.Checked = true;
            else if (load == 5.00008) this.liveLoad19check.Checked = true;
            else if (load == 7.50002) this.liveLoad20check.Checked = true;
            else if (load == 4.00002) this.liveLoad21check.Checked = true;
            else
            {
                // Any unlisted value, including 0.0, leaves every box unchecked, so the dialog
                // opens with no selection and Value returns 0.0 unless the user picks one.
                this.liveLoad1check.Checked = false;
                this.liveLoad2check.Checked = false;
                this.liveLoad3check.Checked = false;
                this.liveLoad4check.Checked = false;
                this.liveLoad5check.Checked = false;
                this.liveLoad6check.Checked = false;
                this.liveLoad7check.Checked = false;
                this.liveLoad8check.Checked = false;
                this.liveLoad9check.Checked = false;
                this.liveLoad10check.Checked = false;
                this.liveLoad11check.Checked = false;
                this.liveLoad12check.Checked = false;
                this.liveLoad13check.Checked = false;
                this.liveLoad14check.Checked = false;
                this.liveLoad15check.Checked = false;
                this.liveLoad16check.Checked = false;
                this.liveLoad17check.Checked = false;
                this.liveLoad18check.Checked = false;
                this.liveLoad19check.Checked = false;
                this.liveLoad20check.Checked = false;
                this.liveLoad21check.Checked = false;
            }
        }
        /// <summary>
        /// Reads the selection back as the number the constructor matches on. If the two tables
        /// drift apart, reopening the dialog with a returned value would check a different box or
        /// none.
        /// </summary>
        public override double Value
        {
            get
            {
                // Boxes are tested in order 1 to 21 and the first checked one wins. Because all
                // boxes share RadioGroupIndex 1, at most one is checked, so the order does not
                // change the result.
                if (this.liveLoad1check.Checked) return 1.0;
                if (this.liveLoad2check.Checked) return 1.5;
                if (this.liveLoad3check.Checked) return 2.00001;
                if (this.liveLoad4check.Checked) return 2.00002;
                if (this.liveLoad5check.Checked) return 3.00001;
                if (this.liveLoad6check.Checked) return 5.00001;
                if (this.liveLoad7check.Checked) return 3.00002;
                if (this.liveLoad8check.Checked) return 4.00001;
                if (this.liveLoad9check.Checked) return 5.00002;
                if (this.liveLoad10check.Checked) return 5.00003;
                if (this.liveLoad11check.Checked) return 5.00004;
                if (this.liveLoad12check.Checked) return 2.00003;
                if (this.liveLoad13check.Checked) return 5.00005;
                if (this.liveLoad14check.Checked) return 5.00006;
                if (this.liveLoad15check.Checked) return 5.00007;
                if (this.liveLoad16check.Checked) return 6;
                if (this.liveLoad17check.Checked) return 7.50001;
                if (this.liveLoad18check.Checked) return 3.00003;
                if (this.liveLoad19check.Checked) return 5.00008;
                if (this.liveLoad20check.Checked) return 7.50002;
                // Falls through to 0.0 when nothing is checked, the same value that opens the
                // dialog with an empty selection.
                if (this.liveLoad21check.Checked) return 4.00002;
                else return 0.0;
            }
            // Assignments are ignored; the selection can only be set by the constructor or by the
            // user clicking a box.
            set
            {
            }
        }

        /// <summary>
        /// Wired to panel1's Scroll event in InitializeComponent; Refresh invalidates and
        /// immediately repaints the panel and its child controls after each scroll step.
        /// </summary>
        private void panel1_Scroll(object sender, ScrollEventArgs e)
        {
            this.panel1.Refresh();
        }

        /// <summary>
        /// Standard designer dispose pattern: the components container is released only on an
        /// explicit Dispose call (disposing true), not from finalization. The base class always
        /// runs afterwards and disposes the form's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.LiveLoadDialog));
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label57 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.liveLoad19check = new DevExpress.XtraEditors.CheckEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.liveLoad17check = new DevExpress.XtraEditors.CheckEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.liveLoad18check = new DevExpress.XtraEditors.CheckEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.liveLoad20check = new DevExpress.XtraEditors.CheckEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.liveLoad21check = new DevExpress.XtraEditors.CheckEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.liveLoad8check = new DevExpress.XtraEditors.CheckEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.liveLoad4check = new DevExpress.XtraEditors.CheckEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.liveLoad5check = new DevExpress.XtraEditors.CheckEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.liveLoad6check = new DevExpress.XtraEditors.CheckEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.liveLoad7check = new DevExpress.XtraEditors.CheckEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.liveLoad9check = new DevExpress.XtraEditors.CheckEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.liveLoad10check = new DevExpress.XtraEditors.CheckEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.liveLoad11check = new DevExpress.XtraEditors.CheckEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.liveLoad12check = new DevExpress.XtraEditors.CheckEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.liveLoad13check = new DevExpress.XtraEditors.CheckEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.liveLoad14check = new DevExpress.XtraEditors.CheckEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.liveLoad15check = new DevExpress.XtraEditors.CheckEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.liveLoad16check = new DevExpress.XtraEditors.CheckEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.liveLoad3check = new DevExpress.XtraEditors.CheckEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.liveLoad2check = new DevExpress.XtraEditors.CheckEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.liveLoad1check = new DevExpress.XtraEditors.CheckEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad19check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad17check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad18check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad20check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad21check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad8check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad4check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad5check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad6check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad7check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad9check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad10check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad11check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad12check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad13check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad14check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad15check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad16check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad3check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad2check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1check.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ok
            // 
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ok, "ok");
            this.ok.Name = "ok";
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.Name = "cancel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label57);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.liveLoad19check);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.liveLoad17check);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.liveLoad18check);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.liveLoad20check);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.liveLoad21check);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.liveLoad8check);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.liveLoad4check);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.liveLoad5check);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.liveLoad6check);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.liveLoad7check);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.liveLoad9check);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.liveLoad10check);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.liveLoad11check);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.liveLoad12check);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.liveLoad13check);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.liveLoad14check);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.liveLoad15check);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.liveLoad16check);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.liveLoad3check);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.liveLoad2check);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.liveLoad1check);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.label76);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.label75);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.label74);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.label73);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.label72);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label71);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.label70);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.label69);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.label68);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.label67);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.label66);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.label65);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.label64);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.label63);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.label62);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.label40);
            this.panel1.Controls.Add(this.label60);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.label59);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.label58);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.label44);
            this.panel1.Controls.Add(this.label56);
            this.panel1.Controls.Add(this.label45);
            this.panel1.Controls.Add(this.label55);
            this.panel1.Controls.Add(this.label46);
            this.panel1.Controls.Add(this.label54);
            this.panel1.Controls.Add(this.label47);
            this.panel1.Controls.Add(this.label53);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.label52);
            this.panel1.Controls.Add(this.label49);
            this.panel1.Controls.Add(this.label51);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Name = "panel1";
            this.panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel1_Scroll);
            // 
            // label57
            // 
            this.label57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // liveLoad19check
            // 
            resources.ApplyResources(this.liveLoad19check, "liveLoad19check");
            this.liveLoad19check.Name = "liveLoad19check";
            this.liveLoad19check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad19check.Properties.AutoHeight")));
            this.liveLoad19check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad19check.Properties.Caption = resources.GetString("liveLoad19check.Properties.Caption");
            this.liveLoad19check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad19check.Properties.FullFocusRect = true;
            this.liveLoad19check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad19check.Properties.GlyphAlignment")));
            this.liveLoad19check.Properties.RadioGroupIndex = 1;
            this.liveLoad19check.TabStop = false;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // liveLoad17check
            // 
            resources.ApplyResources(this.liveLoad17check, "liveLoad17check");
            this.liveLoad17check.Name = "liveLoad17check";
            this.liveLoad17check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad17check.Properties.AutoHeight")));
            this.liveLoad17check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad17check.Properties.Caption = resources.GetString("liveLoad17check.Properties.Caption");
            this.liveLoad17check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad17check.Properties.FullFocusRect = true;
            this.liveLoad17check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad17check.Properties.GlyphAlignment")));
            this.liveLoad17check.Properties.RadioGroupIndex = 1;
            this.liveLoad17check.TabStop = false;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // liveLoad18check
            // 
            resources.ApplyResources(this.liveLoad18check, "liveLoad18check");
            this.liveLoad18check.Name = "liveLoad18check";
            this.liveLoad18check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad18check.Properties.AutoHeight")));
            this.liveLoad18check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad18check.Properties.Caption = resources.GetString("liveLoad18check.Properties.Caption");
            this.liveLoad18check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad18check.Properties.FullFocusRect = true;
            this.liveLoad18check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad18check.Properties.GlyphAlignment")));
            this.liveLoad18check.Properties.RadioGroupIndex = 1;
            this.liveLoad18check.TabStop = false;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // liveLoad20check
            // 
            resources.ApplyResources(this.liveLoad20check, "liveLoad20check");
            this.liveLoad20check.Name = "liveLoad20check";
            this.liveLoad20check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad20check.Properties.AutoHeight")));
            this.liveLoad20check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad20check.Properties.Caption = resources.GetString("liveLoad20check.Properties.Caption");
            this.liveLoad20check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad20check.Properties.FullFocusRect = true;
            this.liveLoad20check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad20check.Properties.GlyphAlignment")));
            this.liveLoad20check.Properties.RadioGroupIndex = 1;
            this.liveLoad20check.TabStop = false;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // liveLoad21check
            // 
            resources.ApplyResources(this.liveLoad21check, "liveLoad21check");
            this.liveLoad21check.Name = "liveLoad21check";
            this.liveLoad21check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad21check.Properties.AutoHeight")));
            this.liveLoad21check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad21check.Properties.Caption = resources.GetString("liveLoad21check.Properties.Caption");
            this.liveLoad21check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad21check.Properties.FullFocusRect = true;
            this.liveLoad21check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad21check.Properties.GlyphAlignment")));
            this.liveLoad21check.Properties.RadioGroupIndex = 1;
            this.liveLoad21check.TabStop = false;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // liveLoad8check
            // 
            resources.ApplyResources(this.liveLoad8check, "liveLoad8check");
            this.liveLoad8check.Name = "liveLoad8check";
            this.liveLoad8check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad8check.Properties.AutoHeight")));
            this.liveLoad8check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad8check.Properties.Caption = resources.GetString("liveLoad8check.Properties.Caption");
            this.liveLoad8check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad8check.Properties.FullFocusRect = true;
            this.liveLoad8check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad8check.Properties.GlyphAlignment")));
            this.liveLoad8check.Properties.RadioGroupIndex = 1;
            this.liveLoad8check.TabStop = false;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // liveLoad4check
            // 
            resources.ApplyResources(this.liveLoad4check, "liveLoad4check");
            this.liveLoad4check.Name = "liveLoad4check";
            this.liveLoad4check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad4check.Properties.AutoHeight")));
            this.liveLoad4check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad4check.Properties.Caption = resources.GetString("liveLoad4check.Properties.Caption");
            this.liveLoad4check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad4check.Properties.FullFocusRect = true;
            this.liveLoad4check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad4check.Properties.GlyphAlignment")));
            this.liveLoad4check.Properties.RadioGroupIndex = 1;
            this.liveLoad4check.TabStop = false;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // liveLoad5check
            // 
            resources.ApplyResources(this.liveLoad5check, "liveLoad5check");
            this.liveLoad5check.Name = "liveLoad5check";
            this.liveLoad5check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad5check.Properties.AutoHeight")));
            this.liveLoad5check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad5check.Properties.Caption = resources.GetString("liveLoad5check.Properties.Caption");
            this.liveLoad5check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad5check.Properties.FullFocusRect = true;
            this.liveLoad5check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad5check.Properties.GlyphAlignment")));
            this.liveLoad5check.Properties.RadioGroupIndex = 1;
            this.liveLoad5check.TabStop = false;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // liveLoad6check
            // 
            resources.ApplyResources(this.liveLoad6check, "liveLoad6check");
            this.liveLoad6check.Name = "liveLoad6check";
            this.liveLoad6check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad6check.Properties.AutoHeight")));
            this.liveLoad6check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad6check.Properties.Caption = resources.GetString("liveLoad6check.Properties.Caption");
            this.liveLoad6check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad6check.Properties.FullFocusRect = true;
            this.liveLoad6check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad6check.Properties.GlyphAlignment")));
            this.liveLoad6check.Properties.RadioGroupIndex = 1;
            this.liveLoad6check.TabStop = false;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // liveLoad7check
            // 
            resources.ApplyResources(this.liveLoad7check, "liveLoad7check");
            this.liveLoad7check.Name = "liveLoad7check";
            this.liveLoad7check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad7check.Properties.AutoHeight")));
            this.liveLoad7check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad7check.Properties.Caption = resources.GetString("liveLoad7check.Properties.Caption");
            this.liveLoad7check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad7check.Properties.FullFocusRect = true;
            this.liveLoad7check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad7check.Properties.GlyphAlignment")));
            this.liveLoad7check.Properties.RadioGroupIndex = 1;
            this.liveLoad7check.TabStop = false;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // liveLoad9check
            // 
            resources.ApplyResources(this.liveLoad9check, "liveLoad9check");
            this.liveLoad9check.Name = "liveLoad9check";
            this.liveLoad9check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad9check.Properties.AutoHeight")));
            this.liveLoad9check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad9check.Properties.Caption = resources.GetString("liveLoad9check.Properties.Caption");
            this.liveLoad9check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad9check.Properties.FullFocusRect = true;
            this.liveLoad9check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad9check.Properties.GlyphAlignment")));
            this.liveLoad9check.Properties.RadioGroupIndex = 1;
            this.liveLoad9check.TabStop = false;
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // liveLoad10check
            // 
            resources.ApplyResources(this.liveLoad10check, "liveLoad10check");
            this.liveLoad10check.Name = "liveLoad10check";
            this.liveLoad10check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad10check.Properties.AutoHeight")));
            this.liveLoad10check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad10check.Properties.Caption = resources.GetString("liveLoad10check.Properties.Caption");
            this.liveLoad10check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad10check.Properties.FullFocusRect = true;
            this.liveLoad10check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad10check.Properties.GlyphAlignment")));
            this.liveLoad10check.Properties.RadioGroupIndex = 1;
            this.liveLoad10check.TabStop = false;
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // liveLoad11check
            // 
            resources.ApplyResources(this.liveLoad11check, "liveLoad11check");
            this.liveLoad11check.Name = "liveLoad11check";
            this.liveLoad11check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad11check.Properties.AutoHeight")));
            this.liveLoad11check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad11check.Properties.Caption = resources.GetString("liveLoad11check.Properties.Caption");
            this.liveLoad11check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad11check.Properties.FullFocusRect = true;
            this.liveLoad11check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad11check.Properties.GlyphAlignment")));
            this.liveLoad11check.Properties.RadioGroupIndex = 1;
            this.liveLoad11check.TabStop = false;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // liveLoad12check
            // 
            resources.ApplyResources(this.liveLoad12check, "liveLoad12check");
            this.liveLoad12check.Name = "liveLoad12check";
            this.liveLoad12check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad12check.Properties.AutoHeight")));
            this.liveLoad12check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad12check.Properties.Caption = resources.GetString("liveLoad12check.Properties.Caption");
            this.liveLoad12check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad12check.Properties.FullFocusRect = true;
            this.liveLoad12check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad12check.Properties.GlyphAlignment")));
            this.liveLoad12check.Properties.RadioGroupIndex = 1;
            this.liveLoad12check.TabStop = false;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // liveLoad13check
            // 
            resources.ApplyResources(this.liveLoad13check, "liveLoad13check");
            this.liveLoad13check.Name = "liveLoad13check";
            this.liveLoad13check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad13check.Properties.AutoHeight")));
            this.liveLoad13check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad13check.Properties.Caption = resources.GetString("liveLoad13check.Properties.Caption");
            this.liveLoad13check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad13check.Properties.FullFocusRect = true;
            this.liveLoad13check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad13check.Properties.GlyphAlignment")));
            this.liveLoad13check.Properties.RadioGroupIndex = 1;
            this.liveLoad13check.TabStop = false;
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // liveLoad14check
            // 
            resources.ApplyResources(this.liveLoad14check, "liveLoad14check");
            this.liveLoad14check.Name = "liveLoad14check";
            this.liveLoad14check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad14check.Properties.AutoHeight")));
            this.liveLoad14check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad14check.Properties.Caption = resources.GetString("liveLoad14check.Properties.Caption");
            this.liveLoad14check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad14check.Properties.FullFocusRect = true;
            this.liveLoad14check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad14check.Properties.GlyphAlignment")));
            this.liveLoad14check.Properties.RadioGroupIndex = 1;
            this.liveLoad14check.TabStop = false;
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // liveLoad15check
            // 
            resources.ApplyResources(this.liveLoad15check, "liveLoad15check");
            this.liveLoad15check.Name = "liveLoad15check";
            this.liveLoad15check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad15check.Properties.AutoHeight")));
            this.liveLoad15check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad15check.Properties.Caption = resources.GetString("liveLoad15check.Properties.Caption");
            this.liveLoad15check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad15check.Properties.FullFocusRect = true;
            this.liveLoad15check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad15check.Properties.GlyphAlignment")));
            this.liveLoad15check.Properties.RadioGroupIndex = 1;
            this.liveLoad15check.TabStop = false;
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // liveLoad16check
            // 
            resources.ApplyResources(this.liveLoad16check, "liveLoad16check");
            this.liveLoad16check.Name = "liveLoad16check";
            this.liveLoad16check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad16check.Properties.AutoHeight")));
            this.liveLoad16check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad16check.Properties.Caption = resources.GetString("liveLoad16check.Properties.Caption");
            this.liveLoad16check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad16check.Properties.FullFocusRect = true;
            this.liveLoad16check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad16check.Properties.GlyphAlignment")));
            this.liveLoad16check.Properties.RadioGroupIndex = 1;
            this.liveLoad16check.TabStop = false;
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // liveLoad3check
            // 
            resources.ApplyResources(this.liveLoad3check, "liveLoad3check");
            this.liveLoad3check.Name = "liveLoad3check";
            this.liveLoad3check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad3check.Properties.AutoHeight")));
            this.liveLoad3check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad3check.Properties.Caption = resources.GetString("liveLoad3check.Properties.Caption");
            this.liveLoad3check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad3check.Properties.FullFocusRect = true;
            this.liveLoad3check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad3check.Properties.GlyphAlignment")));
            this.liveLoad3check.Properties.RadioGroupIndex = 1;
            this.liveLoad3check.TabStop = false;
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // liveLoad2check
            // 
            resources.ApplyResources(this.liveLoad2check, "liveLoad2check");
            this.liveLoad2check.Name = "liveLoad2check";
            this.liveLoad2check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad2check.Properties.AutoHeight")));
            this.liveLoad2check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad2check.Properties.Caption = resources.GetString("liveLoad2check.Properties.Caption");
            this.liveLoad2check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad2check.Properties.FullFocusRect = true;
            this.liveLoad2check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad2check.Properties.GlyphAlignment")));
            this.liveLoad2check.Properties.RadioGroupIndex = 1;
            this.liveLoad2check.TabStop = false;
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // liveLoad1check
            // 
            resources.ApplyResources(this.liveLoad1check, "liveLoad1check");
            this.liveLoad1check.Name = "liveLoad1check";
            this.liveLoad1check.Properties.AutoHeight = ((bool)(resources.GetObject("liveLoad1check.Properties.AutoHeight")));
            this.liveLoad1check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.liveLoad1check.Properties.Caption = resources.GetString("liveLoad1check.Properties.Caption");
            this.liveLoad1check.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.liveLoad1check.Properties.FullFocusRect = true;
            this.liveLoad1check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("liveLoad1check.Properties.GlyphAlignment")));
            this.liveLoad1check.Properties.RadioGroupIndex = 1;
            this.liveLoad1check.TabStop = false;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label76
            // 
            this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label75
            // 
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label74
            // 
            this.label74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label73
            // 
            this.label73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label72
            // 
            this.label72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label71
            // 
            this.label71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label70
            // 
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // label31
            // 
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label69
            // 
            this.label69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // label32
            // 
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label68
            // 
            this.label68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // label33
            // 
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label67
            // 
            this.label67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // label34
            // 
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label66
            // 
            this.label66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // label35
            // 
            this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label65
            // 
            this.label65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // label36
            // 
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label64
            // 
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // label37
            // 
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label63
            // 
            this.label63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // label38
            // 
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label62
            // 
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // label39
            // 
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label61
            // 
            this.label61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // label40
            // 
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label60
            // 
            this.label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // label41
            // 
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label59
            // 
            this.label59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label42
            // 
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label58
            // 
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label43
            // 
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label44
            // 
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // label56
            // 
            this.label56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label45
            // 
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label55
            // 
            this.label55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label46
            // 
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label54
            // 
            this.label54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label47
            // 
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label53
            // 
            this.label53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label48
            // 
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label52
            // 
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label49
            // 
            this.label49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label51
            // 
            this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label50
            // 
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LiveLoadDialog";
            this.ShowIcon = false;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad19check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad17check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad18check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad20check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad21check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad8check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad4check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad5check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad6check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad7check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad9check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad10check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad11check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad12check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad13check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad14check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad15check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad16check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad3check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad2check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1check.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Designer container for non-visual components; Dispose checks it for null before
        /// releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Both buttons carry a DialogResult, so clicking either closes a ShowDialog call with OK
        /// or Cancel without any handler in this class. The check boxes keep their state after
        /// closing, so Value stays readable until the form is disposed.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraEditors.SimpleButton cancel;
        /// <summary>
        /// Bordered container holding every label and check box; its size and scrolling come from
        /// resources, and its Scroll event drives panel1_Scroll.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Bordered labels whose text and positions come from resources form the static cells
        /// around the check boxes. No code in this class reads or changes them after
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The twenty-one CheckEdit fields, liveLoad1check to liveLoad21check, are declared
        /// interleaved with labels in layout order, not numeric order. Each has TabStop off and
        /// RadioGroupIndex 1, which makes them act as one radio group whose checked member selects
        /// the value.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit liveLoad19check;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.CheckEdit liveLoad17check;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.CheckEdit liveLoad18check;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.CheckEdit liveLoad20check;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.CheckEdit liveLoad21check;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.CheckEdit liveLoad8check;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.CheckEdit liveLoad4check;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.CheckEdit liveLoad5check;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.CheckEdit liveLoad6check;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.CheckEdit liveLoad7check;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.CheckEdit liveLoad9check;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.CheckEdit liveLoad10check;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.CheckEdit liveLoad11check;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraEditors.CheckEdit liveLoad12check;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.CheckEdit liveLoad13check;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.CheckEdit liveLoad14check;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.CheckEdit liveLoad15check;
        private System.Windows.Forms.Label label22;
        private DevExpress.XtraEditors.CheckEdit liveLoad16check;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.CheckEdit liveLoad3check;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.CheckEdit liveLoad2check;
        private System.Windows.Forms.Label label23;
        private DevExpress.XtraEditors.CheckEdit liveLoad1check;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
	}
}
