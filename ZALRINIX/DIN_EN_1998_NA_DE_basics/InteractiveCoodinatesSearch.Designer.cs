namespace ZALRINIX
{
    partial class InteractiveCoodinatesSearch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InteractiveCoodinatesSearch));
            this.mapControlMain = new DevExpress.XtraMap.MapControl();
            this.imageLayer1 = new DevExpress.XtraMap.ImageLayer();
            this.openStreetMapDataProviderMain = new DevExpress.XtraMap.OpenStreetMapDataProvider();
            this.informationLayer1 = new DevExpress.XtraMap.InformationLayer();
            this.osmSearchDataProviderMain = new DevExpress.XtraMap.OsmSearchDataProvider();
            this.vectorItemsLayer1 = new DevExpress.XtraMap.VectorItemsLayer();
            this.mapItemStorageMain = new DevExpress.XtraMap.MapItemStorage();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlCoordinates = new DevExpress.XtraEditors.GroupControl();
            this.textEditLongitude = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLongitude = new DevExpress.XtraEditors.LabelControl();
            this.textEditLatitude = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLatitude = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDesc = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mapControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCoordinates)).BeginInit();
            this.groupControlCoordinates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLongitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLatitude.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mapControlMain
            // 
            resources.ApplyResources(this.mapControlMain, "mapControlMain");
            this.mapControlMain.Layers.Add(this.imageLayer1);
            this.mapControlMain.Layers.Add(this.informationLayer1);
            this.mapControlMain.Layers.Add(this.vectorItemsLayer1);
            this.mapControlMain.Name = "mapControlMain";
            this.mapControlMain.NavigationPanelOptions.Height = 40;
            this.mapControlMain.NavigationPanelOptions.ShowMilesScale = false;
            this.mapControlMain.NavigationPanelOptions.ShowScrollButtons = false;
            this.mapControlMain.NavigationPanelOptions.ShowZoomTrackbar = false;
            this.mapControlMain.SearchPanelOptions.Visible = false;
            this.mapControlMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mapControlMain_MouseClick);
            this.imageLayer1.DataProvider = this.openStreetMapDataProviderMain;
            this.openStreetMapDataProviderMain.TileUriTemplate = "http://maps.omniscale.net/v2/YOUR_API_KEY/style.default/{1}/{2}/{3}.png";
            this.informationLayer1.DataProvider = this.osmSearchDataProviderMain;
            this.vectorItemsLayer1.AllowEditItems = false;
            this.vectorItemsLayer1.Data = this.mapItemStorageMain;
            this.vectorItemsLayer1.EnableHighlighting = false;
            this.vectorItemsLayer1.EnableSelection = false;
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.ImageOptions.Image")));
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // simpleButtonAccept
            // 
            resources.ApplyResources(this.simpleButtonAccept, "simpleButtonAccept");
            this.simpleButtonAccept.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAccept.ImageOptions.Image")));
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            // 
            // groupControlCoordinates
            // 
            resources.ApplyResources(this.groupControlCoordinates, "groupControlCoordinates");
            this.groupControlCoordinates.Controls.Add(this.textEditLongitude);
            this.groupControlCoordinates.Controls.Add(this.labelControlLongitude);
            this.groupControlCoordinates.Controls.Add(this.textEditLatitude);
            this.groupControlCoordinates.Controls.Add(this.labelControlLatitude);
            this.groupControlCoordinates.Name = "groupControlCoordinates";
            // 
            // textEditLongitude
            // 
            resources.ApplyResources(this.textEditLongitude, "textEditLongitude");
            this.textEditLongitude.Name = "textEditLongitude";
            this.textEditLongitude.Properties.ReadOnly = true;
            this.textEditLongitude.EditValueChanged += new System.EventHandler(this.textEditLongitude_EditValueChanged);
            // 
            // labelControlLongitude
            // 
            resources.ApplyResources(this.labelControlLongitude, "labelControlLongitude");
            this.labelControlLongitude.Name = "labelControlLongitude";
            // 
            // textEditLatitude
            // 
            resources.ApplyResources(this.textEditLatitude, "textEditLatitude");
            this.textEditLatitude.Name = "textEditLatitude";
            this.textEditLatitude.Properties.ReadOnly = true;
            this.textEditLatitude.EditValueChanged += new System.EventHandler(this.textEditLatitude_EditValueChanged);
            // 
            // labelControlLatitude
            // 
            resources.ApplyResources(this.labelControlLatitude, "labelControlLatitude");
            this.labelControlLatitude.Name = "labelControlLatitude";
            // 
            // labelControlDesc
            // 
            resources.ApplyResources(this.labelControlDesc, "labelControlDesc");
            this.labelControlDesc.Name = "labelControlDesc";
            // 
            // InteractiveCoodinatesSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlDesc);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonAccept);
            this.Controls.Add(this.groupControlCoordinates);
            this.Controls.Add(this.mapControlMain);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("InteractiveCoodinatesSearch.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InteractiveCoodinatesSearch";
            this.Shown += new System.EventHandler(this.InteractiveCoodinatesSearch_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.mapControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCoordinates)).EndInit();
            this.groupControlCoordinates.ResumeLayout(false);
            this.groupControlCoordinates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLongitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLatitude.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraMap.MapControl mapControlMain;
        private DevExpress.XtraMap.ImageLayer imageLayer1;
        private DevExpress.XtraMap.OpenStreetMapDataProvider openStreetMapDataProviderMain;
        private DevExpress.XtraMap.InformationLayer informationLayer1;
        private DevExpress.XtraMap.OsmSearchDataProvider osmSearchDataProviderMain;
        private DevExpress.XtraMap.VectorItemsLayer vectorItemsLayer1;
        private DevExpress.XtraMap.MapItemStorage mapItemStorageMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraEditors.GroupControl groupControlCoordinates;
        private DevExpress.XtraEditors.TextEdit textEditLongitude;
        private DevExpress.XtraEditors.LabelControl labelControlLongitude;
        private DevExpress.XtraEditors.TextEdit textEditLatitude;
        private DevExpress.XtraEditors.LabelControl labelControlLatitude;
        private DevExpress.XtraEditors.LabelControl labelControlDesc;
    }
}
