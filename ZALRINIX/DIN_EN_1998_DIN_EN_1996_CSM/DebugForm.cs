/*
 * Batch-generates building data files from a text parameter table for the masonry building passed
 * in by the caller. The constructor keeps the building, and the two browse buttons fill the
 * parameter-file and output-folder boxes. The Start handler checks the building and its materials,
 * then reads the table one line at a time. Each data line overwrites slab self-weights, building
 * values and properties of the shared material objects in place, and SaveFile then writes the
 * building plus the extended XML data to a numbered .bd file. Because every change is made in
 * place, any value a line does not set carries over from the previous line.
 */
using System;
using DevExpress.XtraEditors;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;

namespace ZALRINIX
{
    public partial class DebugForm : XtraForm
    {
        /// <summary>
        /// Null when the constructor receives a Building of another type, because the as cast
        /// yields null instead of throwing.
        /// </summary>
        private BuildingDIN1998_DIN1996_CSM build;
        /// <summary>
        /// Version number passed to Building.Save for every file this form writes.
        /// </summary>
        private int dataFileVersion = Building.baseFileVersion;
        /// <summary>
        /// Passing Basics.AvailableMats as extra types lets the XmlSerializer write the material
        /// subclasses that ExtendedBuildingData refers to.
        /// </summary>
        private XmlSerializer xs = new XmlSerializer(typeof(ExtendedBuildingData), Basics.AvailableMats);

        public DebugForm(Building b)
        {
            InitializeComponent();
            try
            {
                build = b as BuildingDIN1998_DIN1996_CSM;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the whole batch: six precondition checks and a material-type check, then one output
        /// file per data line. Each failed check shows a message and stops. An exception anywhere,
        /// such as a number that cannot be parsed, ends the run without a message, and files
        /// already written stay in the folder.
        /// </summary>
        private void simpleButtonStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (!File.Exists(textEditParaPath.Text))
                {
                    XtraMessageBox.Show("Parameter file not found");
                    return;
                }

                if (!Directory.Exists(textEditOutputFolder.Text))
                {
                    XtraMessageBox.Show("Output folder not found");
                    return;
                }

                if (Basics.usedMaterialTypes.Count == 0)
                {
                    XtraMessageBox.Show("No materials found");
                    return;
                }

                if (build.floors.Count == 0)
                {
                    XtraMessageBox.Show("No floors found");
                    return;
                }

                // The first slab, and with more than one floor also the last slab, receive the
                // self-weights read below, so each of them needs a material.
                if (build.floors[0].slab.Material == null)
                {
                    XtraMessageBox.Show("No floor material found");
                    return;
                }

                if (build.floors.Count > 1)
                {
                    if (build.floors[build.floors.Count - 1].slab.Material == null)
                    {
                        XtraMessageBox.Show("No roof material found");
                        return;
                    }
                }

                // Each used material type is looked up by Id. If several materials share an Id the
                // last one wins, and a type with no match passes this check.
                foreach (Basics.MaterialCounter m in Basics.usedMaterialTypes)
                {
                    Material mat = null;
                    foreach (Material tm in Basics.matLists.materials)
                    {
                        if (m.materialType == tm.Id)
                        {
                            mat = tm;
                        }
                    }

                    if (mat != null)
                    {
                        // Only these masonry material classes are accepted; a single other type in
                        // use stops the run before any file is written.
                        if (!(mat is MaterialCommonMasonryDIN_EN_CSM) &&
                            !(mat is MaterialDIN_EN_1996_NA_DE_Approx_NEW) &&
                            !(mat is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW) &&
                            !(mat is MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW) &&
                            !(mat is MaterialCommonMasonryDIN_EN_CSM_ext) &&
                            !(mat is MaterialLicencedMasonryDIN_EN_CSM) &&
                            !(mat is MaterialDIN_EN_1996_NA_DE_v2_CSM))
                        {
                            XtraMessageBox.Show("wrong material");
                            return;
                        }
                    }
                }
 
                // materialCount fixes the expected column count for every line, and column group m
                // belongs to Basics.usedMaterialTypes[m], so the column order follows that list.
                int materialCount = Basics.usedMaterialTypes.Count;
                string[] lines = File.ReadAllLines(textEditParaPath.Text);
                CultureInfo c = CultureInfo.InvariantCulture;
                int fileCount = 0;
                // The short layout has three values per material: compressive strength, adhesive
                // shear strength and end damping.
                int valueCountPerFloor = 3;

                foreach (string line in lines)
                {
                    // After trimming, lines starting with # or % are comments. A blank line splits
                    // into zero items, matches neither layout and ends the run with the mismatch
                    // message.
                    if (!line.Trim().StartsWith("#") && !line.Trim().StartsWith("%"))
                    {
                        // Columns are separated by any run of spaces; tabs do not separate
                        // columns.
                        string[] items = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                        // Short layout: 4 + 3 items per material. With two materials a line needs
                        // 10 items: floor self-weight, roof self-weight, tc and edge clamping
                        // factor, then material 0 at 4-6 and material 1 at 7-9. The long layout
                        // needs 5 + 8n items, which never equals 4 + 3n, so no line can fit both.
                        if (items.Length == 4 + materialCount * valueCountPerFloor)
                        {
                            // Numbers are parsed with the invariant culture, so the decimal
                            // separator must be a point.
                            double selfWeightFloor = Convert.ToDouble(items[0], c);
                            double selfWeightRoof = Convert.ToDouble(items[1], c);
                            double tc = Convert.ToDouble(items[2], c);
                            double edgeClampingFactor = Convert.ToDouble(items[3], c);

                            // A single floor is treated as the roof. With several floors only the
                            // first and last slab materials change; the floors in between keep
                            // their values.
                            if(build.floors.Count == 1)
                            {
                                build.floors[0].slab.Material.SelfWeight2 = selfWeightRoof;
                            }
                            else
                            {
                                build.floors[0].slab.Material.SelfWeight2 = selfWeightFloor;
                                build.floors[build.floors.Count - 1].slab.Material.SelfWeight2 = selfWeightRoof;
                            }

                            for (int m = 0; m < materialCount; m++)
                            {
                                double compressiveStrength = Convert.ToDouble(items[4 + m * valueCountPerFloor], c);
                                double shearStrength = Convert.ToDouble(items[4 + m * valueCountPerFloor + 1], c);
                                double dampingFactorEnd = Convert.ToDouble(items[4 + m * valueCountPerFloor + 2], c);

                                // This writes into the shared material objects in Basics.matLists,
                                // so the values stay after the run and carry into later lines and
                                // any other code that uses those objects.
                                foreach (Material mat in Basics.matLists.materials)
                                {
                                    if (Basics.usedMaterialTypes[m].materialType == mat.Id)
                                    {
                                        // Properties are matched by their name text. The edge
                                        // clamping factor from column 3 goes to every used
                                        // material that has that property.
                                        for (int i = 0; i < mat.Properties.Count; i++)
                                        {
                                            if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit)
                                            {
                                                mat.Properties[i].Value = compressiveStrength;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit)
                                            {
                                                mat.Properties[i].Value = shearStrength;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Enddämpfung)
                                            {
                                                mat.Properties[i].Value = dampingFactorEnd;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Einspanngrad)
                                            {
                                                mat.Properties[i].Value = edgeClampingFactor;
                                            }
                                        }
                                    }
                                }
                            }

                            fileCount++;
                            // Files are numbered from 1 for each data line, for example 1.bd and
                            // 2.bd, and an existing file with the same name is replaced. The short
                            // layout stores tc in a separate .tc text file rather than on the
                            // building.
                            SaveFile(build, textEditOutputFolder.Text + "\\" + fileCount.ToString() + ".bd");
                            File.WriteAllText(textEditOutputFolder.Text + "\\" + fileCount.ToString() + ".tc", tc.ToString(c));
                        }
                        else if (items.Length == 5 + materialCount * (valueCountPerFloor + 5))
                        {
                            // Long layout: 5 + 8 items per material. With two materials a line
                            // needs 21 items: the four leading values, alpha at 4, then material 0
                            // at 5-12 and material 1 at 13-20. Each group holds strength, shear,
                            // end damping, d2_S, d2_Bl and three damping values.
                            double selfWeightFloor = Convert.ToDouble(items[0], c);
                            double selfWeightRoof = Convert.ToDouble(items[1], c);
                            double tc = Convert.ToDouble(items[2], c);
                            double edgeClampingFactor = Convert.ToDouble(items[3], c);

                            double alpha = Convert.ToDouble(items[4], c);

                            if (build.floors.Count == 1)
                            {
                                build.floors[0].slab.Material.SelfWeight2 = selfWeightRoof;
                            }
                            else
                            {
                                build.floors[0].slab.Material.SelfWeight2 = selfWeightFloor;
                                build.floors[build.floors.Count - 1].slab.Material.SelfWeight2 = selfWeightRoof;
                            }
                                
                            // In this layout tc and alpha are stored on the building itself and no
                            // .tc file is written. Both stay set for any later short-layout line,
                            // which does not reset them.
                            build.Alpha_Custom = alpha;
                            build.Tc_Custom = tc;

                            for (int m = 0; m < materialCount; m++)
                            {
                                double compressiveStrength = Convert.ToDouble(items[5 + m * (valueCountPerFloor + 5)], c);
                                double shearStrength = Convert.ToDouble(items[5 + m * (valueCountPerFloor + 5) + 1], c);
                                double dampingFactorEnd = Convert.ToDouble(items[5 + m * (valueCountPerFloor + 5) + 2], c);
                                
                                double d2_S = Convert.ToDouble(items[5 + m * (valueCountPerFloor + 5) + 3], c);
                                double d2_Bl = Convert.ToDouble(items[5 + m * (valueCountPerFloor + 5) + 4], c);
                                double damp_med_SZ = Convert.ToDouble(items[5 + m * (valueCountPerFloor + 5) + 5], c);
                                double damp_med_SS = Convert.ToDouble(items[5 + m * (valueCountPerFloor + 5) + 6], c);
                                double damp_med_BL = Convert.ToDouble(items[5 + m * (valueCountPerFloor + 5) + 7], c);

                                foreach (Material mat in Basics.matLists.materials)
                                {
                                    if (Basics.usedMaterialTypes[m].materialType == mat.Id)
                                    {
                                        for (int i = 0; i < mat.Properties.Count; i++)
                                        {
                                            if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit)
                                            {
                                                mat.Properties[i].Value = compressiveStrength;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit)
                                            {
                                                mat.Properties[i].Value = shearStrength;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Enddämpfung)
                                            {
                                                mat.Properties[i].Value = dampingFactorEnd;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Einspanngrad)
                                            {
                                                mat.Properties[i].Value = edgeClampingFactor;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d2_S)
                                            {
                                                mat.Properties[i].Value = d2_S;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d2_Bl)
                                            {
                                                mat.Properties[i].Value = d2_Bl;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_damp_med_SZ)
                                            {
                                                mat.Properties[i].Value = damp_med_SZ;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_damp_med_SS)
                                            {
                                                mat.Properties[i].Value = damp_med_SS;
                                            }
                                            else if (mat.Properties[i].Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_damp_med_BL)
                                            {
                                                mat.Properties[i].Value = damp_med_BL;
                                            }
                                        }
                                    }
                                }
                            }

                            fileCount++;
                            SaveFile(build, textEditOutputFolder.Text + "\\" + fileCount.ToString() + ".bd");
                        }
                        else
                        {
                            // A line that fits neither layout stops the run, and the files from
                            // earlier lines remain.
                            XtraMessageBox.Show("used material count doesn't match");
                            return;
                        }
                    }
                }

                // Shown only after every line has been processed.
                XtraMessageBox.Show("file(s) saved");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the building through its own Save at dataFileVersion, then appends the XML of
        /// Basics.extendedBuildingData to the same stream, so a reader must consume both parts in
        /// that order. FileMode.Create truncates an existing file. Returns false if opening the
        /// file or Save throws.
        /// </summary>
        public bool SaveFile(Building building, string filename)
        {
            try
            {
                using (System.IO.FileStream s = new System.IO.FileStream(filename,
                    System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    building.Save(s, dataFileVersion);
                    WriteExtBdData(s, Basics.extendedBuildingData);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Serialization errors are caught here, so SaveFile still returns true when only the XML
        /// part fails.
        /// </summary>
        private void WriteExtBdData(FileStream outFile, ExtendedBuildingData xbd)
        {
            try
            {
                xs.Serialize(outFile, xbd);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Puts the chosen file path into the parameter box; cancelling leaves the box unchanged.
        /// </summary>
        private void simpleButtonParaPath_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog of = new System.Windows.Forms.OpenFileDialog();
                if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textEditParaPath.Text = of.FileName;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Puts the chosen folder into the output box, which Start later checks with
        /// Directory.Exists.
        /// </summary>
        private void simpleButtonOutputFolder_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog of = new System.Windows.Forms.FolderBrowserDialog();
                if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textEditOutputFolder.Text = of.SelectedPath;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
