/*
 * Presents a modal picker of 22 mutually exclusive radio options and converts between the chosen
 * option and a double code. The constructor builds the controls and checks the option whose code
 * exactly equals the load it is given. The overridden Value getter reads the options back in a
 * fixed order and returns the first checked option's code, or 0.0 when none is checked. Both
 * mappings use the same 22 code/option pairs, so each of those codes survives a round trip
 * unchanged. The OK and Cancel buttons carry dialog results, so a caller showing the form modally
 * can tell which button closed it before reading Value.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Derives from DoubleInputForm and overrides its Value, so code holding the base type can read
    /// the selected code without knowing about the option controls.
    /// </summary>
    public class LiveLoadDialog : DoubleInputForm
    {
        /// <summary>
        /// Component container, released in Dispose when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Its DialogResult of OK closes a modally shown form with that result; cancel does the
        /// same with Cancel.
        /// </summary>
        private SimpleButton ok;

        private SimpleButton cancel;

        private Panel panel1;

        /// <summary>
        /// Each label gets its text, position and single-line border from resources; no code in
        /// this class reads or changes a label after setup.
        /// </summary>
        private Label label57;

        private Label label3;

        private Label label1;

        private Label label2;

        /// <summary>
        /// Each liveLoadNcheck is a DevExpress CheckEdit drawn as a radio button in RadioGroupIndex
        /// 1, so checking one unchecks the others; N fixes which code the option maps to in Value
        /// and in the constructor.
        /// </summary>
        private CheckEdit liveLoad20check;

        private Label label4;

        private CheckEdit liveLoad18check;

        private Label label11;

        private CheckEdit liveLoad19check;

        private Label label5;

        private CheckEdit liveLoad21check;

        private Label label6;

        private CheckEdit liveLoad22check;

        private Label label7;

        private CheckEdit liveLoad8check;

        private Label label8;

        private CheckEdit liveLoad4check;

        private CheckEdit liveLoad5check;

        private Label label10;

        private CheckEdit liveLoad6check;

        private Label label12;

        private CheckEdit liveLoad7check;

        private Label label13;

        private CheckEdit liveLoad9check;

        private Label label14;

        private CheckEdit liveLoad10check;

        private Label label15;

        private CheckEdit liveLoad11check;

        private Label label16;

        private CheckEdit liveLoad13check;

        private Label label17;

        private CheckEdit liveLoad14check;

        private Label label20;

        private CheckEdit liveLoad15check;

        private Label label21;

        private CheckEdit liveLoad16check;

        private Label label22;

        private CheckEdit liveLoad17check;

        private Label label18;

        private CheckEdit liveLoad3check;

        private Label label19;

        private CheckEdit liveLoad2check;

        private Label label23;

        private CheckEdit liveLoad1check;

        private Label label24;

        private Label label76;

        private Label label25;

        private Label label75;

        private Label label26;

        private Label label74;

        private Label label27;

        private Label label73;

        private Label label28;

        private Label label72;

        private Label label29;

        private Label label71;

        private Label label30;

        private Label label70;

        private Label label31;

        private Label label69;

        private Label label32;

        private Label label68;

        private Label label33;

        private Label label67;

        private Label label34;

        private Label label66;

        private Label label35;

        private Label label65;

        private Label label36;

        private Label label64;

        private Label label37;

        private Label label63;

        private Label label38;

        private Label label62;

        private Label label39;

        private Label label61;

        private Label label40;

        private Label label60;

        private Label label41;

        private Label label59;

        private Label label42;

        private Label label58;

        private Label label43;

        private Label label44;

        private Label label56;

        private Label label45;

        private Label label55;

        private Label label46;

        private Label label54;

        private Label label47;

        private Label label53;

        private Label label48;

        private Label label52;

        private Label label49;

        private Label label51;

        private Label label50;

        private CheckEdit liveLoad12check;

        private Label label78;

        private Label label79;

        private Label label77;

        /// <summary>
        /// Maps the checked option to its code by testing options 1 through 22 in order and
        /// returning on the first hit. Codes such as 2.00001, 2.00002 and 2.00003 differ only in
        /// the fifth decimal, which keeps every option's code distinct; rounding them to four
        /// decimals would merge options.
        /// </summary>
        public override double Value
        {
            get
            {
                // The order of these tests decides the result only if more than one option were
                // checked, which the shared radio group normally prevents.
                if (this.liveLoad1check.Checked)
                {
                    return 1.0;
                }
                if (this.liveLoad2check.Checked)
                {
                    return 1.5;
                }
                if (this.liveLoad3check.Checked)
                {
                    return 2.00001;
                }
                if (this.liveLoad4check.Checked)
                {
                    return 2.00002;
                }
                if (this.liveLoad5check.Checked)
                {
                    return 3.00001;
                }
                if (this.liveLoad6check.Checked)
                {
                    return 5.00001;
                }
                if (this.liveLoad7check.Checked)
                {
                    return 3.00002;
                }
                if (this.liveLoad8check.Checked)
                {
                    return 4.00001;
                }
                if (this.liveLoad9check.Checked)
                {
                    return 5.00002;
                }
                if (this.liveLoad10check.Checked)
                {
                    return 5.00003;
                }
                if (this.liveLoad11check.Checked)
                {
                    return 5.00004;
                }
                if (this.liveLoad12check.Checked)
                {
                    return 7.50003;
                }
                if (this.liveLoad13check.Checked)
                {
                    return 2.00003;
                }
                if (this.liveLoad14check.Checked)
                {
                    return 5.00005;
                }
                if (this.liveLoad15check.Checked)
                {
                    return 5.00006;
                }
                if (this.liveLoad16check.Checked)
                {
                    return 5.00007;
                }
                if (this.liveLoad17check.Checked)
                {
                    return 6.0;
                }
                if (this.liveLoad18check.Checked)
                {
                    return 7.50001;
                }
                if (this.liveLoad19check.Checked)
                {
                    return 3.00003;
                }
                if (this.liveLoad20check.Checked)
                {
                    return 5.00008;
                }
                if (this.liveLoad21check.Checked)
                {
                    return 7.50002;
                }
                if (this.liveLoad22check.Checked)
                {
                    return 4.00002;
                }
                // Reached when no option is checked, for example after the constructor got a load
                // that matches no code, so 0.0 means no selection.
                return 0.0;
            }
            // Assignments are ignored; the selection can be set only through the constructor or by
            // the user.
            set
            {
            }
        }

        /// <summary>
        /// Preselects the option whose code equals load by exact double comparison. For example,
        /// load 5.00003 checks liveLoad10check, and Value then returns 5.00003.
        /// </summary>
        public LiveLoadDialog(double load)
        {
            // Must run first, because every control field is null until InitializeComponent
            // creates it and the checks below would throw.
            this.InitializeComponent();
            // Called on the fully built form, before any option is checked.
            Global.SetScale(this);
            if (1.0 == load)
            {
                this.liveLoad1check.Checked = true;
                return;
            }
            if (1.5 == load)
            {
                this.liveLoad2check.Checked = true;
                return;
            }
            if (2.00001 == load)
            {
                this.liveLoad3check.Checked = true;
                return;
            }
            if (2.00002 == load)
            {
                this.liveLoad4check.Checked = true;
                return;
            }
            if (3.00001 == load)
            {
                this.liveLoad5check.Checked = true;
                return;
            }
            if (5.00001 == load)
            {
                this.liveLoad6check.Checked = true;
                return;
            }
            if (3.00002 == load)
            {
                this.liveLoad7check.Checked = true;
                return;
            }
            if (4.00001 == load)
            {
                this.liveLoad8check.Checked = true;
                return;
            }
            if (5.00002 == load)
            {
                this.liveLoad9check.Checked = true;
                return;
            }
            if (5.00003 == load)
            {
                this.liveLoad10check.Checked = true;
                return;
            }
            if (5.00004 == load)
            {
                this.liveLoad11check.Checked = true;
                return;
            }
            if (7.50003 == load)
            {
                this.liveLoad12check.Checked = true;
                return;
            }
            if (2.00003 == load)
            {
                this.liveLoad13check.Checked = true;
                return;
            }
            if (5.00005 == load)
            {
                this.liveLoad14check.Checked = true;
                return;
            }
            if (5.00006 == load)
            {
                this.liveLoad15check.Checked = true;
                return;
            }
            if (5.00007 == load)
            {
                this.liveLoad16check.Checked = true;
                return;
            }
            if (6.0 == load)
            {
                this.liveLoad17check.Checked = true;
                return;
            }
            if (7.50001 == load)
            {
                this.liveLoad18check.Checked = true;
                return;
            }
            if (3.00003 == load)
            {
                this.liveLoad19check.Checked = true;
                return;
            }
            if (5.00008 == load)
            {
                this.liveLoad20check.Checked = true;
                return;
            }
            if (7.50002 == load)
            {
                this.liveLoad21check.Checked = true;
                return;
            }
            if (4.00002 == load)
            {
                this.liveLoad22check.Checked = true;
                return;
            }
            // No code matched, for example load 2.0 or 5.0, which equal none of the codes. Every
            // option is set unchecked, so Value reports 0.0 until the user picks one.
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
            this.liveLoad22check.Checked = false;
        }

        /// <summary>
        /// Wired to panel1.Scroll in InitializeComponent; repaints the panel together with its
        /// child labels and options right after each scroll step.
        /// </summary>
        private void panel1_Scroll(object sender, ScrollEventArgs e)
        {
            this.panel1.Refresh();
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LiveLoadDialog));
            this.ok = new SimpleButton();
            this.cancel = new SimpleButton();
            this.panel1 = new Panel();
            this.liveLoad12check = new CheckEdit();
            this.label78 = new Label();
            this.label79 = new Label();
            this.label77 = new Label();
            this.label57 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.liveLoad20check = new CheckEdit();
            this.label4 = new Label();
            this.liveLoad18check = new CheckEdit();
            this.label11 = new Label();
            this.liveLoad19check = new CheckEdit();
            this.label5 = new Label();
            this.liveLoad21check = new CheckEdit();
            this.label6 = new Label();
            this.liveLoad22check = new CheckEdit();
            this.label7 = new Label();
            this.liveLoad8check = new CheckEdit();
            this.label8 = new Label();
            this.liveLoad4check = new CheckEdit();
            this.liveLoad5check = new CheckEdit();
            this.label10 = new Label();
            this.liveLoad6check = new CheckEdit();
            this.label12 = new Label();
            this.liveLoad7check = new CheckEdit();
            this.label13 = new Label();
            this.liveLoad9check = new CheckEdit();
            this.label14 = new Label();
            this.liveLoad10check = new CheckEdit();
            this.label15 = new Label();
            this.liveLoad11check = new CheckEdit();
            this.label16 = new Label();
            this.liveLoad13check = new CheckEdit();
            this.label17 = new Label();
            this.liveLoad14check = new CheckEdit();
            this.label20 = new Label();
            this.liveLoad15check = new CheckEdit();
            this.label21 = new Label();
            this.liveLoad16check = new CheckEdit();
            this.label22 = new Label();
            this.liveLoad17check = new CheckEdit();
            this.label18 = new Label();
            this.liveLoad3check = new CheckEdit();
            this.label19 = new Label();
            this.liveLoad2check = new CheckEdit();
            this.label23 = new Label();
            this.liveLoad1check = new CheckEdit();
            this.label24 = new Label();
            this.label76 = new Label();
            this.label25 = new Label();
            this.label75 = new Label();
            this.label26 = new Label();
            this.label74 = new Label();
            this.label27 = new Label();
            this.label73 = new Label();
            this.label28 = new Label();
            this.label72 = new Label();
            this.label29 = new Label();
            this.label71 = new Label();
            this.label30 = new Label();
            this.label70 = new Label();
            this.label31 = new Label();
            this.label69 = new Label();
            this.label32 = new Label();
            this.label68 = new Label();
            this.label33 = new Label();
            this.label67 = new Label();
            this.label34 = new Label();
            this.label66 = new Label();
            this.label35 = new Label();
            this.label65 = new Label();
            this.label36 = new Label();
            this.label64 = new Label();
            this.label37 = new Label();
            this.label63 = new Label();
            this.label38 = new Label();
            this.label62 = new Label();
            this.label39 = new Label();
            this.label61 = new Label();
            this.label40 = new Label();
            this.label60 = new Label();
            this.label41 = new Label();
            this.label59 = new Label();
            this.label42 = new Label();
            this.label58 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.label56 = new Label();
            this.label45 = new Label();
            this.label55 = new Label();
            this.label46 = new Label();
            this.label54 = new Label();
            this.label47 = new Label();
            this.label53 = new Label();
            this.label48 = new Label();
            this.label52 = new Label();
            this.label49 = new Label();
            this.label51 = new Label();
            this.label50 = new Label();
            this.panel1.SuspendLayout();
            this.liveLoad12check.Properties.BeginInit();
            this.liveLoad20check.Properties.BeginInit();
            this.liveLoad18check.Properties.BeginInit();
            this.liveLoad19check.Properties.BeginInit();
            this.liveLoad21check.Properties.BeginInit();
            this.liveLoad22check.Properties.BeginInit();
            this.liveLoad8check.Properties.BeginInit();
            this.liveLoad4check.Properties.BeginInit();
            this.liveLoad5check.Properties.BeginInit();
            this.liveLoad6check.Properties.BeginInit();
            this.liveLoad7check.Properties.BeginInit();
            this.liveLoad9check.Properties.BeginInit();
            this.liveLoad10check.Properties.BeginInit();
            this.liveLoad11check.Properties.BeginInit();
            this.liveLoad13check.Properties.BeginInit();
            this.liveLoad14check.Properties.BeginInit();
            this.liveLoad15check.Properties.BeginInit();
            this.liveLoad16check.Properties.BeginInit();
            this.liveLoad17check.Properties.BeginInit();
            this.liveLoad3check.Properties.BeginInit();
            this.liveLoad2check.Properties.BeginInit();
            this.liveLoad1check.Properties.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.ok, "ok");
            this.ok.DialogResult = DialogResult.OK;
            this.ok.Name = "ok";
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.DialogResult = DialogResult.Cancel;
            this.cancel.Name = "cancel";
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.liveLoad12check);
            this.panel1.Controls.Add(this.label78);
            this.panel1.Controls.Add(this.label79);
            this.panel1.Controls.Add(this.label77);
            this.panel1.Controls.Add(this.label57);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.liveLoad20check);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.liveLoad18check);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.liveLoad19check);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.liveLoad21check);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.liveLoad22check);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.liveLoad8check);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.liveLoad4check);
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
            this.panel1.Controls.Add(this.liveLoad13check);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.liveLoad14check);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.liveLoad15check);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.liveLoad16check);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.liveLoad17check);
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
            this.panel1.Scroll += new ScrollEventHandler(this.panel1_Scroll);
            resources.ApplyResources(this.liveLoad12check, "liveLoad12check");
            this.liveLoad12check.Name = "liveLoad12check";
            this.liveLoad12check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad12check.Properties.AutoHeight");
            this.liveLoad12check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad12check.Properties.Caption = resources.GetString("liveLoad12check.Properties.Caption");
            this.liveLoad12check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad12check.Properties.DisplayValueChecked = resources.GetString("liveLoad12check.Properties.DisplayValueChecked");
            this.liveLoad12check.Properties.DisplayValueGrayed = resources.GetString("liveLoad12check.Properties.DisplayValueGrayed");
            this.liveLoad12check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad12check.Properties.DisplayValueUnchecked");
            this.liveLoad12check.Properties.FullFocusRect = true;
            this.liveLoad12check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad12check.Properties.GlyphAlignment");
            this.liveLoad12check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad12check.Properties.GlyphVerticalAlignment");
            this.liveLoad12check.Properties.RadioGroupIndex = 1;
            this.liveLoad12check.TabStop = false;
            resources.ApplyResources(this.label78, "label78");
            this.label78.BorderStyle = BorderStyle.FixedSingle;
            this.label78.Name = "label78";
            resources.ApplyResources(this.label79, "label79");
            this.label79.BorderStyle = BorderStyle.FixedSingle;
            this.label79.Name = "label79";
            resources.ApplyResources(this.label77, "label77");
            this.label77.BorderStyle = BorderStyle.FixedSingle;
            this.label77.Name = "label77";
            resources.ApplyResources(this.label57, "label57");
            this.label57.BorderStyle = BorderStyle.FixedSingle;
            this.label57.Name = "label57";
            resources.ApplyResources(this.label3, "label3");
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Name = "label3";
            resources.ApplyResources(this.label1, "label1");
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Name = "label1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Name = "label2";
            resources.ApplyResources(this.liveLoad20check, "liveLoad20check");
            this.liveLoad20check.Name = "liveLoad20check";
            this.liveLoad20check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad20check.Properties.AutoHeight");
            this.liveLoad20check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad20check.Properties.Caption = resources.GetString("liveLoad20check.Properties.Caption");
            this.liveLoad20check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad20check.Properties.DisplayValueChecked = resources.GetString("liveLoad20check.Properties.DisplayValueChecked");
            this.liveLoad20check.Properties.DisplayValueGrayed = resources.GetString("liveLoad20check.Properties.DisplayValueGrayed");
            this.liveLoad20check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad20check.Properties.DisplayValueUnchecked");
            this.liveLoad20check.Properties.FullFocusRect = true;
            this.liveLoad20check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad20check.Properties.GlyphAlignment");
            this.liveLoad20check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad20check.Properties.GlyphVerticalAlignment");
            this.liveLoad20check.Properties.RadioGroupIndex = 1;
            this.liveLoad20check.TabStop = false;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Name = "label4";
            resources.ApplyResources(this.liveLoad18check, "liveLoad18check");
            this.liveLoad18check.Name = "liveLoad18check";
            this.liveLoad18check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad18check.Properties.AutoHeight");
            this.liveLoad18check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad18check.Properties.Caption = resources.GetString("liveLoad18check.Properties.Caption");
            this.liveLoad18check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad18check.Properties.DisplayValueChecked = resources.GetString("liveLoad18check.Properties.DisplayValueChecked");
            this.liveLoad18check.Properties.DisplayValueGrayed = resources.GetString("liveLoad18check.Properties.DisplayValueGrayed");
            this.liveLoad18check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad18check.Properties.DisplayValueUnchecked");
            this.liveLoad18check.Properties.FullFocusRect = true;
            this.liveLoad18check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad18check.Properties.GlyphAlignment");
            this.liveLoad18check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad18check.Properties.GlyphVerticalAlignment");
            this.liveLoad18check.Properties.RadioGroupIndex = 1;
            this.liveLoad18check.TabStop = false;
            resources.ApplyResources(this.label11, "label11");
            this.label11.BorderStyle = BorderStyle.FixedSingle;
            this.label11.Name = "label11";
            resources.ApplyResources(this.liveLoad19check, "liveLoad19check");
            this.liveLoad19check.Name = "liveLoad19check";
            this.liveLoad19check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad19check.Properties.AutoHeight");
            this.liveLoad19check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad19check.Properties.Caption = resources.GetString("liveLoad19check.Properties.Caption");
            this.liveLoad19check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad19check.Properties.DisplayValueChecked = resources.GetString("liveLoad19check.Properties.DisplayValueChecked");
            this.liveLoad19check.Properties.DisplayValueGrayed = resources.GetString("liveLoad19check.Properties.DisplayValueGrayed");
            this.liveLoad19check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad19check.Properties.DisplayValueUnchecked");
            this.liveLoad19check.Properties.FullFocusRect = true;
            this.liveLoad19check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad19check.Properties.GlyphAlignment");
            this.liveLoad19check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad19check.Properties.GlyphVerticalAlignment");
            this.liveLoad19check.Properties.RadioGroupIndex = 1;
            this.liveLoad19check.TabStop = false;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Name = "label5";
            resources.ApplyResources(this.liveLoad21check, "liveLoad21check");
            this.liveLoad21check.Name = "liveLoad21check";
            this.liveLoad21check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad21check.Properties.AutoHeight");
            this.liveLoad21check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad21check.Properties.Caption = resources.GetString("liveLoad21check.Properties.Caption");
            this.liveLoad21check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad21check.Properties.DisplayValueChecked = resources.GetString("liveLoad21check.Properties.DisplayValueChecked");
            this.liveLoad21check.Properties.DisplayValueGrayed = resources.GetString("liveLoad21check.Properties.DisplayValueGrayed");
            this.liveLoad21check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad21check.Properties.DisplayValueUnchecked");
            this.liveLoad21check.Properties.FullFocusRect = true;
            this.liveLoad21check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad21check.Properties.GlyphAlignment");
            this.liveLoad21check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad21check.Properties.GlyphVerticalAlignment");
            this.liveLoad21check.Properties.RadioGroupIndex = 1;
            this.liveLoad21check.TabStop = false;
            resources.ApplyResources(this.label6, "label6");
            this.label6.BorderStyle = BorderStyle.FixedSingle;
            this.label6.Name = "label6";
            resources.ApplyResources(this.liveLoad22check, "liveLoad22check");
            this.liveLoad22check.Name = "liveLoad22check";
            this.liveLoad22check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad22check.Properties.AutoHeight");
            this.liveLoad22check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad22check.Properties.Caption = resources.GetString("liveLoad22check.Properties.Caption");
            this.liveLoad22check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad22check.Properties.DisplayValueChecked = resources.GetString("liveLoad22check.Properties.DisplayValueChecked");
            this.liveLoad22check.Properties.DisplayValueGrayed = resources.GetString("liveLoad22check.Properties.DisplayValueGrayed");
            this.liveLoad22check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad22check.Properties.DisplayValueUnchecked");
            this.liveLoad22check.Properties.FullFocusRect = true;
            this.liveLoad22check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad22check.Properties.GlyphAlignment");
            this.liveLoad22check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad22check.Properties.GlyphVerticalAlignment");
            this.liveLoad22check.Properties.RadioGroupIndex = 1;
            this.liveLoad22check.TabStop = false;
            resources.ApplyResources(this.label7, "label7");
            this.label7.BorderStyle = BorderStyle.FixedSingle;
            this.label7.Name = "label7";
            resources.ApplyResources(this.liveLoad8check, "liveLoad8check");
            this.liveLoad8check.Name = "liveLoad8check";
            this.liveLoad8check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad8check.Properties.AutoHeight");
            this.liveLoad8check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad8check.Properties.Caption = resources.GetString("liveLoad8check.Properties.Caption");
            this.liveLoad8check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad8check.Properties.DisplayValueChecked = resources.GetString("liveLoad8check.Properties.DisplayValueChecked");
            this.liveLoad8check.Properties.DisplayValueGrayed = resources.GetString("liveLoad8check.Properties.DisplayValueGrayed");
            this.liveLoad8check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad8check.Properties.DisplayValueUnchecked");
            this.liveLoad8check.Properties.FullFocusRect = true;
            this.liveLoad8check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad8check.Properties.GlyphAlignment");
            this.liveLoad8check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad8check.Properties.GlyphVerticalAlignment");
            this.liveLoad8check.Properties.RadioGroupIndex = 1;
            this.liveLoad8check.TabStop = false;
            resources.ApplyResources(this.label8, "label8");
            this.label8.BorderStyle = BorderStyle.FixedSingle;
            this.label8.Name = "label8";
            resources.ApplyResources(this.liveLoad4check, "liveLoad4check");
            this.liveLoad4check.Name = "liveLoad4check";
            this.liveLoad4check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad4check.Properties.AutoHeight");
            this.liveLoad4check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad4check.Properties.Caption = resources.GetString("liveLoad4check.Properties.Caption");
            this.liveLoad4check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad4check.Properties.DisplayValueChecked = resources.GetString("liveLoad4check.Properties.DisplayValueChecked");
            this.liveLoad4check.Properties.DisplayValueGrayed = resources.GetString("liveLoad4check.Properties.DisplayValueGrayed");
            this.liveLoad4check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad4check.Properties.DisplayValueUnchecked");
            this.liveLoad4check.Properties.FullFocusRect = true;
            this.liveLoad4check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad4check.Properties.GlyphAlignment");
            this.liveLoad4check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad4check.Properties.GlyphVerticalAlignment");
            this.liveLoad4check.Properties.RadioGroupIndex = 1;
            this.liveLoad4check.TabStop = false;
            resources.ApplyResources(this.liveLoad5check, "liveLoad5check");
            this.liveLoad5check.Name = "liveLoad5check";
            this.liveLoad5check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad5check.Properties.AutoHeight");
            this.liveLoad5check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad5check.Properties.Caption = resources.GetString("liveLoad5check.Properties.Caption");
            this.liveLoad5check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad5check.Properties.DisplayValueChecked = resources.GetString("liveLoad5check.Properties.DisplayValueChecked");
            this.liveLoad5check.Properties.DisplayValueGrayed = resources.GetString("liveLoad5check.Properties.DisplayValueGrayed");
            this.liveLoad5check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad5check.Properties.DisplayValueUnchecked");
            this.liveLoad5check.Properties.FullFocusRect = true;
            this.liveLoad5check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad5check.Properties.GlyphAlignment");
            this.liveLoad5check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad5check.Properties.GlyphVerticalAlignment");
            this.liveLoad5check.Properties.RadioGroupIndex = 1;
            this.liveLoad5check.TabStop = false;
            resources.ApplyResources(this.label10, "label10");
            this.label10.BorderStyle = BorderStyle.FixedSingle;
            this.label10.Name = "label10";
            resources.ApplyResources(this.liveLoad6check, "liveLoad6check");
            this.liveLoad6check.Name = "liveLoad6check";
            this.liveLoad6check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad6check.Properties.AutoHeight");
            this.liveLoad6check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad6check.Properties.Caption = resources.GetString("liveLoad6check.Properties.Caption");
            this.liveLoad6check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad6check.Properties.DisplayValueChecked = resources.GetString("liveLoad6check.Properties.DisplayValueChecked");
            this.liveLoad6check.Properties.DisplayValueGrayed = resources.GetString("liveLoad6check.Properties.DisplayValueGrayed");
            this.liveLoad6check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad6check.Properties.DisplayValueUnchecked");
            this.liveLoad6check.Properties.FullFocusRect = true;
            this.liveLoad6check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad6check.Properties.GlyphAlignment");
            this.liveLoad6check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad6check.Properties.GlyphVerticalAlignment");
            this.liveLoad6check.Properties.RadioGroupIndex = 1;
            this.liveLoad6check.TabStop = false;
            resources.ApplyResources(this.label12, "label12");
            this.label12.BorderStyle = BorderStyle.FixedSingle;
            this.label12.Name = "label12";
            resources.ApplyResources(this.liveLoad7check, "liveLoad7check");
            this.liveLoad7check.Name = "liveLoad7check";
            this.liveLoad7check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad7check.Properties.AutoHeight");
            this.liveLoad7check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad7check.Properties.Caption = resources.GetString("liveLoad7check.Properties.Caption");
            this.liveLoad7check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad7check.Properties.DisplayValueChecked = resources.GetString("liveLoad7check.Properties.DisplayValueChecked");
            this.liveLoad7check.Properties.DisplayValueGrayed = resources.GetString("liveLoad7check.Properties.DisplayValueGrayed");
            this.liveLoad7check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad7check.Properties.DisplayValueUnchecked");
            this.liveLoad7check.Properties.FullFocusRect = true;
            this.liveLoad7check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad7check.Properties.GlyphAlignment");
            this.liveLoad7check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad7check.Properties.GlyphVerticalAlignment");
            this.liveLoad7check.Properties.RadioGroupIndex = 1;
            this.liveLoad7check.TabStop = false;
            resources.ApplyResources(this.label13, "label13");
            this.label13.BorderStyle = BorderStyle.FixedSingle;
            this.label13.Name = "label13";
            resources.ApplyResources(this.liveLoad9check, "liveLoad9check");
            this.liveLoad9check.Name = "liveLoad9check";
            this.liveLoad9check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad9check.Properties.AutoHeight");
            this.liveLoad9check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad9check.Properties.Caption = resources.GetString("liveLoad9check.Properties.Caption");
            this.liveLoad9check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad9check.Properties.DisplayValueChecked = resources.GetString("liveLoad9check.Properties.DisplayValueChecked");
            this.liveLoad9check.Properties.DisplayValueGrayed = resources.GetString("liveLoad9check.Properties.DisplayValueGrayed");
            this.liveLoad9check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad9check.Properties.DisplayValueUnchecked");
            this.liveLoad9check.Properties.FullFocusRect = true;
            this.liveLoad9check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad9check.Properties.GlyphAlignment");
            this.liveLoad9check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad9check.Properties.GlyphVerticalAlignment");
            this.liveLoad9check.Properties.RadioGroupIndex = 1;
            this.liveLoad9check.TabStop = false;
            resources.ApplyResources(this.label14, "label14");
            this.label14.BorderStyle = BorderStyle.FixedSingle;
            this.label14.Name = "label14";
            resources.ApplyResources(this.liveLoad10check, "liveLoad10check");
            this.liveLoad10check.Name = "liveLoad10check";
            this.liveLoad10check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad10check.Properties.AutoHeight");
            this.liveLoad10check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad10check.Properties.Caption = resources.GetString("liveLoad10check.Properties.Caption");
            this.liveLoad10check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad10check.Properties.DisplayValueChecked = resources.GetString("liveLoad10check.Properties.DisplayValueChecked");
            this.liveLoad10check.Properties.DisplayValueGrayed = resources.GetString("liveLoad10check.Properties.DisplayValueGrayed");
            this.liveLoad10check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad10check.Properties.DisplayValueUnchecked");
            this.liveLoad10check.Properties.FullFocusRect = true;
            this.liveLoad10check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad10check.Properties.GlyphAlignment");
            this.liveLoad10check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad10check.Properties.GlyphVerticalAlignment");
            this.liveLoad10check.Properties.RadioGroupIndex = 1;
            this.liveLoad10check.TabStop = false;
            resources.ApplyResources(this.label15, "label15");
            this.label15.BorderStyle = BorderStyle.FixedSingle;
            this.label15.Name = "label15";
            resources.ApplyResources(this.liveLoad11check, "liveLoad11check");
            this.liveLoad11check.Name = "liveLoad11check";
            this.liveLoad11check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad11check.Properties.AutoHeight");
            this.liveLoad11check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad11check.Properties.Caption = resources.GetString("liveLoad11check.Properties.Caption");
            this.liveLoad11check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad11check.Properties.DisplayValueChecked = resources.GetString("liveLoad11check.Properties.DisplayValueChecked");
            this.liveLoad11check.Properties.DisplayValueGrayed = resources.GetString("liveLoad11check.Properties.DisplayValueGrayed");
            this.liveLoad11check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad11check.Properties.DisplayValueUnchecked");
            this.liveLoad11check.Properties.FullFocusRect = true;
            this.liveLoad11check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad11check.Properties.GlyphAlignment");
            this.liveLoad11check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad11check.Properties.GlyphVerticalAlignment");
            this.liveLoad11check.Properties.RadioGroupIndex = 1;
            this.liveLoad11check.TabStop = false;
            resources.ApplyResources(this.label16, "label16");
            this.label16.BorderStyle = BorderStyle.FixedSingle;
            this.label16.Name = "label16";
            resources.ApplyResources(this.liveLoad13check, "liveLoad13check");
            this.liveLoad13check.Name = "liveLoad13check";
            this.liveLoad13check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad13check.Properties.AutoHeight");
            this.liveLoad13check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad13check.Properties.Caption = resources.GetString("liveLoad13check.Properties.Caption");
            this.liveLoad13check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad13check.Properties.DisplayValueChecked = resources.GetString("liveLoad13check.Properties.DisplayValueChecked");
            this.liveLoad13check.Properties.DisplayValueGrayed = resources.GetString("liveLoad13check.Properties.DisplayValueGrayed");
            this.liveLoad13check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad13check.Properties.DisplayValueUnchecked");
            this.liveLoad13check.Properties.FullFocusRect = true;
            this.liveLoad13check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad13check.Properties.GlyphAlignment");
            this.liveLoad13check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad13check.Properties.GlyphVerticalAlignment");
            this.liveLoad13check.Properties.RadioGroupIndex = 1;
            this.liveLoad13check.TabStop = false;
            resources.ApplyResources(this.label17, "label17");
            this.label17.BorderStyle = BorderStyle.FixedSingle;
            this.label17.Name = "label17";
            resources.ApplyResources(this.liveLoad14check, "liveLoad14check");
            this.liveLoad14check.Name = "liveLoad14check";
            this.liveLoad14check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad14check.Properties.AutoHeight");
            this.liveLoad14check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad14check.Properties.Caption = resources.GetString("liveLoad14check.Properties.Caption");
            this.liveLoad14check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad14check.Properties.DisplayValueChecked = resources.GetString("liveLoad14check.Properties.DisplayValueChecked");
            this.liveLoad14check.Properties.DisplayValueGrayed = resources.GetString("liveLoad14check.Properties.DisplayValueGrayed");
            this.liveLoad14check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad14check.Properties.DisplayValueUnchecked");
            this.liveLoad14check.Properties.FullFocusRect = true;
            this.liveLoad14check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad14check.Properties.GlyphAlignment");
            this.liveLoad14check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad14check.Properties.GlyphVerticalAlignment");
            this.liveLoad14check.Properties.RadioGroupIndex = 1;
            this.liveLoad14check.TabStop = false;
            resources.ApplyResources(this.label20, "label20");
            this.label20.BorderStyle = BorderStyle.FixedSingle;
            this.label20.Name = "label20";
            resources.ApplyResources(this.liveLoad15check, "liveLoad15check");
            this.liveLoad15check.Name = "liveLoad15check";
            this.liveLoad15check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad15check.Properties.AutoHeight");
            this.liveLoad15check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad15check.Properties.Caption = resources.GetString("liveLoad15check.Properties.Caption");
            this.liveLoad15check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad15check.Properties.DisplayValueChecked = resources.GetString("liveLoad15check.Properties.DisplayValueChecked");
            this.liveLoad15check.Properties.DisplayValueGrayed = resources.GetString("liveLoad15check.Properties.DisplayValueGrayed");
            this.liveLoad15check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad15check.Properties.DisplayValueUnchecked");
            this.liveLoad15check.Properties.FullFocusRect = true;
            this.liveLoad15check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad15check.Properties.GlyphAlignment");
            this.liveLoad15check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad15check.Properties.GlyphVerticalAlignment");
            this.liveLoad15check.Properties.RadioGroupIndex = 1;
            this.liveLoad15check.TabStop = false;
            resources.ApplyResources(this.label21, "label21");
            this.label21.BorderStyle = BorderStyle.FixedSingle;
            this.label21.Name = "label21";
            resources.ApplyResources(this.liveLoad16check, "liveLoad16check");
            this.liveLoad16check.Name = "liveLoad16check";
            this.liveLoad16check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad16check.Properties.AutoHeight");
            this.liveLoad16check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad16check.Properties.Caption = resources.GetString("liveLoad16check.Properties.Caption");
            this.liveLoad16check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad16check.Properties.DisplayValueChecked = resources.GetString("liveLoad16check.Properties.DisplayValueChecked");
            this.liveLoad16check.Properties.DisplayValueGrayed = resources.GetString("liveLoad16check.Properties.DisplayValueGrayed");
            this.liveLoad16check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad16check.Properties.DisplayValueUnchecked");
            this.liveLoad16check.Properties.FullFocusRect = true;
            this.liveLoad16check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad16check.Properties.GlyphAlignment");
            this.liveLoad16check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad16check.Properties.GlyphVerticalAlignment");
            this.liveLoad16check.Properties.RadioGroupIndex = 1;
            this.liveLoad16check.TabStop = false;
            resources.ApplyResources(this.label22, "label22");
            this.label22.BorderStyle = BorderStyle.FixedSingle;
            this.label22.Name = "label22";
            resources.ApplyResources(this.liveLoad17check, "liveLoad17check");
            this.liveLoad17check.Name = "liveLoad17check";
            this.liveLoad17check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad17check.Properties.AutoHeight");
            this.liveLoad17check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad17check.Properties.Caption = resources.GetString("liveLoad17check.Properties.Caption");
            this.liveLoad17check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad17check.Properties.DisplayValueChecked = resources.GetString("liveLoad17check.Properties.DisplayValueChecked");
            this.liveLoad17check.Properties.DisplayValueGrayed = resources.GetString("liveLoad17check.Properties.DisplayValueGrayed");
            this.liveLoad17check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad17check.Properties.DisplayValueUnchecked");
            this.liveLoad17check.Properties.FullFocusRect = true;
            this.liveLoad17check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad17check.Properties.GlyphAlignment");
            this.liveLoad17check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad17check.Properties.GlyphVerticalAlignment");
            this.liveLoad17check.Properties.RadioGroupIndex = 1;
            this.liveLoad17check.TabStop = false;
            resources.ApplyResources(this.label18, "label18");
            this.label18.BorderStyle = BorderStyle.FixedSingle;
            this.label18.Name = "label18";
            resources.ApplyResources(this.liveLoad3check, "liveLoad3check");
            this.liveLoad3check.Name = "liveLoad3check";
            this.liveLoad3check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad3check.Properties.AutoHeight");
            this.liveLoad3check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad3check.Properties.Caption = resources.GetString("liveLoad3check.Properties.Caption");
            this.liveLoad3check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad3check.Properties.DisplayValueChecked = resources.GetString("liveLoad3check.Properties.DisplayValueChecked");
            this.liveLoad3check.Properties.DisplayValueGrayed = resources.GetString("liveLoad3check.Properties.DisplayValueGrayed");
            this.liveLoad3check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad3check.Properties.DisplayValueUnchecked");
            this.liveLoad3check.Properties.FullFocusRect = true;
            this.liveLoad3check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad3check.Properties.GlyphAlignment");
            this.liveLoad3check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad3check.Properties.GlyphVerticalAlignment");
            this.liveLoad3check.Properties.RadioGroupIndex = 1;
            this.liveLoad3check.TabStop = false;
            resources.ApplyResources(this.label19, "label19");
            this.label19.BorderStyle = BorderStyle.FixedSingle;
            this.label19.Name = "label19";
            resources.ApplyResources(this.liveLoad2check, "liveLoad2check");
            this.liveLoad2check.Name = "liveLoad2check";
            this.liveLoad2check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad2check.Properties.AutoHeight");
            this.liveLoad2check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad2check.Properties.Caption = resources.GetString("liveLoad2check.Properties.Caption");
            this.liveLoad2check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad2check.Properties.DisplayValueChecked = resources.GetString("liveLoad2check.Properties.DisplayValueChecked");
            this.liveLoad2check.Properties.DisplayValueGrayed = resources.GetString("liveLoad2check.Properties.DisplayValueGrayed");
            this.liveLoad2check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad2check.Properties.DisplayValueUnchecked");
            this.liveLoad2check.Properties.FullFocusRect = true;
            this.liveLoad2check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad2check.Properties.GlyphAlignment");
            this.liveLoad2check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad2check.Properties.GlyphVerticalAlignment");
            this.liveLoad2check.Properties.RadioGroupIndex = 1;
            this.liveLoad2check.TabStop = false;
            resources.ApplyResources(this.label23, "label23");
            this.label23.BorderStyle = BorderStyle.FixedSingle;
            this.label23.Name = "label23";
            resources.ApplyResources(this.liveLoad1check, "liveLoad1check");
            this.liveLoad1check.Name = "liveLoad1check";
            this.liveLoad1check.Properties.AutoHeight = (bool)resources.GetObject("liveLoad1check.Properties.AutoHeight");
            this.liveLoad1check.Properties.BorderStyle = BorderStyles.Simple;
            this.liveLoad1check.Properties.Caption = resources.GetString("liveLoad1check.Properties.Caption");
            this.liveLoad1check.Properties.CheckStyle = CheckStyles.Radio;
            this.liveLoad1check.Properties.DisplayValueChecked = resources.GetString("liveLoad1check.Properties.DisplayValueChecked");
            this.liveLoad1check.Properties.DisplayValueGrayed = resources.GetString("liveLoad1check.Properties.DisplayValueGrayed");
            this.liveLoad1check.Properties.DisplayValueUnchecked = resources.GetString("liveLoad1check.Properties.DisplayValueUnchecked");
            this.liveLoad1check.Properties.FullFocusRect = true;
            this.liveLoad1check.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("liveLoad1check.Properties.GlyphAlignment");
            this.liveLoad1check.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("liveLoad1check.Properties.GlyphVerticalAlignment");
            this.liveLoad1check.Properties.RadioGroupIndex = 1;
            this.liveLoad1check.TabStop = false;
            resources.ApplyResources(this.label24, "label24");
            this.label24.BorderStyle = BorderStyle.FixedSingle;
            this.label24.Name = "label24";
            resources.ApplyResources(this.label76, "label76");
            this.label76.BorderStyle = BorderStyle.FixedSingle;
            this.label76.Name = "label76";
            resources.ApplyResources(this.label25, "label25");
            this.label25.BorderStyle = BorderStyle.FixedSingle;
            this.label25.Name = "label25";
            resources.ApplyResources(this.label75, "label75");
            this.label75.BorderStyle = BorderStyle.FixedSingle;
            this.label75.Name = "label75";
            resources.ApplyResources(this.label26, "label26");
            this.label26.BorderStyle = BorderStyle.FixedSingle;
            this.label26.Name = "label26";
            resources.ApplyResources(this.label74, "label74");
            this.label74.BorderStyle = BorderStyle.FixedSingle;
            this.label74.Name = "label74";
            resources.ApplyResources(this.label27, "label27");
            this.label27.BorderStyle = BorderStyle.FixedSingle;
            this.label27.Name = "label27";
            resources.ApplyResources(this.label73, "label73");
            this.label73.BorderStyle = BorderStyle.FixedSingle;
            this.label73.Name = "label73";
            resources.ApplyResources(this.label28, "label28");
            this.label28.BorderStyle = BorderStyle.FixedSingle;
            this.label28.Name = "label28";
            resources.ApplyResources(this.label72, "label72");
            this.label72.BorderStyle = BorderStyle.FixedSingle;
            this.label72.Name = "label72";
            resources.ApplyResources(this.label29, "label29");
            this.label29.BorderStyle = BorderStyle.FixedSingle;
            this.label29.Name = "label29";
            resources.ApplyResources(this.label71, "label71");
            this.label71.BorderStyle = BorderStyle.FixedSingle;
            this.label71.Name = "label71";
            resources.ApplyResources(this.label30, "label30");
            this.label30.BorderStyle = BorderStyle.FixedSingle;
            this.label30.Name = "label30";
            resources.ApplyResources(this.label70, "label70");
            this.label70.BorderStyle = BorderStyle.FixedSingle;
            this.label70.Name = "label70";
            resources.ApplyResources(this.label31, "label31");
            this.label31.BorderStyle = BorderStyle.FixedSingle;
            this.label31.Name = "label31";
            resources.ApplyResources(this.label69, "label69");
            this.label69.BorderStyle = BorderStyle.FixedSingle;
            this.label69.Name = "label69";
            resources.ApplyResources(this.label32, "label32");
            this.label32.BorderStyle = BorderStyle.FixedSingle;
            this.label32.Name = "label32";
            resources.ApplyResources(this.label68, "label68");
            this.label68.BorderStyle = BorderStyle.FixedSingle;
            this.label68.Name = "label68";
            resources.ApplyResources(this.label33, "label33");
            this.label33.BorderStyle = BorderStyle.FixedSingle;
            this.label33.Name = "label33";
            resources.ApplyResources(this.label67, "label67");
            this.label67.BorderStyle = BorderStyle.FixedSingle;
            this.label67.Name = "label67";
            resources.ApplyResources(this.label34, "label34");
            this.label34.BorderStyle = BorderStyle.FixedSingle;
            this.label34.Name = "label34";
            resources.ApplyResources(this.label66, "label66");
            this.label66.BorderStyle = BorderStyle.FixedSingle;
            this.label66.Name = "label66";
            resources.ApplyResources(this.label35, "label35");
            this.label35.BorderStyle = BorderStyle.FixedSingle;
            this.label35.Name = "label35";
            resources.ApplyResources(this.label65, "label65");
            this.label65.BorderStyle = BorderStyle.FixedSingle;
            this.label65.Name = "label65";
            resources.ApplyResources(this.label36, "label36");
            this.label36.BorderStyle = BorderStyle.FixedSingle;
            this.label36.Name = "label36";
            resources.ApplyResources(this.label64, "label64");
            this.label64.BorderStyle = BorderStyle.FixedSingle;
            this.label64.Name = "label64";
            resources.ApplyResources(this.label37, "label37");
            this.label37.BorderStyle = BorderStyle.FixedSingle;
            this.label37.Name = "label37";
            resources.ApplyResources(this.label63, "label63");
            this.label63.BorderStyle = BorderStyle.FixedSingle;
            this.label63.Name = "label63";
            resources.ApplyResources(this.label38, "label38");
            this.label38.BorderStyle = BorderStyle.FixedSingle;
            this.label38.Name = "label38";
            resources.ApplyResources(this.label62, "label62");
            this.label62.BorderStyle = BorderStyle.FixedSingle;
            this.label62.Name = "label62";
            resources.ApplyResources(this.label39, "label39");
            this.label39.BorderStyle = BorderStyle.FixedSingle;
            this.label39.Name = "label39";
            resources.ApplyResources(this.label61, "label61");
            this.label61.BorderStyle = BorderStyle.FixedSingle;
            this.label61.Name = "label61";
            resources.ApplyResources(this.label40, "label40");
            this.label40.BorderStyle = BorderStyle.FixedSingle;
            this.label40.Name = "label40";
            resources.ApplyResources(this.label60, "label60");
            this.label60.BorderStyle = BorderStyle.FixedSingle;
            this.label60.Name = "label60";
            resources.ApplyResources(this.label41, "label41");
            this.label41.BorderStyle = BorderStyle.FixedSingle;
            this.label41.Name = "label41";
            resources.ApplyResources(this.label59, "label59");
            this.label59.BorderStyle = BorderStyle.FixedSingle;
            this.label59.Name = "label59";
            resources.ApplyResources(this.label42, "label42");
            this.label42.BorderStyle = BorderStyle.FixedSingle;
            this.label42.Name = "label42";
            resources.ApplyResources(this.label58, "label58");
            this.label58.BorderStyle = BorderStyle.FixedSingle;
            this.label58.Name = "label58";
            resources.ApplyResources(this.label43, "label43");
            this.label43.BorderStyle = BorderStyle.FixedSingle;
            this.label43.Name = "label43";
            resources.ApplyResources(this.label44, "label44");
            this.label44.BorderStyle = BorderStyle.FixedSingle;
            this.label44.Name = "label44";
            resources.ApplyResources(this.label56, "label56");
            this.label56.BorderStyle = BorderStyle.FixedSingle;
            this.label56.Name = "label56";
            resources.ApplyResources(this.label45, "label45");
            this.label45.BorderStyle = BorderStyle.FixedSingle;
            this.label45.Name = "label45";
            resources.ApplyResources(this.label55, "label55");
            this.label55.BorderStyle = BorderStyle.FixedSingle;
            this.label55.Name = "label55";
            resources.ApplyResources(this.label46, "label46");
            this.label46.BorderStyle = BorderStyle.FixedSingle;
            this.label46.Name = "label46";
            resources.ApplyResources(this.label54, "label54");
            this.label54.BorderStyle = BorderStyle.FixedSingle;
            this.label54.Name = "label54";
            resources.ApplyResources(this.label47, "label47");
            this.label47.BorderStyle = BorderStyle.FixedSingle;
            this.label47.Name = "label47";
            resources.ApplyResources(this.label53, "label53");
            this.label53.BorderStyle = BorderStyle.FixedSingle;
            this.label53.Name = "label53";
            resources.ApplyResources(this.label48, "label48");
            this.label48.BorderStyle = BorderStyle.FixedSingle;
            this.label48.Name = "label48";
            resources.ApplyResources(this.label52, "label52");
            this.label52.BorderStyle = BorderStyle.FixedSingle;
            this.label52.Name = "label52";
            resources.ApplyResources(this.label49, "label49");
            this.label49.BorderStyle = BorderStyle.FixedSingle;
            this.label49.Name = "label49";
            resources.ApplyResources(this.label51, "label51");
            this.label51.BorderStyle = BorderStyle.FixedSingle;
            this.label51.Name = "label51";
            resources.ApplyResources(this.label50, "label50");
            this.label50.BorderStyle = BorderStyle.FixedSingle;
            this.label50.Name = "label50";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.cancel);
            base.Controls.Add(this.ok);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            base.IconOptions.Icon = (Icon)resources.GetObject("LiveLoadDialog.IconOptions.Icon");
            base.IconOptions.ShowIcon = false;
            base.MinimizeBox = false;
            base.Name = "LiveLoadDialog";
            this.panel1.ResumeLayout(false);
            this.liveLoad12check.Properties.EndInit();
            this.liveLoad20check.Properties.EndInit();
            this.liveLoad18check.Properties.EndInit();
            this.liveLoad19check.Properties.EndInit();
            this.liveLoad21check.Properties.EndInit();
            this.liveLoad22check.Properties.EndInit();
            this.liveLoad8check.Properties.EndInit();
            this.liveLoad4check.Properties.EndInit();
            this.liveLoad5check.Properties.EndInit();
            this.liveLoad6check.Properties.EndInit();
            this.liveLoad7check.Properties.EndInit();
            this.liveLoad9check.Properties.EndInit();
            this.liveLoad10check.Properties.EndInit();
            this.liveLoad11check.Properties.EndInit();
            this.liveLoad13check.Properties.EndInit();
            this.liveLoad14check.Properties.EndInit();
            this.liveLoad15check.Properties.EndInit();
            this.liveLoad16check.Properties.EndInit();
            this.liveLoad17check.Properties.EndInit();
            this.liveLoad3check.Properties.EndInit();
            this.liveLoad2check.Properties.EndInit();
            this.liveLoad1check.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
