/*
 * Reads a structural-model workbook into one in-memory Data object, one worksheet at a time,
 * turning each table row into a model object keyed by its trimmed name. FromFile opens the
 * workbook and calls the loaders in dependency order, because later loaders look names up in
 * dictionaries that earlier ones built. When a referenced name is not defined, the loader inserts
 * a placeholder object into the shared dictionary, so the placeholder also ends up in the final
 * result and later references reuse it. Blank or repeated names, absent worksheets and unreadable
 * properties are reported through the class logger instead of being thrown. The nested Properties
 * class reads the key/value sheets that hold the project and model headers.
 */
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SAF
{
    /// <summary>
    /// Holds one loaded model: two header objects plus name-keyed dictionaries of elements. The
    /// static loaders can also be called one at a time. Each loader that resolves references needs
    /// the dictionaries it looks names up in, and it changes those dictionaries when it adds
    /// placeholders.
    /// </summary>
    public class Data
    {
        public Project Project { get; set; }
        public Model Model { get; set; }

        /// <summary>
        /// Each dictionary is keyed by the trimmed Name cell of its sheet. Besides the rows of its
        /// own sheet, a dictionary can hold placeholder entries that other loaders added when they
        /// met a name not defined there.
        /// </summary>
        public Dictionary<string, Node> Nodes { get; set; }
        public Dictionary<string, Material> Materials { get; set; }
        public Dictionary<string, CrossSection> CrossSections { get; set; }
        public Dictionary<string, CurveEdge> CurveEdges { get; set; }
        public Dictionary<string, CurveMember> CurveMembers { get; set; }
        public Dictionary<string, SurfaceMember> SurfaceMembers { get; set; }
        public Dictionary<string, SurfaceMemberOpening> Openings { get; set; }
        #region "logging properties"

        /// <summary>
        /// Keys for properties attached to structured log events: the worksheet a message refers
        /// to, and the row label, object name or property name it concerns. A log target can use
        /// them to show where in the workbook a problem lies.
        /// </summary>
        public static readonly string LogPropWS = "worksheet";
        public static readonly string LogPropID = "id";
        #endregion
        /// <summary>
        /// Class-wide logger shared by the loaders, the helpers and the nested Properties class.
        /// </summary>
        internal static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        #region "loading methods"
        /**********************************
         * Loading from file
         *********************************/
        /// <summary>
        /// Load all data from a SAF file.
        /// </summary>
        public static Data FromFile(string filename)
        {
            // Checking up front makes an absent path fail before any workbook is opened or any
            // culture scope is entered.
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException();
            }

            // This scope covers every loader call below. Each loader also opens its own invariant
            // scope, so a loader parses numbers and dates the same way when it is called on its
            // own.
            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {
                IXLWorkbook workbook = new XLWorkbook(filename);

                Data result = new Data();
                // Order matters. Project and Model stand alone. Nodes come first because every
                // geometric loader references them. Cross-sections need materials, openings and
                // edges need surface members, and curve members need cross-sections. Placeholders
                // created by a later loader go into dictionaries already stored on result, so they
                // show up in the returned data.
                result.Project = LoadProject(workbook);
                result.Model = LoadModel(workbook);
                // The node loader returns null rather than an empty dictionary when its sheet is
                // absent or holds only a header row. The coalescing keeps Nodes non-null for the
                // loaders that follow, which throw on a null dictionary.
                result.Nodes = LoadStructuralPointConnections(workbook) ?? new Dictionary<string, Node>();
                result.Materials = LoadStructuralMaterials(workbook);
                result.CrossSections = LoadCrossSections(workbook, result.Materials);
                result.SurfaceMembers = LoadSurfacMembers(workbook, result.Nodes, result.Materials);
                result.Openings = LoadSurfaceMemberOpenings(workbook, result.Nodes, result.SurfaceMembers);
                result.CurveEdges = LoadCurveEdges(workbook, result.Nodes, result.SurfaceMembers, result.Materials);
                // No varying-member dictionary is loaded, so null goes to the last parameter,
                // which LoadCurveMembers does not check for null.
                result.CurveMembers = LoadCurveMembers(workbook, result.CrossSections, result.Nodes, result.Materials, null);

                return result;
            }
        }

        /// <summary>
        /// Reads the StructuralPointConnection table into nodes with X, Y and Z coordinates in
        /// metres. Unlike the other table loaders, it returns null when TryGetWorksheet finds no
        /// usable sheet. FromFile replaces that null with an empty dictionary, but direct callers
        /// must handle it themselves.
        /// </summary>
        public static Dictionary<string, Node> LoadStructuralPointConnections(IXLWorkbook workbook)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException();
            }

            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {
                string worksheetName = "StructuralPointConnection";

                // Try to get the target worksheet, exit if it doesn't exist
                IXLWorksheet worksheet = TryGetWorksheet(workbook, worksheetName);
                if (worksheet == null)
                {
                    return null;
                }

                // Verify headers
                IXLTable table = worksheet.GetOrCreateTable("tblStructuralPointConnection");

                // Only these four headers are required. Id is read through headerIndices like any
                // other column, but it is not part of the required list.
                table.VerifyHeaders(new List<string> { "Name", "Coordinate X [m]", "Coordinate Y [m]", "Coordinate Z [m]" });
                // Cells below are looked up by header text through this map, not by fixed column
                // numbers.
                Dictionary<string, int> headerIndices = table.GetHeaderIndices();

                Dictionary<string, Node> result = new Dictionary<string, Node>();
                foreach (var row in table.DataRange.Rows())
                {
                    string name = row.Get<string>("Name", headerIndices)?.Trim();
                    // IsValidName logs and rejects a row whose name is empty or already loaded, so
                    // the first row with a given name wins.
                    if (!IsValidName(name, result, row))
                    {
                        continue;
                    }
                    double x = row.Get("Coordinate X [m]", headerIndices, 0.0);
                    double y = row.Get("Coordinate Y [m]", headerIndices, 0.0);
                    double z = row.Get("Coordinate Z [m]", headerIndices, 0.0);
                    Node node = new Node(name, x, y, z) {
                        Id = row.Get<string>("Id", headerIndices)?.Trim()
                    };
                    result.Add(name, node);
                }
                return result;
            }
        }

        /// <summary>
        /// Reads the StructuralMaterial table. Name, Type and Quality are required and go to the
        /// constructor; the other columns set optional properties with 0.0 or null fallbacks. This
        /// dictionary must exist before cross-sections and surfaces load, because those loaders
        /// look material names up here and add placeholders to it.
        /// </summary>
        public static Dictionary<string, Material> LoadStructuralMaterials(IXLWorkbook workbook)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException();
            }

            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {
                string worksheetName = "StructuralMaterial";
                IXLWorksheet worksheet = TryGetWorksheet(workbook, worksheetName);
                if (worksheet == null)
                {
                    return new Dictionary<string, Material>();
                }

                IXLTable table = worksheet.GetOrCreateTable("tblStructuralMaterial");

                table.VerifyHeaders(new List<string> { "Name", "Type", "Quality" });
                Dictionary<string, int> headerIndices = table.GetHeaderIndices();

                Dictionary<string, Material> result = new Dictionary<string, Material>();
                foreach (var row in table.DataRange.Rows())
                {
                    string name = row.Get<string>("Name", headerIndices)?.Trim();
                    if (!IsValidName(name, result, row))
                    {
                        continue;
                    }
                    // The trimmed text becomes a MaterialType through an explicit cast, so the
                    // accepted spellings are set by that type's conversion, not here.
                    MaterialType type = (MaterialType)row.Get<string>("Type", headerIndices)?.Trim();
                    string quality = row.Get<string>("Quality", headerIndices)?.Trim();
                    Material mat =
                        new Material(name, type, quality)
                        {
                            SubType = row.Get<string>("Subtype", headerIndices)?.Trim(),
                            UnitMass = row.Get("Unit mass [kg/m3]", headerIndices, 0.0),
                            EModulus = row.Get("E modulus [MPa]", headerIndices, 0.0),
                            GModulus = row.Get("G modulus [MPa]", headerIndices, 0.0),
                            PoissonCoeff = row.Get("Poisson Coefficient", headerIndices, 0.0),
                            ThermalExpansion = row.Get("Thermal expansion [1/K]", headerIndices, 0.0),
                            DesignProperties = row.Get<string>("Design properties", headerIndices)?.Trim(),
                            Id = row.Get<string>("Id", headerIndices),
                        };
                    // The key is mat.Name, the same trimmed name that IsValidName checked for
                    // duplicates.
                    result.Add(mat.Name, mat);
                }
                return result;
            }
        }

        /// <summary>
        /// Reads the Model sheet as key/value rows, not as a table. With no usable sheet it returns
        /// a model with LCS ZYX and a null version, and it logs neither warning below. Most text
        /// properties go through the indexer, which gives null for an absent key without logging.
        /// Properties read through GetOrDefault log a warning when absent and take the given
        /// default, so an absent Created becomes default(DateTime).
        /// </summary>
        public static Model LoadModel(IXLWorkbook workbook)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException();
            }

            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {
                IXLWorksheet worksheet = TryGetWorksheet(workbook, "Model");
                if (worksheet == null)
                {
                    return new Model(LCS_CrossSection.ZYX, null);
                }

                // RangeUsed spans every used column. So each key comes from the first cell of a
                // row, and its value comes from the cell in the last column of the used range for
                // that row.
                Properties props = Properties.FromRowData(worksheet.RangeUsed());

                LCS_CrossSection lcs = (LCS_CrossSection)props["LCS of cross-section"]?.GetString()?.Trim();
                // When the sheet has no version key, the default is SafVersionString itself, so
                // the comparison below passes and no version warning is logged. Only a present,
                // different value triggers the warning.
                string saf_version = props.GetOrDefault("SAF Version", Data.SafVersionString).Trim();
                // The global coordinate system and unit system defaults are cast to string. That
                // way the sheet text and the default go through the same string-to-type cast on
                // the way back.
                Model model = new Model(lcs, saf_version)
                {
                    Description = props["Description"]?.GetString()?.Trim(),
                    Discipline = props["Discipline"]?.GetString()?.Trim(),
                    LevelOfDetail = props["Level of detail"]?.GetString()?.Trim(),
                    Status = props["Status"]?.GetString()?.Trim(),
                    Owner = props["Owner"]?.GetString()?.Trim(),
                    RevisionNumber = props["Revision number"]?.GetString()?.Trim(),
                    Created = props.GetOrDefault<DateTime>("Created"),
                    LastUpdate = props.GetOrDefault<DateTime>("Last update"),
                    SourceType = props["Source type"]?.GetString()?.Trim(),
                    SourceApplication = props.GetOrDefault("Source application", "Tortetra Engineer"),
                    Name = props["Name"]?.GetString()?.Trim(),
                    SourceCompany = props["Source company"]?.GetString()?.Trim(),
                    GlobalCoords = (CoordinateSystem)props.GetOrDefault<string>("Global coordinate system", (string)CoordinateSystem.Z_VERTICAL),
                    SystemOfUnits = (UnitSystem)props.GetOrDefault<string>("System of units", (string)UnitSystem.METRIC),
                    IgnoredObjects = props["Ignored objects"]?.GetString()?.Trim(),
                    IgnoredGroups = props["Ignored groups"]?.GetString()?.Trim()
                };

                // The comparison is exact string equality after trimming. A value such as "1.0"
                // logs a warning, but the model is still returned and loading goes on.
                if (model.SAF_Version != SafVersionString)
                {
                    NLog.LogEventInfo logEvent = new NLog.LogEventInfo(NLog.LogLevel.Warn, Log.Name, string.Format(SAF.Properties.strings.version_not_supported, model.SAF_Version));
                    logEvent.Properties[LogPropWS] = "Model";
                    logEvent.Properties[LogPropID] = "SAF Version";
                    Log.Log(logEvent);
                }

                // Systems with a negative vertical axis are only reported at Info level; the value
                // stays in the model unchanged.
                if (model.GlobalCoords == CoordinateSystem.MINUS_X_VERTICAL ||
                    model.GlobalCoords == CoordinateSystem.MINUS_Y_VERTICAL ||
                    model.GlobalCoords == CoordinateSystem.MINUS_Z_VERTICAL)
                {
                    NLog.LogEventInfo logEvent = new NLog.LogEventInfo(NLog.LogLevel.Info, Log.Name, string.Format(SAF.Properties.strings.global_lcs_not_supported, (string)model.GlobalCoords));
                    logEvent.Properties[LogPropWS] = "Model";
                    logEvent.Properties[LogPropID] = "Global coordinate system";
                    Log.Log(logEvent);
                }

                return model;
            }
        }

        /// <summary>
        /// Reads the Project sheet as key/value rows confined to two columns. An absent or
        /// header-only sheet yields a Project with all properties at their defaults.
        /// </summary>
        public static Project LoadProject(IXLWorkbook workbook)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException();
            }

            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {
                IXLWorksheet worksheet = TryGetWorksheet(workbook, "Project");
                if (worksheet == null)
                {
                    return new Project();
                }


                // The range runs from the first to the last used row, but covers only the first
                // used column and the next one, so LastCell in each row is the value column.
                // Example: if data start in column B, keys come from B and values from C, and
                // anything in D or beyond is ignored.
                int firstRow = worksheet.FirstRowUsed().RowNumber();
                int lastRow = worksheet.LastRowUsed().RowNumber();
                int firstCol = worksheet.FirstColumnUsed().ColumnNumber();
                Properties props = Properties.FromRowData(
                    worksheet.Range(firstRow, firstCol, lastRow, firstCol + 1));

                return new Project
                {
                    Name = props["Name"]?.GetString()?.Trim(),
                    Description = props["Description"]?.GetString()?.Trim(),
                    ProjectNumber = props["Project nr."]?.GetString()?.Trim(),
                    Created = props.GetOrDefault<DateTime>("Created"),
                    LastUpdate = props.GetOrDefault<DateTime>("Last update"),
                    ProjectType = props["Project type"]?.GetString()?.Trim(),
                    ProjectKind = props["Project kind"]?.GetString()?.Trim(),
                    BuildingType = props["Building type"]?.GetString()?.Trim(),
                    Status = props["Status"]?.GetString()?.Trim(),
                    Location = props["Location"]?.GetString()?.Trim(),
                };
            }
        }

        /// <summary>
        /// Reads the StructuralSurfaceMember table. Each row's material, node and internal-node
        /// names are resolved against the dictionaries passed in. An undefined name adds a
        /// placeholder to that dictionary, so the caller's allNodes and allMaterials grow as a side
        /// effect. This must run after nodes and materials load and before openings and curve
        /// edges, which look surfaces up in the result.
        /// </summary>
        public static Dictionary<string, SurfaceMember> LoadSurfacMembers(
            IXLWorkbook workbook, 
            Dictionary<string, Node> allNodes, 
            Dictionary<string, Material> allMaterials)
        {
            // Parameter null checks
            if (workbook == null)
            {
                throw new ArgumentNullException("workbook cannot be null.");
            }

            if (allNodes == null)
            {
                throw new ArgumentNullException("allNodes cannot be null.");
            }

            if (allMaterials == null)
            {
                throw new ArgumentNullException("allMaterials cannot be null.");
            }

            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {

                // Try to get the target worksheet, exit if it doesn't exist
                IXLWorksheet worksheet = TryGetWorksheet(workbook, "StructuralSurfaceMember");
                if (worksheet == null)
                {
                    return new Dictionary<string, SurfaceMember>();
                }

                // Verify headers
                IXLTable table = worksheet.GetOrCreateTable("tblStructuralSurfaceMember");
                table.VerifyHeaders(new List<string>
                {
                    "Name", "Material", "Thickness [mm]", "Nodes", "Edges", "LCS Type",
                    "Coordinate X [m]", "Coordinate Y [m]", "Coordinate Z [m]",
                });
                Dictionary<string, int> headerIndices = table.GetHeaderIndices();

                Dictionary<string, SurfaceMember> result = new Dictionary<string, SurfaceMember>();

                foreach (var row in table.DataRange.Rows())
                {
                    string name = row.Get<string>("Name", headerIndices)?.Trim();
                    if (!IsValidName(name, result, row))
                    {
                        continue;
                    }

                    string matName = row.Get<string>("Material", headerIndices)?.Trim();
                    // An undefined material name gets a concrete C20/25 placeholder that is stored
                    // in allMaterials. A second surface naming the same material then finds and
                    // shares that placeholder instead of creating another.
                    Material mat = (allMaterials.ContainsKey(matName) ? allMaterials[matName] : AddDummyMaterial(allMaterials, matName));

                    // Thickness is read as a list of numbers, each parsed by double.Parse. That
                    // method uses the current culture, which is invariant here, so a dot is the
                    // decimal separator.
                    List<double> thickness = row.GetList("Thickness [mm]", headerIndices, double.Parse, 0.0);
                    // Each node name is trimmed before lookup. An undefined name becomes a
                    // placeholder node at the origin instead of being dropped.
                    List<Node> nodes = row.GetList(
                        "Nodes",
                        headerIndices,
                        s => (allNodes.Keys.Contains(s.Trim()) ? allNodes[s.Trim()] : AddDummyNode(allNodes, s.Trim())),
                        null);
                    // Each edge entry is trimmed and cast to EdgeType; the null argument is the
                    // fallback passed to GetList, as for Nodes.
                    List<EdgeType> edges = row.GetList(
                        "Edges",
                        headerIndices,
                        s => (EdgeType)s?.Trim(),
                        null);

                    LCS_Surface lcsType = (LCS_Surface)row.Get<string>("LCS Type", headerIndices)?.Trim();
                    double x = row.Get("Coordinate X [m]", headerIndices, 0d);
                    double y = row.Get("Coordinate Y [m]", headerIndices, 0d);
                    double z = row.Get("Coordinate Z [m]", headerIndices, 0d);

                    // Internal nodes follow the same resolve-or-placeholder rule as Nodes, but
                    // without an explicit fallback argument. ColorTranslator.FromHtml turns HTML
                    // colour text, such as #RRGGBB or a colour name, into a Color.
                    SurfaceMember member = new SurfaceMember(
                        name, mat, thickness, nodes, edges, lcsType, x, y, z)
                    {
                        Type = row.Get<string>("Type", headerIndices)?.Trim(),
                        ThicknessType = (ThicknessType)row.Get<string>("Thickness type", headerIndices)?.Trim(),
                        SystemPlaneAt = (PlanePosition)row.Get<string>("System plane at", headerIndices)?.Trim(),
                        InternalNodes = row.GetList("Internal nodes", headerIndices, s => (allNodes.ContainsKey(s.Trim()) ? allNodes[s.Trim()] : AddDummyNode(allNodes, s.Trim()))),
                        ParentID = row.Get<string>("Parent ID", headerIndices)?.Trim(),
                        Layer = row.Get<string>("Layer", headerIndices)?.Trim(),
                        LCS_Rot = row.Get("LCS Rotation [deg]", headerIndices, 0d),
                        Eccentricity = row.Get("Eccentricity ez [mm]", headerIndices, 0d),
                        Shape = (Shape)row.Get<string>("Shape", headerIndices)?.Trim(),
                        BehaviorInAnalysis = (AnalysisBehavior_Surface)row.Get<string>("Behavior in analysis", headerIndices)?.Trim(),
                        Color = System.Drawing.ColorTranslator.FromHtml(row.Get<string>("Color", headerIndices)?.Trim()),
                        Id = row.Get<string>("Id", headerIndices)?.Trim(),
                    };
                    result.Add(name, member);
                }

                return result;
            }
        }

        /// <summary>
        /// Reads the StructuralSurfaceMemberOpening table. An opening whose "2D Member" is not in
        /// allSurfaceMembers is logged as an error and skipped; it does not get a placeholder
        /// parent, unlike a curve edge. Undefined node names still get placeholders in allNodes.
        /// </summary>
        public static Dictionary<string, SurfaceMemberOpening> LoadSurfaceMemberOpenings(
            IXLWorkbook workbook, 
            Dictionary<string, Node> allNodes, 
            Dictionary<string, SurfaceMember> allSurfaceMembers)
        {
            // Parameter null checks
            if (workbook == null)
            {
                throw new ArgumentNullException("workbook cannot be null.");
            }

            if (allNodes == null)
            {
                throw new ArgumentNullException("allNodes cannot be null.");
            }

            if (allSurfaceMembers == null)
            {
                throw new ArgumentNullException("allSurfaceMembers cannot be null.");
            }

            // Save current Culture for later, and change it to InvariantCulture
            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {
                string worksheetName = "StructuralSurfaceMemberOpening";

                // Try to get the target worksheet, exit if it doesn't exist
                IXLWorksheet worksheet = TryGetWorksheet(workbook, worksheetName);
                if (worksheet == null)
                {
                    return new Dictionary<string, SurfaceMemberOpening>();
                }

                // Verify headers
                IXLTable table = worksheet.GetOrCreateTable("tblStructuralSurfaceMemberOpening");
                table.VerifyHeaders(new List<string> { "Name", "2D Member", "Nodes", "Edges", });
                Dictionary<string, int> headerIndices = table.GetHeaderIndices();

                Dictionary<string, SurfaceMemberOpening> result = new Dictionary<string, SurfaceMemberOpening>();

                foreach (IXLTableRow row in table.DataRange.Rows())
                {
                    string name = row.Get<string>("Name", headerIndices)?.Trim();
                    if (!IsValidName(name, result, row))
                    {
                        continue;
                    }

                    string parentMemberName = row.Get<string>("2D Member", headerIndices)?.Trim();
                    // A row skipped here never adds its name to result. A later row with the same
                    // name is therefore loaded, not reported as a duplicate.
                    if (!allSurfaceMembers.ContainsKey(parentMemberName))
                    {
                        NLog.LogEventInfo logEvent = new NLog.LogEventInfo(NLog.LogLevel.Error, Log.Name, SAF.Properties.strings.parent_surface_not_defined);
                        logEvent.Properties[LogPropWS] = worksheetName;
                        logEvent.Properties[LogPropID] = name;
                        Log.Log(logEvent);
                        continue;
                    }
                    SurfaceMember parentSurface = allSurfaceMembers[parentMemberName];
                    List<Node> nodes = row.GetList(
                        "Nodes",
                        headerIndices,
                        s => allNodes.Keys.Contains(s.Trim()) ? allNodes[s.Trim()] : AddDummyNode(allNodes, s.Trim()),
                        null);
                    List<EdgeType> edges = row.GetList(
                        "Edges",
                        headerIndices,
                        s => (EdgeType)s?.Trim(),
                        null);

                    SurfaceMemberOpening opening = new SurfaceMemberOpening(
                        name, parentSurface, nodes, edges) { Id = row.Get<string>("Id", headerIndices)?.Trim() };
                    result.Add(name, opening);
                }

                return result;
            }
        }

        /// <summary>
        /// Reads the StructuralCurveEdge table. An undefined parent surface is replaced by a
        /// placeholder surface in allSurfaceMembers, which also adds a placeholder material to
        /// allMaterials; that is why this loader takes the materials dictionary. FromFile loads
        /// openings before this, so placeholder surfaces created here are never seen by the opening
        /// loader.
        /// </summary>
        public static Dictionary<string, CurveEdge> LoadCurveEdges(
            IXLWorkbook workbook, 
            Dictionary<string, Node> allNodes,
            Dictionary<string, SurfaceMember> allSurfaceMembers,
            Dictionary<string, Material> allMaterials)
        {
            // Parameter null checks
            if (workbook == null)
            {
                throw new ArgumentNullException("workbook cannot be null.");
            }

            if (allNodes == null)
            {
                throw new ArgumentNullException("allNodes cannot be null.");
            }

            if (allSurfaceMembers == null)
            {
                throw new ArgumentNullException("allSurfaceMembers cannot be null.");
            }

            if (allMaterials == null)
            {
                throw new ArgumentNullException("allMaterials cannot be null.");
            }

            // Save current Culture for later, and change it to InvariantCulture
            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {
                string worksheetName = "StructuralCurveEdge";

                // Try to get the target worksheet, exit if it doesn't exist
                IXLWorksheet worksheet = TryGetWorksheet(workbook, worksheetName);
                if (worksheet == null)
                {
                    return new Dictionary<string, CurveEdge>();
                }

                // Verify headers
                IXLTable table = worksheet.GetOrCreateTable("tblStructuralCurveEdge");
                table.VerifyHeaders(new List<string> { "Name", "2D member", "Name", "Segments" });
                Dictionary<string, int> headerIndices = table.GetHeaderIndices();

                Dictionary<string, CurveEdge> result = new Dictionary<string, CurveEdge>();

                foreach (IXLTableRow row in table.DataRange.Rows())
                {
                    string name = row.Get<string>("Name", headerIndices)?.Trim();
                    if (!IsValidName(name, result, row))
                    {
                        continue;
                    }

                    string parentMemberName = row.Get<string>("2D member", headerIndices)?.Trim();
                    // Example: if the parent "S9" is not defined, a surface "S9" is added, with a
                    // placeholder material named "S9 dummy material".
                    SurfaceMember parentSurface = (
                        allSurfaceMembers.ContainsKey(parentMemberName) ? 
                        allSurfaceMembers[parentMemberName] : 
                        AddDummySurfaceMember(allSurfaceMembers, allMaterials, parentMemberName));
                    List<Node> nodes = row.GetList("Nodes", headerIndices, s => allNodes.ContainsKey(s.Trim()) ? allNodes[s.Trim()] : AddDummyNode(allNodes, s.Trim()), null);
                    // Segment entries are trimmed and cast one by one to Segment.
                    List<Segment> segments = row.GetList("Segments", headerIndices, s => (Segment)s?.Trim(), null);

                    CurveEdge curveEdge = new CurveEdge(name, parentSurface, nodes, segments)
                    {
                        Id = row.Get<string>("Id", headerIndices)?.Trim(),
                    };
                    result.Add(name, curveEdge);
                }
                return result;
            }
        }

        /// <summary>
        /// Reads the StructuralCrossSection table. Only parametric rows are built from their own
        /// values. Every other type is logged as unsupported and replaced by a parametric rectangle
        /// with parameters 300 and 500 under the same name, so curve members that reference it
        /// still resolve.
        /// </summary>
        public static Dictionary<string, CrossSection> LoadCrossSections(IXLWorkbook workbook, Dictionary<string, Material> allMaterials)
        {
            // Parameter null checks
            if (workbook == null)
            {
                throw new ArgumentNullException("workbook cannot be null.");
            }

            if (allMaterials == null)
            {
                throw new ArgumentNullException("allMaterials cannot be null.");
            }

            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {
                string worksheetName = "StructuralCrossSection";
                IXLWorksheet worksheet = TryGetWorksheet(workbook, worksheetName);
                if (worksheet == null)
                {
                    return new Dictionary<string, CrossSection>();
                }

                IXLTable table = worksheet.GetOrCreateTable("tblStructuralCrossSection");
                table.VerifyHeaders(new List<string> { "Name", "Material", "Cross-section type" });
                Dictionary<string, int> headerIndices = table.GetHeaderIndices();

                Dictionary<string, CrossSection> result = new Dictionary<string, CrossSection>();
                foreach (var row in table.DataRange.Rows())
                {
                    string name = row.Get<string>("Name", headerIndices)?.Trim();
                    if (!IsValidName(name, result, row))
                    {
                        continue;
                    }

                    CrossSectionType type = (CrossSectionType)row.Get<string>("Cross-section type", headerIndices)?.Trim();
                    // The Material cell may list several names separated by ';', each trimmed and
                    // resolved with placeholders for undefined names. Example: "A;B" gives two
                    // entries. "A;" gives A plus a placeholder, because the empty piece makes
                    // AddDummyMaterial generate a name such as dummy_material_7 from the current
                    // count.
                    List<Material> materials =
                        row.Get<string>("Material", headerIndices)
                           .Split(';')
                           .Select(
                               s => allMaterials.ContainsKey(s?.Trim()) ? 
                               allMaterials[s?.Trim()] :
                               AddDummyMaterial(allMaterials, s?.Trim()))
                           .ToList();

                    if (type == CrossSectionType.PARAMETRIC)
                    {
                        // The Shape and Parameters headers are required only once a parametric row
                        // appears, so a sheet without such rows may omit them. The check repeats
                        // for each parametric row.
                        table.VerifyHeaders(new List<string> { "Shape", "Parameters [mm]" });
                        CrossSectionShape shape = (CrossSectionShape)row.Get<string>("Shape", headerIndices)?.Trim();
                        string parameterString = row.Get<string>("Parameters [mm]", headerIndices)?.Trim();
                        // Example: "300;500" gives [300, 500], each piece parsed by double.Parse
                        // under the invariant culture. A blank cell gives a null list, not an
                        // empty one.
                        List<double> parameters = 
                            string.IsNullOrWhiteSpace(parameterString) ? 
                            null : 
                            parameterString.Split(';').Select(double.Parse).ToList();
                        CrossSection cs = new CrossSection(name, materials, type, shape, parameters)
                        {
                            Profile = "",
                            FormCode = null,
                            DescriptionIdOfProfile = null,
                            Area = row.Get("A [m2]", headerIndices, 0.0),
                            Iy = row.Get("Iy [m4]", headerIndices, 0.0),
                            Iz = row.Get("Iz [m4]", headerIndices, 0.0),
                            It = row.Get("It [m4]", headerIndices, 0.0),
                            Iw = row.Get("Iw [m6]", headerIndices, 0.0),
                            Wply = row.Get("Wply [m3]", headerIndices, 0.0),
                            Wplz = row.Get("Wplz [m3]", headerIndices, 0.0),
                            Id = row.Get<string>("Id", headerIndices)?.Trim()
                        };
                        result.Add(name, cs);
                    }
                    else
                    {
                        NLog.LogEventInfo logEvent = new NLog.LogEventInfo(NLog.LogLevel.Warn, Log.Name, string.Format(SAF.Properties.strings.cross_section_not_supported, (string)type));
                        logEvent.Properties[LogPropWS] = worksheetName;
                        logEvent.Properties[LogPropID] = name;
                        Log.Log(logEvent);

                        // The substitute keeps the row's materials but drops its own type, shape,
                        // parameters and section values; the warning logged above names the
                        // original type.
                        CrossSection cs = new CrossSection(name, materials, CrossSectionType.PARAMETRIC, CrossSectionShape.RECTANGLE, parameters: new List<double> { 300, 500 });
                        result.Add(name, cs);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Reads the StructuralCurveMember table. Cross-section, node, begin-node, end-node and
        /// internal-node names resolve against the dictionaries passed in, with placeholders for
        /// undefined names. An undefined cross-section name creates a 300 by 500 rectangle with its
        /// own placeholder material named after the section plus "_material".
        /// </summary>
        public static Dictionary<string, CurveMember> LoadCurveMembers(
            IXLWorkbook workbook,
            Dictionary<string, CrossSection> allCrossSections,
            Dictionary<string, Node> allNodes,
            Dictionary<string, Material> allMaterials,
            Dictionary<string, CurveMemberVarying> allCurveMemberVarying)
        {
            // Parameter null checks
            if (workbook == null)
            {
                throw new ArgumentNullException("workbook cannot be null.");
            }

            if (allCrossSections == null)
            {
                throw new ArgumentNullException("allCrossSections cannot be null");
            }

            if (allNodes == null)
            {
                throw new ArgumentNullException("allNodes cannot be null.");
            }

            if (allMaterials == null)
            {
                throw new ArgumentNullException("allMaterials cannot be null.");
            }

            // Save current Culture for later, and change it to InvariantCulture
            using (new TemporaryCulture(CultureInfo.InvariantCulture))
            {
                string worksheetName = "StructuralCurveMember";

                // Try to get the target worksheet, exit if it doesn't exist
                IXLWorksheet worksheet = TryGetWorksheet(workbook, worksheetName);
                if (worksheet == null)
                {
                    return new Dictionary<string, CurveMember>();
                }

                // Verify headers
                IXLTable table = worksheet.GetOrCreateTable("tblStructuralCurveMember");
                table.VerifyHeaders(new List<string>
                {
                    "Name", "Cross section", "Nodes", "Segments",
                    "Coordinate X [m]", "Coordinate Y [m]", "Coordinate Z [m]",
                });
                Dictionary<string, int> headerIndices = table.GetHeaderIndices();

                Dictionary<string, CurveMember> result = new Dictionary<string, CurveMember>();

                foreach (var row in table.DataRange.Rows())
                {

                    string name = row.Get<string>("Name", headerIndices)?.Trim();
                    if (!IsValidName(name, result, row))
                    {
                        continue;
                    }
                    string csName = row.Get<string>("Cross section", headerIndices)?.Trim();
                    CrossSection cs = allCrossSections.ContainsKey(csName) ? allCrossSections[csName] : AddDummyCrossSection(allCrossSections, csName, allMaterials);
                    // Nodes and Segments are split on ';' straight from the cell text here, not
                    // through GetList. Each piece is trimmed before the lookup or the cast, so an
                    // empty piece leads to a placeholder node with a generated name.
                    List<Node> nodes =
                        row.Get<string>("Nodes", headerIndices)
                           .Split(';')
                           .Select(s => (allNodes.ContainsKey(s?.Trim()) ? allNodes[s?.Trim()] : AddDummyNode(allNodes, s?.Trim())))
                           .ToList();
                    List<Segment> segments =
                        row.Get<string>("Segments", headerIndices)
                           .Split(';')
                           .Select(s => (Segment)s.Trim())
                           .ToList();
                    double x = row.Get("Coordinate X [m]", headerIndices, 0d);
                    double y = row.Get("Coordinate Y [m]", headerIndices, 0d);
                    double z = row.Get("Coordinate Z [m]", headerIndices, 0d);

                    // Begin and end node names are read from their cells, trimmed and looked up.
                    // An undefined name adds a placeholder node with that name to allNodes, as for
                    // Nodes, so both ends always refer to entries in the dictionary.
                    CurveMember curveMem = new CurveMember(name, cs, nodes, segments, x, y, z, allNodes)
                    {
                        Type = row.Get<string>("Type", headerIndices)?.Trim(),
                        ArbitraryDefinition = row.Get<string>("Arbitrary definition", headerIndices)?.Trim(),
                        BeginNode = (allNodes.ContainsKey(row.Get<string>("Begin node", headerIndices)?.Trim()) ? allNodes[row.Get<string>("Begin node", headerIndices)?.Trim()] : AddDummyNode(allNodes, row.Get<string>("Begin node", headerIndices)?.Trim())),
                        EndNode = (allNodes.ContainsKey(row.Get<string>("End node", headerIndices)?.Trim()) ? allNodes[row.Get<string>("End node", headerIndices)?.Trim()] : AddDummyNode(allNodes, row.Get<string>("End node", headerIndices)?.Trim())),
                        Length = row.Get("Length [m]", headerIndices, 0.0),
                        GeometricalShape = (GeometricalShape)row.Get<string>("Geometrical Shape", headerIndices)?.Trim(),
                        ParentID = row.Get<string>("Parent ID", headerIndices)?.Trim(),
                        LCS = (LCS_Curve)row.Get<string>("LCS", headerIndices)?.Trim(),
                        LCS_Rot = row.Get("LCS Rotation [deg]", headerIndices, 0d),
                        SystemLine = (SystemLine)row.Get<string>("System line", headerIndices)?.Trim(),
                        Eccentricity_ey = row.Get("Eccentricity ey [mm]", headerIndices, 0d),
                        Eccentricity_ez = row.Get("Eccentricity ez [mm]", headerIndices, 0d),
                        Layer = row.Get<string>("Layer", headerIndices)?.Trim(),
                        BehaviourInAnalysis = (AnalysisBehavior_Curve)row.Get<string>("Behaviour in analysis", headerIndices)?.Trim(),

                        Color = System.Drawing.ColorTranslator.FromHtml(row.Get<string>("Color", headerIndices)?.Trim()),
                        Id = row.Get<string>("Id", headerIndices)?.Trim(),
                    };

                    // Internal nodes are optional. A blank cell leaves InternalNodes as the
                    // constructor set it; only non-blank text is split on ';' and resolved.
                    string internalNodes = row.Get<string>("Internal nodes", headerIndices)?.Trim();
                    if (!string.IsNullOrWhiteSpace(internalNodes))
                    {
                        curveMem.InternalNodes =
                            internalNodes
                               .Split(';')
                               .Select(s => (allNodes.ContainsKey(s?.Trim()) ? allNodes[s?.Trim()] : AddDummyNode(allNodes, s?.Trim())))
                               .ToList();
                    }
                    result.Add(name, curveMem);
                }

                return result;
            }
        }
        #endregion

        #region "helper methods"


        /// <summary>
        /// Creates a node at (0, 0, 0) for a name that is referenced but not defined, logs a
        /// warning and stores the node in allNodes. Later lookups of the same name then find it, so
        /// only one warning is logged per name. A blank name is replaced by one generated from the
        /// current count: with 12 nodes present, the placeholder is dummy_node_12.
        /// </summary>
        private static Node AddDummyNode(Dictionary<string, Node> allNodes, string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                name = $"dummy_node_{allNodes.Count.ToString()}";
            }

            Log.Warn(string.Format(SAF.Properties.strings.dummy_node_created, name));

            Node node = new Node(name, 0, 0, 0);
            allNodes.Add(name, node);
            return node;
        }

        /// <summary>
        /// Same pattern for materials: the placeholder is concrete of quality C20/25. Callers that
        /// build nested placeholders derive the name from the parent, for example "S9 dummy
        /// material" or "CS1_material".
        /// </summary>
        private static Material AddDummyMaterial(Dictionary<string, Material> allMaterials, string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                name = $"dummy_material_{allMaterials.Count}";
            }

            Log.Warn(string.Format(SAF.Properties.strings.dummy_material_created, name));

            Material mat = new Material(name, MaterialType.CONCRETE, "C20/25");
            allMaterials.Add(name, mat);
            return mat;
        }

        /// <summary>
        /// The placeholder surface has empty thickness, node and edge lists, LCS type Y_BY_VECTOR
        /// and its reference point at the origin. It always gets a fresh placeholder material named
        /// after the surface, including when the surface name was generated.
        /// </summary>
        private static SurfaceMember AddDummySurfaceMember(
            Dictionary<string, SurfaceMember> allSurfaceMembers, 
            Dictionary<string, Material> allMaterials,
            string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                name = $"dummy_surface_{allSurfaceMembers.Count}";
            }

            Log.Warn(string.Format(SAF.Properties.strings.dummy_surface_created, name));

            Material mat = AddDummyMaterial(allMaterials, name + " dummy material");
            SurfaceMember sf = new SurfaceMember(name, mat, new List<double>(), new List<Node>(), new List<EdgeType>(), LCS_Surface.Y_BY_VECTOR, 0d, 0d, 0d);
            allSurfaceMembers.Add(name, sf);
            return sf;
        }

        /// <summary>
        /// The placeholder uses the same 300 by 500 parametric rectangle that replaces unsupported
        /// cross-section types, with one placeholder material named after the section plus
        /// "_material".
        /// </summary>
        private static CrossSection AddDummyCrossSection(
            Dictionary<string, CrossSection> allCrossSections, 
            string name,
            Dictionary<string, Material> allMaterials)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                name = $"dummy_cs_{allCrossSections.Count}";
            }

            Log.Warn(string.Format(SAF.Properties.strings.dummy_cs_created, name));

            var materials = new List<Material> { AddDummyMaterial(allMaterials, name + "_material") };
            CrossSection cs = new CrossSection(
                name, 
                materials,
                CrossSectionType.PARAMETRIC, 
                CrossSectionShape.RECTANGLE, 
                parameters: new List<double> { 300, 500 });
            allCrossSections.Add(name, cs);
            return cs;
        }

        /// <summary>
        /// Returns null, after an Info log, for a worksheet that is absent or whose used range has
        /// fewer than two rows, meaning at most a header row. Every loader treats null as nothing
        /// to load; all but the node loader then return an empty dictionary or a default object.
        /// </summary>
        private static IXLWorksheet TryGetWorksheet(IXLWorkbook workbook, string worksheetName)
        {
            if (!workbook.Worksheets.Contains(worksheetName))
            {
                Log.Info(string.Format(SAF.Properties.strings.no_worksheet, LogPropWS), worksheetName);

                return null;
            }
            var worksheet = workbook.Worksheet(worksheetName);
            if (worksheet.RangeUsed() == null || worksheet.RangeUsed().RowCount() < 2)
            {
                Log.Info(string.Format(SAF.Properties.strings.worksheet_no_data, LogPropWS), worksheetName);

                return null;
            }
            return worksheet;
        }

        /// <summary>
        /// Logs an Error event for a row whose name cell is empty, with the worksheet name and a
        /// row-number label as its properties.
        /// </summary>
        private static void LogRowWithoutName(string worksheetName, int rowNumber)
        {
            NLog.LogEventInfo logEvent = new NLog.LogEventInfo(NLog.LogLevel.Error, Log.Name, SAF.Properties.strings.row_without_name);
            logEvent.Properties[LogPropWS] = worksheetName;
            logEvent.Properties[LogPropID] = string.Format(SAF.Properties.strings.row_number, rowNumber);
            Log.Log(logEvent);
        }

        /// <summary>
        /// Logs an Error event for a repeated name or key. The message is formatted with the row
        /// number, and the id property holds the repeated text; Properties uses this method for
        /// repeated keys too.
        /// </summary>
        private static void LogDuplicateEntry(string worksheetName, int rowNumber, string name)
        {
            NLog.LogEventInfo logEvent = new NLog.LogEventInfo(NLog.LogLevel.Error, Log.Name, string.Format(SAF.Properties.strings.duplicate_entry, rowNumber));
            logEvent.Properties[LogPropWS] = worksheetName;
            logEvent.Properties[LogPropID] = name;
            Log.Log(logEvent);
        }

        /// <summary>
        /// Checks both conditions and logs each one that applies, returning false if either does.
        /// An empty name is never added to a dictionary, so an empty-named row in practice logs
        /// only the missing-name error. The generic value type lets every loader pass its own
        /// result dictionary.
        /// </summary>
        private static bool IsValidName<TValue>(string name, Dictionary<string, TValue> dict, IXLTableRow row)
        {
            bool isValid = true;
            if (string.IsNullOrWhiteSpace(name))
            {
                isValid = false;
                LogRowWithoutName(row.Worksheet.Name, row.RowNumber());
            }
            if (dict.ContainsKey(name))
            {
                isValid = false;
                LogDuplicateEntry(row.Worksheet.Name, row.RowNumber(), name);
            }
            return isValid;
        }

        #endregion

        #region "subclasses"

        /// <summary>
        /// Reads sheets laid out as rows of key and value. Keys are trimmed and lower-cased both
        /// when stored and when looked up, so "Last Update" and "last update" match. Cells are
        /// stored, not values, so conversion happens at lookup time in the type the caller asks
        /// for.
        /// </summary>
        private class Properties
        {
            private Dictionary<string, IXLCell> Values = new Dictionary<string, IXLCell>();
            private string WorksheetName;

            public static Properties FromRowData(IXLRange data)
            {
                Properties result = new Properties { WorksheetName = data.Worksheet.Name };

                foreach (IXLRangeRow row in data.Rows())
                {
                    // The first row with a given key is kept; later rows with the same key are
                    // logged as duplicates and ignored.
                    string key = row.FirstCell().GetString()?.Trim().ToLowerInvariant();
                    if (result.Values.ContainsKey(key))
                    {
                        LogDuplicateEntry(data.Worksheet.Name, row.RowNumber(), key);
                        continue;
                    }
                    IXLCell value = row.LastCell();
                    result.Values.Add(key, value);
                }
                return result;
            }

            /// <summary>
            /// Returns defaultValue and logs a Warn event in three cases: the key is absent, its
            /// stored cell is null, or TryGetValue cannot convert the cell to T. Example: a Created
            /// cell holding text that is not a date gives default(DateTime) and a parse warning.
            /// </summary>
            public T GetOrDefault<T>(string key, T defaultValue = default(T))
            {
                key = key.Trim().ToLowerInvariant();

                if (!Values.ContainsKey(key))
                {
                    NLog.LogEventInfo warning = new NLog.LogEventInfo(NLog.LogLevel.Warn, Log.Name, string.Format(SAF.Properties.strings.cannot_find_prop, key));
                    warning.Properties[LogPropWS] = WorksheetName;
                    Log.Log(warning);
                    return defaultValue;
                }

                IXLCell value = Values[key];
                if (value == null)
                {
                    NLog.LogEventInfo warning = new NLog.LogEventInfo(NLog.LogLevel.Warn, Log.Name, string.Format(SAF.Properties.strings.prop_null, key));
                    warning.Properties[LogPropWS] = WorksheetName;
                    Log.Log(warning);
                    return defaultValue;
                }

                if (!value.TryGetValue(out T result))
                {
                    NLog.LogEventInfo error = new NLog.LogEventInfo(NLog.LogLevel.Warn, Log.Name, SAF.Properties.strings.cannot_parse_prop);
                    error.Properties[LogPropWS] = WorksheetName;
                    error.Properties[LogPropID] = key;
                    Log.Log(error);
                    return defaultValue;
                }

                return result;
            }

            /// <summary>
            /// Raw cell access with no logging: an absent key gives null, which is why callers use
            /// ?. before GetString.
            /// </summary>
            public IXLCell this[string key]
            {
                get
                {
                    key = key.Trim().ToLowerInvariant();

                    if (!Values.ContainsKey(key))
                    {
                        return null;
                    }

                    return Values[key];
                }
            }
        }
        #endregion

        /// <summary>
        /// The version the loader compares against the Model sheet. It is also the default when the
        /// sheet gives none, so an absent version passes the comparison.
        /// </summary>
        public static string SafVersionString { get; } = "1.0.5";
    }

}
