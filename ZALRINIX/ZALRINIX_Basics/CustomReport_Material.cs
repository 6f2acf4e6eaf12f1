/*
 * Builds the material-data section of a report for the building held in cr. For each of walls,
 * supports, joists, slabs and the roof, it collects the materials actually in use, adds a summary
 * table and then adds per-type detail tables. CreateMatTables is the public entry and runs
 * CreateNewMatTables. That method looks materials up in Basics.matLists and filters them through
 * Basics.usedMaterialTypes or the *MatUsed checks. The Collect* helpers then group them by runtime
 * type and pass each group to the matching Create*ExtraTables method. All content is appended
 * through the base report's AddPageHeader, AddCaption, AddText and AddSubreport calls, so the
 * order of the calls fixes the order on the page, and each method catches and discards its own
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Report page whose every lookup of building, options and norm goes through the CustomReport
    /// given to its constructor.
    /// </summary>
    public class CustomReport_Material : ReportDinA4
    {
        #region Private Methods

        /// <summary>
        /// Returns true as soon as one support references a material with the same Id as mat. With
        /// SingleFloorPlan set, only floor 0 is searched; otherwise every floor is. Any exception
        /// makes the result false, for example an empty floors list in single-plan mode or a
        /// support whose Material is null.
        /// </summary>
        private bool SupMatUsed(MaterialSupport mat)
        {
            try
            {
                if (cr.building.SingleFloorPlan)
                {
                    for (int i = 0; i < cr.building.floors[0].supports.Count; i++)
                    {
                        if (cr.building.floors[0].supports[i].Material.Id == mat.Id) return true;
                    }
                }
                else
                {
                    for (int j = 0; j < cr.building.floors.Count; j++)
                    {
                        for (int i = 0; i < cr.building.floors[j].supports.Count; i++)
                        {
                            if (cr.building.floors[j].supports[i].Material.Id == mat.Id) return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same search as SupMatUsed, run over each floor's joists list instead of its supports.
        /// </summary>
        private bool JoistMatUsed(MaterialJoist mat)
        {
            try
            {
                if (cr.building.SingleFloorPlan)
                {
                    for (int i = 0; i < cr.building.floors[0].joists.Count; i++)
                    {
                        if (cr.building.floors[0].joists[i].Material.Id == mat.Id) return true;
                    }
                }
                else
                {
                    for (int j = 0; j < cr.building.floors.Count; j++)
                    {
                        for (int i = 0; i < cr.building.floors[j].joists.Count; i++)
                        {
                            if (cr.building.floors[j].joists[i].Material.Id == mat.Id) return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Compares each slab's MaterialType with mat.Id on every floor except the top one, because
        /// CreateNewMatTables reports the top floor's slab separately as the roof. With three
        /// floors only floors 0 and 1 are checked; with a single floor the loop never runs and the
        /// result is false.
        /// </summary>
        private bool SlabMatUsed(MaterialSlab mat)
        {
            try
            {
                for (int i = 0; i < cr.building.floors.Count - 1; i++)
                {
                    if (cr.building.floors[i].slab.MaterialType == mat.Id) return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends mat to the group whose first element has exactly the same runtime type, or opens
        /// a new group for it. GetType is compared rather than using is, so subclasses form
        /// separate groups. Example: adding A1, B1, A2 of types A, B, A gives [[A1, A2], [B1]]. The
        /// two ref flags only change from false to true, so they accumulate over all calls made for
        /// one section.
        /// </summary>
        private void CollectWallTypes(MaterialWall mat, List<List<MaterialWall>> wallMatsByType, ref bool licProduct, ref bool licProductDIN_EN)
        {
            try
            {
                bool inList = false;
                foreach (List<MaterialWall> items in wallMatsByType)
                {
                    // Every group is created holding one element, so items[0] is always present;
                    // the Count check only guards lists built elsewhere.
                    if (items.Count > 0 && items[0].GetType() == mat.GetType())
                    {
                        inList = true;
                        items.Add(mat);
                        break;
                    }
                }

                if (!inList)
                {
                    List<MaterialWall> newList = new List<MaterialWall>();
                    newList.Add(mat);
                    wallMatsByType.Add(newList);
                }

                // Either flag stays raised once any collected material is of the matching licensed
                // masonry type.
                licProduct = licProduct || mat is MaterialLicencedMasonry;
                licProductDIN_EN = licProductDIN_EN || mat is MaterialLicencedMasonryDIN_EN;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Groups support materials by exact runtime type, the same way CollectWallTypes does;
        /// licProduct is raised when mat is a MaterialSupportLicencedMasonry.
        /// </summary>
        private void CollectSupportTypes(MaterialSupport mat, List<List<MaterialSupport>> supMatsByType, ref bool licProduct)
        {
            try
            {
                bool inList = false;
                foreach (List<MaterialSupport> items in supMatsByType)
                {
                    if (items.Count > 0 && items[0].GetType() == mat.GetType())
                    {
                        inList = true;
                        items.Add(mat);
                        break;
                    }
                }

                if (!inList)
                {
                    List<MaterialSupport> newList = new List<MaterialSupport>();
                    newList.Add(mat);
                    supMatsByType.Add(newList);
                }

                licProduct = licProduct || mat is MaterialSupportLicencedMasonry;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Groups joist materials by exact runtime type like CollectWallTypes, with no licence
        /// flag.
        /// </summary>
        private void CollectJoistTypes(MaterialJoist mat, List<List<MaterialJoist>> joistMatsByType)
        {
            try
            {
                bool inList = false;
                foreach (List<MaterialJoist> items in joistMatsByType)
                {
                    if (items.Count > 0 && items[0].GetType() == mat.GetType())
                    {
                        inList = true;
                        items.Add(mat);
                        break;
                    }
                }

                if (!inList)
                {
                    List<MaterialJoist> newList = new List<MaterialJoist>();
                    newList.Add(mat);
                    joistMatsByType.Add(newList);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Groups slab materials by exact runtime type like CollectWallTypes, with no licence flag.
        /// </summary>
        private void CollectSlabTypes(MaterialSlab mat, List<List<MaterialSlab>> slabMatsByType)
        {
            try
            {
                bool inList = false;
                foreach (List<MaterialSlab> items in slabMatsByType)
                {
                    if (items.Count > 0 && items[0].GetType() == mat.GetType())
                    {
                        inList = true;
                        items.Add(mat);
                        break;
                    }
                }

                if (!inList)
                {
                    List<MaterialSlab> newList = new List<MaterialSlab>();
                    newList.Add(mat);
                    slabMatsByType.Add(newList);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Adds one detail table per wall type group. The layout comes from the column parameters
        /// that the group's first material returns, on the assumption that every material of the
        /// same runtime type reports the same columns. A group whose first material returns no
        /// parameters produces no table.
        /// </summary>
        private void CreateWallMatsExtraTables(List<List<MaterialWall>> wallMatsByType)
        {
            try
            {
                //columm content
                foreach (List<MaterialWall> items in wallMatsByType)
                {
                    List<ReportColumnParams> colParams = items[0].GetReportColumnParams();

                    //columm definition
                    if (colParams.Count > 0)
                    {
                        List<ColDesc> cols = new List<ColDesc>();

                        // Column 0 holds the name and column 1 is a 20-wide color cell, so the
                        // material's own columns start at data index 2.
                        cols.Add(new ColDesc(360, Text_MINEA_Basics.CR_TableRowCaption_WallType, "", 0, "", TextAlignment.MiddleLeft));
                        cols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleLeft));

                        for (var i = 0; i < colParams.Count; i++)
                        {
                            var param = colParams[i];

                            string format = "";
                            // A bare format such as 0.00 becomes the composite {0:0.00}. A format
                            // that already contains a brace is used unchanged, and an empty one
                            // stays empty.
                            if (param.Format != "" && !param.Format.Contains("{")) format = "{0:" + param.Format + "}";
                            else format = param.Format;

                            cols.Add(new ColDesc(param.Width, param.Header, param.Unit, 2 + i, format, TextAlignment.MiddleRight));
                        }

                        //create data for table
                        List<List<object>> data = new List<List<object>>();

                        foreach (MaterialWall mat in items)
                        {
                            // Each row must follow the column order: the name, then the color that
                            // Basics.GetMaterialColor picks for the material Id, then the values
                            // from GetReportValues. Those values have to line up one-to-one with
                            // the column parameters.
                            List<object> objs = new List<object>();
                            objs.Add(mat.Name);
                            objs.Add(Basics.GetMaterialColor(cr.options.wallColors, mat.Id));
                            objs.AddRange(mat.GetReportValues());

                            data.Add(objs);
                        }

                        //create TableReport and add to subreport
                        TableReport matTable = new TableReport();
                        matTable.SetData(data, "tableStyleGrayWhiteBorderUnitRow", cols);
                        matTable.CreateTable();
                        // Tables are appended in the order of wallMatsByType, which is the order
                        // in which each type was first met.
                        AddSubreport(matTable);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Support counterpart of CreateWallMatsExtraTables, with the same column and row layout.
        /// The color comes from Basics.GetSupportMaterialColor, still reading
        /// cr.options.wallColors.
        /// </summary>
        private void CreateSupMatsExtraTables(List<List<MaterialSupport>> supMatsByType)
        {
            try
            {
                //columm content
                foreach (List<MaterialSupport> items in supMatsByType)
                {
                    List<ReportColumnParams> colParams = items[0].GetReportColumnParams();

                    //columm definition
                    if (colParams.Count > 0)
                    {
                        List<ColDesc> cols = new List<ColDesc>();

                        cols.Add(new ColDesc(360, Text_MINEA_Basics.CR_TableRowCaption_SupportType, "", 0, "", TextAlignment.MiddleLeft));
                        cols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleLeft));

                        for (var i = 0; i < colParams.Count; i++)
                        {
                            var param = colParams[i];

                            string format = "";
                            if (param.Format != "" && !param.Format.Contains("{")) format = "{0:" + param.Format + "}";
                            else format = param.Format;

                            cols.Add(new ColDesc(param.Width, param.Header, param.Unit, 2 + i, format, TextAlignment.MiddleRight));
                        }

                        //create data for table
                        List<List<object>> data = new List<List<object>>();

                        foreach (MaterialSupport mat in items)
                        {
                            List<object> objs = new List<object>();
                            objs.Add(mat.Name);
                            // Support colors are looked up in the same wallColors option used for
                            // walls.
                            objs.Add(Basics.GetSupportMaterialColor(cr.options.wallColors, mat.Id));
                            objs.AddRange(mat.GetReportValues());

                            data.Add(objs);
                        }

                        //create TableReport and add to subreport
                        TableReport matTable = new TableReport();
                        matTable.SetData(data, "tableStyleGrayWhiteBorderUnitRow", cols);
                        matTable.CreateTable();
                        AddSubreport(matTable);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Joist counterpart of CreateWallMatsExtraTables, with the same layout. The color comes
        /// from Basics.GetJoistMaterialColor over cr.options.wallColors.
        /// </summary>
        private void CreateJoistMatsExtraTables(List<List<MaterialJoist>> joistMatsByType)
        {
            try
            {
                //columm content
                foreach (List<MaterialJoist> items in joistMatsByType)
                {
                    List<ReportColumnParams> colParams = items[0].GetReportColumnParams();

                    //columm definition
                    if (colParams.Count > 0)
                    {
                        List<ColDesc> cols = new List<ColDesc>();

                        cols.Add(new ColDesc(360, Text_MINEA_Basics.CR_TableRowCaption_JoistType, "", 0, "", TextAlignment.MiddleLeft));
                        cols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleLeft));

                        for (var i = 0; i < colParams.Count; i++)
                        {
                            var param = colParams[i];

                            string format = "";
                            if (param.Format != "" && !param.Format.Contains("{")) format = "{0:" + param.Format + "}";
                            else format = param.Format;

                            cols.Add(new ColDesc(param.Width, param.Header, param.Unit, 2 + i, format, TextAlignment.MiddleRight));
                        }

                        //create data for table
                        List<List<object>> data = new List<List<object>>();

                        foreach (MaterialJoist mat in items)
                        {
                            List<object> objs = new List<object>();
                            objs.Add(mat.Name);
                            objs.Add(Basics.GetJoistMaterialColor(cr.options.wallColors, mat.Id));
                            objs.AddRange(mat.GetReportValues());

                            data.Add(objs);
                        }

                        //create TableReport and add to subreport
                        TableReport matTable = new TableReport();
                        matTable.SetData(data, "tableStyleGrayWhiteBorderUnitRow", cols);
                        matTable.CreateTable();
                        AddSubreport(matTable);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Detail tables for slab or roof groups. desc supplies the first column's header, so the
        /// same method serves both. There is no color column, so the name column is 380 wide, which
        /// equals the 360 name plus 20 color widths used by the other tables.
        /// </summary>
        private void CreateSlabMatsExtraTables(List<List<MaterialSlab>> slabMatsByType, string desc)
        {
            try
            {
                //columm content
                foreach (List<MaterialSlab> items in slabMatsByType)
                {
                    List<ReportColumnParams> colParams = items[0].GetReportColumnParams();

                    //columm definition
                    if (colParams.Count > 0)
                    {
                        List<ColDesc> cols = new List<ColDesc>();

                        cols.Add(new ColDesc(380, desc, "", 0, "", TextAlignment.MiddleLeft));

                        for (var i = 0; i < colParams.Count; i++)
                        {
                            var param = colParams[i];

                            string format = "";
                            if (param.Format != "" && !param.Format.Contains("{")) format = "{0:" + param.Format + "}";
                            else format = param.Format;

                            // With no color column, the material's columns start at data index 1
                            // instead of 2.
                            cols.Add(new ColDesc(param.Width, param.Header, param.Unit, 1 + i, format, TextAlignment.MiddleRight));
                        }

                        //create data for table
                        List<List<object>> data = new List<List<object>>();

                        foreach (MaterialSlab mat in items)
                        {
                            // Rows hold only the name followed by GetReportValues, matching the
                            // one-column offset above.
                            List<object> objs = new List<object>();
                            objs.Add(mat.Name);
                            objs.AddRange(mat.GetReportValues());

                            data.Add(objs);
                        }

                        //create TableReport and add to subreport
                        TableReport matTable = new TableReport();
                        matTable.SetData(data, "tableStyleGrayWhiteBorderUnitRow", cols);
                        matTable.CreateTable();
                        AddSubreport(matTable);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds licData from scratch, with one WallLicMaterialData row per distinct licensed
        /// DIN EN wall product among Basics.usedMaterialTypes. The ref argument is replaced, so any
        /// list the caller passed in is discarded. Distinctness is tracked in licGroups by
        /// concatenating LicenceGroup, the short name from LicencedMasonry_Data.GetShortName and
        /// LicenseName, so two materials sharing all three parts yield one row.
        /// </summary>
        private void CreateLicProductsTable(ref List<TableData> licData)
        {
            try
            {
                List<string> licGroups = new List<string>();
                licData = new List<TableData>();

                foreach (Basics.MaterialCounter mat in Basics.usedMaterialTypes)
                {
                    MaterialWall m = null;
                    // Scans the whole library without stopping, so if several MaterialWall entries
                    // share the Id, the last one wins. If none matches, m stays null and the
                    // counter is skipped.
                    foreach (Material mLib in Basics.matLists.materials)
                    {
                        if (mLib is MaterialWall && mLib.Id == mat.materialType)
                            m = (MaterialWall)mLib;
                    }

                    if (m != null && m is MaterialLicencedMasonryDIN_EN)
                    {
                        MaterialLicencedMasonryDIN_EN licM = m as MaterialLicencedMasonryDIN_EN;

                        if (!licGroups.Contains(licM.LicenceGroup + LicencedMasonry_Data.GetShortName(licM.LicenceGroup, licM.LicenseName, 2) + licM.LicenseName))
                        {
                            licGroups.Add(licM.LicenceGroup + LicencedMasonry_Data.GetShortName(licM.LicenceGroup, licM.LicenseName, 2) + licM.LicenseName);
                            licData.Add(new WallLicMaterialData(licM.LicenceGroup, LicencedMasonry_Data.GetShortName(licM.LicenceGroup, licM.LicenseName, 2), licM.LicenseName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the section in a fixed order: page header and bookmark, walls, supports, joists,
        /// and then slabs and roof unless cr.norm.simpleEvidenceOnly is set. A category's caption
        /// and tables appear only when at least one used material was found for it.
        /// </summary>
        private void CreateNewMatTables()
        {
            try
            {
                //wall definitions
                AddPageHeader("Materialdaten");
                SetLastBookmark();

                List<List<MaterialWall>> wallMatsByType = new List<List<MaterialWall>>();
                List<TableData> wallData = new List<TableData>();

                bool licProduct = false;
                bool licProductEN_DIN = false;

                // Walls are driven by the usage counters in Basics.usedMaterialTypes. Each
                // counter's materialType Id is resolved to a MaterialWall from the library, and
                // the counter itself is also passed to WallMaterialData.
                foreach (Basics.MaterialCounter mat in Basics.usedMaterialTypes)
                {
                    MaterialWall m = null;
                    foreach (Material mLib in Basics.matLists.materials)
                    {
                        if (mLib is MaterialWall && mLib.Id == mat.materialType)
                            m = (MaterialWall)mLib;
                    }

                    if (m != null)
                    {
                        wallData.Add(new WallMaterialData(m, cr.options.wallColors, mat));
                        CollectWallTypes(m, wallMatsByType, ref licProduct, ref licProductEN_DIN);
                    }
                }

                if (wallData.Count > 0)
                {
                    AddCaption("Wandscheibentypen:");

                    TableReport wallMats = new TableReport();
                    wallMats.SetData(wallData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallMaterialDefinition);
                    wallMats.CreateTable();
                    AddSubreport(wallMats);

                    CreateWallMatsExtraTables(wallMatsByType);

                    // The general licence disclaimer follows the wall detail tables if any wall
                    // material is a MaterialLicencedMasonry.
                    if (licProduct) AddText(Text_MINEA_Basics.CR_Text_LicenceProduct_Disclaimer);
                    
                    // The DIN EN disclaimer text is added even when the licensed product table
                    // comes out empty.
                    if (licProductEN_DIN)
                    {
                        List<TableData> licData = new List<TableData>();
                        CreateLicProductsTable(ref licData);

                        if (licData.Count > 0)
                        {
                            AddCaption("Verwendete Zulassungsprodukte:");

                            TableReport licClasses = new TableReport();
                            licClasses.SetData(licData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallLicMaterialDefinition);
                            licClasses.CreateTable();
                            AddSubreport(licClasses);
                        }

                        AddText(Text_MINEA_Basics.CR_Text_LicenceProduct_Disclaimer_DIN_EN);
                    }
                }

                //support definition
                List<List<MaterialSupport>> supMatsByType = new List<List<MaterialSupport>>();
                List<TableData> supData = new List<TableData>();

                bool licProductSup = false;

                // Supports and joists are taken from the library lists and kept only if some floor
                // references them. Walls, by contrast, come from the usage counters.
                foreach (MaterialSupport mat in Basics.matLists.materialsSupport)
                {
                    if (SupMatUsed(mat))
                    {
                        supData.Add(new SupportMaterialData(mat, cr.options.wallColors));
                        CollectSupportTypes(mat, supMatsByType, ref licProductSup);
                    }
                }

                if (supData.Count > 0)
                {
                    AddCaption("Stützentypen:");

                    TableReport supMats = new TableReport();
                    supMats.SetData(supData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportMaterialDefinition);
                    supMats.CreateTable();
                    AddSubreport(supMats);

                    CreateSupMatsExtraTables(supMatsByType);

                    if (licProductSup) AddText(Text_MINEA_Basics.CR_Text_LicenceProduct_Disclaimer);
                }

                //joist definition
                List<List<MaterialJoist>> joistMatsByType = new List<List<MaterialJoist>>();
                List<TableData> joistData = new List<TableData>();

                foreach (MaterialJoist mat in Basics.matLists.materialsJoist)
                {
                    if (JoistMatUsed(mat))
                    {
                        joistData.Add(new JoistMaterialData(mat, cr.options.wallColors));
                        CollectJoistTypes(mat, joistMatsByType);
                    }
                }

                if (joistData.Count > 0)
                {
                    AddCaption("Unterzugtypen:");

                    TableReport joistMats = new TableReport();
                    joistMats.SetData(joistData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.joistMaterialDefinition);
                    joistMats.CreateTable();
                    AddSubreport(joistMats);

                    CreateJoistMatsExtraTables(joistMatsByType);
                }

                // Slab and roof tables are produced only when the norm is not limited to simple
                // evidence.
                if (cr.norm.simpleEvidenceOnly == false)
                {
                    //slab definition
                    List<List<MaterialSlab>> slabMatsByType = new List<List<MaterialSlab>>();
                    List<List<MaterialSlab>> roofMatsByType = new List<List<MaterialSlab>>();

                    List<TableData> slabData = new List<TableData>();
                    List<TableData> roofData = new List<TableData>();

                    foreach (MaterialSlab mat in Basics.matLists.materialsSlab)
                    {
                        if (SlabMatUsed(mat))
                        {
                            slabData.Add(new SlabMaterialData(mat));
                            CollectSlabTypes(mat, slabMatsByType);
                        }
                    }

                    //roof slap definition
                    if (cr.building.floors[cr.building.floors.Count - 1].slab.Material != null)
                    {
                        roofData.Add(new SlabMaterialData(cr.building.floors[cr.building.floors.Count - 1].slab.Material));
                        List<MaterialSlab> roof = new List<MaterialSlab>();
                        roof.Add(cr.building.floors[cr.building.floors.Count - 1].slab.Material);
                        roofMatsByType.Add(roof);
                    }

                    if (slabData.Count > 0)
                    {
                        AddCaption("Deckentypen:");

                        TableReport slabMats = new TableReport();
                        slabMats.SetData(slabData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.slabMaterialDefinition);
                        slabMats.CreateTable();
                        AddSubreport(slabMats);

                        // The regular slab types use their own row caption; the roof tables below
                        // reuse the same method with the roof caption.
                        CreateSlabMatsExtraTables(slabMatsByType, Text_MINEA_Basics.CR_TableRowCaption_SlabType);
                    }

                    if (roofData.Count > 0)
                    {
                        AddCaption("Dachtyp:");

                        TableReport roofMats = new TableReport();
                        roofMats.SetData(roofData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.slabMaterialDefinition);
                        roofMats.CreateTable();
                        AddSubreport(roofMats);

                        CreateSlabMatsExtraTables(roofMatsByType, Text_MINEA_Basics.CR_TableRowCaption_RoofType);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #region Designer
        /// <summary>
        /// Designer container; it stays null unless components are added, and it is released in
        /// Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base report
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the resource-stored Detail settings and registers the Detail and margin bands.
        /// The constructor runs it before storing cr.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Material));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // Bands
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        /// <summary>
        /// Source of building, options and norm for every method here; assigned only in the
        /// constructor.
        /// </summary>
        private CustomReport cr;

        #region Construktoren
        public CustomReport_Material(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }
        #endregion
        #region Funktionen

        /// <summary>
        /// Public entry point, to be used after construction. Any exception escaping
        /// CreateNewMatTables is discarded here as well, so the caller never sees a failure.
        /// </summary>
        public void CreateMatTables()
        {
            try
            {
                CreateNewMatTables();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion



    }
}
