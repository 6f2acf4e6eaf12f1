/*
 * Runs a batch calculation over every .bd file below a start directory and compares two sets of
 * result .txt files. On the calculation tab, Start walks the .bd files in order and passes each
 * through mf.batchLoad and then mf.batchCalc, logging each outcome through Message. Only a
 * successful calculation is followed by mf.batchSave into the results directory. On the compare
 * tab, each folder picker fills dates or dates2 with the distinct three-part name prefixes it
 * finds, and Compare pairs matching files from the two chosen prefixes. Compare also needs the
 * start directory, because it looks up each pair's .bd file there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public partial class BatchDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Owning form that does all loading, calculating, saving and comparing; set once by the
        /// constructor and used by the Start and Compare handlers.
        /// </summary>
        MainForm mf = null;
	    public BatchDialog(MainForm mf)
	    {
		    InitializeComponent();
		    // Comes after InitializeComponent because the designer call is what creates the
		    // controls this form holds.
		    Global.SetScale(this);
		    this.mf = mf;
	    }
        /// <summary>
        /// Appends a line to the log and selects it, so the list scrolls to the newest entry. A
        /// call from another thread goes through Invoke with a MsgHandler delegate, which re-enters
        /// this method on the UI thread. Any exception is swallowed, so a failed log write never
        /// stops the batch loop.
        /// </summary>
        public void Message(string msg)
        {
            try
            {
                if (listBoxControlLog.InvokeRequired == true)
                {
                    MsgHandler del = new MsgHandler(Message);
                    this.Invoke(del, new object[] { msg });
                }
                else
                {
                    listBoxControlLog.Items.Add(msg);
                    listBoxControlLog.SelectedIndex = listBoxControlLog.Items.Count - 1;
                }
            }
            catch (Exception)
            {

            }
        }
	
	    private void simpleButtonGetStartDir_Click(object sender, EventArgs e)
	    {
    		FolderBrowserDialog fbd = new FolderBrowserDialog();
		    if (fbd.ShowDialog() == DialogResult.OK)
		    {
			    textEditStartDir.Text = fbd.SelectedPath;
			    // The results directory defaults to the start directory only while it is empty; a
			    // folder already chosen is kept.
			    if (textEditResultsDir.Text == "")
			    {
				    textEditResultsDir.Text = fbd.SelectedPath;
			    }
		    }
	    }
	
	    /// <summary>
	    /// Collects matching files of baseDir and all its subdirectories, using an explicit stack
	    /// instead of recursion. Each directory's files are added before its subdirectories are
	    /// pushed, and the last pushed subdirectory is searched first. fileType is a search pattern
	    /// for Directory.GetFiles, such as "*.bd" or a prefix followed by "*.txt". Errors from the
	    /// Directory calls reach the caller.
	    /// </summary>
	    private List<string> GetAllFileNames(string baseDir, string fileType)
	    {
		    List<string> list = new List<string>();

		    Stack<string> stack = new Stack<string>();
		    stack.Push(baseDir);

		    while (stack.Count > 0)
		    {
			    string curDir = stack.Pop();
			    foreach (string fileName in Directory.GetFiles(curDir, fileType))
			    {
				    list.Add(fileName);
			    }

			    foreach (string dirName in Directory.GetDirectories(curDir))
			    {
				    stack.Push(dirName);
			    }
		    }

		    return list;
	    }
	
	    private void CalcThread()
	    {

	    }
	
	    /// <summary>
	    /// Runs the whole batch synchronously on the UI thread, and needs both directories to exist
	    /// on disk.
	    /// </summary>
	    private void simpleButtonStart_Click(object sender, EventArgs e)
	    {
    		if (Directory.Exists(textEditStartDir.Text) && Directory.Exists(textEditResultsDir.Text))
		    {
			    List<string> list = null;
			    list = GetAllFileNames(textEditStartDir.Text , "*.bd");
                int i = 0;
			    // Each file has its own try block, so an exception is logged and the loop goes on
			    // with the next file.
			    foreach(string fn in list)
			    {
                    // Für Fehler, die zum Abbruch der Berechnung führen (z.B. wenn ein
                    // Objekt nicht mehr vorhanden ist):
				    try
				    {
                        i++;
                        // The title shows progress; the third of ten files gives i = 3 and
                        // list.Count = 10.
                        this.Text = String.Format(Properties.Text_MINEA_Main.BatchDlgFormatStr_BearbeiteDatei, i, list.Count);
					    string msg = "";
					    // On failure msg carries the reason, which is appended to the error text,
					    // and the calculation for this file is skipped.
					    if (!mf.batchLoad(fn, ref msg))
                        {
                            Message(Properties.Text_MINEA_Main.BatchDlgMsg_Fehler + msg);
					    }
					    else
					    {
						    Message(String.Format(Properties.Text_MINEA_Main.BatchDlgMsg_Datei_geladen, fn));
						    // Only the Ok state leads to batchSave, with the same directory, file
						    // and checkbox arguments. None and any unlisted state share one
						    // message.
						    switch (mf.batchCalc(textEditResultsDir.Text, fn, checkEditDisableDate.Checked))
						    {
                                case MainForm.BatchCalcState.Exception:
                                    Message(Properties.Text_MINEA_Main.BatchDlgErrMsg_Schwerwiegend);
                                    break;
							    case MainForm.BatchCalcState.Failed:
                                    Message(Properties.Text_MINEA_Main.BatchDlgMsg_Berechnung_fehlgeschlagen);
								    break;
							    case MainForm.BatchCalcState.None:
                                    Message(Properties.Text_MINEA_Main.BatchDlgMsg_nie_erreicht);
								    break;
							    case MainForm.BatchCalcState.NotImplemented:
                                    Message(Properties.Text_MINEA_Main.BatchDlgMsg_nicht_verfuegbar);
								    break;
							    case MainForm.BatchCalcState.NotNeeded:
                                    Message(Properties.Text_MINEA_Main.BatchDlgMsg_nicht_notwendig);
								    break;
							    case MainForm.BatchCalcState.NotPossible:
                                    Message(Properties.Text_MINEA_Main.BatchDlgMsg_nicht_moeglich);
								    break;
							    case MainForm.BatchCalcState.Ok:
                                    Message(Properties.Text_MINEA_Main.BatchDlgMsg_erfolgreich);
								    mf.batchSave(textEditResultsDir.Text, fn, checkEditDisableDate.Checked);
								    break;
							    default:
                                    Message(Properties.Text_MINEA_Main.BatchDlgMsg_nie_erreicht);
								    break;
						    }
					    }
				    }
				    catch(Exception ex)
				    {
					    Message(ex.Message);
				    }
			    }
			    // Reached once every file has been tried, whatever the individual outcomes were.
			    Message(Properties.Text_MINEA_Main.BatchDlgMsg_Verarbeitung_beendet);
                this.Text = Properties.Text_MINEA_Main.BatchDlgTitleText_Fertig;
		    }
		    else
		    {
                XtraMessageBox.Show(Properties.Text_MINEA_Main.BatchDlgMsg_Verzeichnisse_angeben);
		    }
	    }
	
	    private void simpleButtonGetResultsDir_Click(object sender, EventArgs e)
	    {
		    FolderBrowserDialog fbd = new FolderBrowserDialog();
		    if (fbd.ShowDialog() == DialogResult.OK)
		    {
    			    textEditResultsDir.Text = fbd.SelectedPath;
		    }
	    }

	    /// <summary>
	    /// Distinct name prefixes found in compare directory 1 and 2, kept in order of discovery
	    /// and shown in the matching list boxes.
	    /// </summary>
	    List<string> dates = new List<string>();
	    List<string> dates2 = new List<string>();
	    private void simpleButtonGetOldResultsDir_Click(object sender, EventArgs e)
	    {
		    FolderBrowserDialog fbd = new FolderBrowserDialog();
		    if (fbd.ShowDialog() == DialogResult.OK)
		    {
			    textEditCompareDir1.Text = fbd.SelectedPath;
			    listBoxControlAvailData.Items.Clear();
			    List<string> list = GetAllFileNames(fbd.SelectedPath, "*.txt");
			    dates.Clear();
			    foreach (string fn in list)
			    {
                    // A name such as "a_b_c-rest" splits at '-' into "a_b_c" and "rest", and the
                    // first part then splits at '_' into exactly three pieces, giving the prefix
                    // "a_b_c". Files whose first part does not give three pieces are skipped.
                    // Empty pieces are dropped, so "a__b_c" also yields "a_b_c".
                    string[] s1 = Path.GetFileNameWithoutExtension(fn).Split(new char[]{'-'}, StringSplitOptions.RemoveEmptyEntries);
				    if (s1.Length >= 1) 
				    {
					    string[] s2 = s1[0].Split(new char[]{'_'},StringSplitOptions.RemoveEmptyEntries);
					    if (s2.Length == 3)
					    {
						    string name = s2[0] + "_" + s2[1] + "_" + s2[2];
						    if (dates.Contains(name) == false)
						    {
							    dates.Add(name);
						    }
					    }
				    }
			    }
			    foreach (string s in dates)
			    {
				    listBoxControlAvailData.Items.Add(s);
			    }
		    }
	    }

	    /// <summary>
	    /// Setting DialogResult closes the dialog when it is shown modally.
	    /// </summary>
	    private void simpleButtonOk_Click(object sender, EventArgs e)
	    {
    		 DialogResult = DialogResult.OK;
	    }
	
	    /// <summary>
	    /// Same scan as the first compare folder, but it fills dates2 and the second list box.
	    /// </summary>
	    private void simpleButtonCompareDir2_Click(object sender, EventArgs e)
	    {
		    FolderBrowserDialog fbd = new FolderBrowserDialog();
		    if (fbd.ShowDialog() == DialogResult.OK)
		    {
			    textEditCompareDir2.Text = fbd.SelectedPath;
			    listBoxControlAvailData2.Items.Clear();
			    List<string> list = GetAllFileNames(fbd.SelectedPath, "*.txt");
			    dates2.Clear();
			    foreach (string fn in list)
			    {
				    string[] s1 = Path.GetFileNameWithoutExtension(fn).Split(new char[]{'-'}, StringSplitOptions.RemoveEmptyEntries);
				    if (s1.Length >= 1) 
				    {
					    string[] s2 = s1[0].Split(new char[]{'_'},StringSplitOptions.RemoveEmptyEntries);
					    if (s2.Length == 3)
					    {
						    string name = s2[0] + "_" + s2[1] + "_" + s2[2];
						    if (dates2.Contains(name) == false)
						    {
							    dates2.Add(name);
						    }
					    }
				    }
			    }
			    foreach (string s in dates2)
			    {
				    listBoxControlAvailData2.Items.Add(s);
			    }
		    }
		
	    }
	
	    /// <summary>
	    /// Matched file pairs of the most recent Compare run, cleared at the start of each run.
	    /// </summary>
	    private List<CompareResults> compareResults = new List<CompareResults>();
	    private void simpleButtonCompare_Click(object sender, EventArgs e)
	    {
    		try 
		    {
			    // Only emptiness is checked here; whether the start directory exists is not.
			    if (textEditStartDir.Text == "")
			    {
                    XtraMessageBox.Show(Properties.Text_MINEA_Main.BatchDlgMsg_Pfad_BspDateien_angeben);
			    }
			    else
			    {
				    int index1 = listBoxControlAvailData.SelectedIndex;
				    int index2 = listBoxControlAvailData2.SelectedIndex;
				    if (index1 > -1 && index2 > -1)
				    {
					    string name1 = (string)listBoxControlAvailData.SelectedItem;
					    string name2 = (string)listBoxControlAvailData2.SelectedItem;
					    // The same prefix is refused even when the two compare directories differ.
					    if (name1 == name2)
					    {
                            XtraMessageBox.Show(Properties.Text_MINEA_Main.BatchDlgMsg_unterschiedliche_Datensaetze);
					    }
					    else
					    {
						    List<string> list1 = null;
						    List<string> list2 = null;
						    // The pattern matches any .txt file whose name starts with the prefix,
						    // in the compare directory and its subdirectories.
						    list1 = GetAllFileNames(textEditCompareDir1.Text, name1 + "*.txt");
						    list2 = GetAllFileNames(textEditCompareDir2.Text, name2 + "*.txt");
						    listBoxControlResults.Items.Clear();
						    compareResults.Clear();
						    // Every file of list1 is tested against every file of list2. A pair
						    // matches when both names are equal once every "prefix-" occurrence is
						    // removed from each.
						    foreach (string fn1 in list1)
						    {
							    foreach (string fn2 in list2)
							    {
								    string shortn1 = Path.GetFileName(fn1);
								    string shortn2 = Path.GetFileName(fn2);
								    shortn1 = shortn1.Replace(name1+"-","");
								    shortn2 = shortn2.Replace(name2+"-","");
								    if (shortn1 == shortn2)
								    {
									    CompareResults cr = new CompareResults();
									    cr.filename1 = fn1;
									    cr.filename2 = fn2;
									    // For a stripped name "x -- y.txt", the core is "x -- y",
									    // name is "y", shortCore is "x" and shortname is "y\x.bd".
									    // A name with no " -- " makes Remove(-1) throw, and the
									    // outer catch reports it and ends the whole comparison.
									    string shortCore = Path.GetFileNameWithoutExtension(shortn1);
									    string name = shortCore.Substring(shortCore.LastIndexOf(" -- ") + 4);
									    shortCore = shortCore.Remove(shortCore.LastIndexOf(" -- "));
									    cr.shortname = name + "\\" + shortCore + ".bd";
									    compareResults.Add(cr);
								    }
							    }
						    }
						    foreach (CompareResults cr in compareResults)
						    {
							    string bdFile = "";
							    // An empty result means no .bd file was found for this pair, and
							    // the pair is listed with the error suffix.
							    bdFile = mf.batchGetNormName(textEditStartDir.Text + "\\" + cr.shortname);
							    if (bdFile == "")
							    {
                                    listBoxControlResults.Items.Add(cr.shortname + Properties.Text_MINEA_Main.BatchCompareResultSuffix_Fehler);
							    }
							    else
							    {
								    // The found .bd file's object compares the two result files,
								    // and each outcome band gets its own list suffix. A value not
								    // named in the switch adds no line.
								    CompareResult cmp = mf.batchGetNorm(bdFile).batchCompare(cr.filename1, cr.filename2);
								    switch (cmp)
								    {
									    case CompareResult.Error:
        									listBoxControlResults.Items.Add(cr.shortname + Properties.Text_MINEA_Main.BatchCompareResultSuffix_Fehler);
										    break;
									    case CompareResult.Identical:
        									listBoxControlResults.Items.Add(cr.shortname + Properties.Text_MINEA_Main.BatchCompareResultSuffix_Identisch);
										    break;
									    case CompareResult.Different20:
        									listBoxControlResults.Items.Add(cr.shortname + Properties.Text_MINEA_Main.BatchCompareResultSuffix_0_20_versch);
										    break;
									    case CompareResult.Different40:
        									listBoxControlResults.Items.Add(cr.shortname + Properties.Text_MINEA_Main.BatchCompareResultSuffix_20_40_versch);
										    break;
									    case CompareResult.Different60:
        									listBoxControlResults.Items.Add(cr.shortname + Properties.Text_MINEA_Main.BatchCompareResultSuffix_40_60_versch);
										    break;
									    case CompareResult.Different80:
        									listBoxControlResults.Items.Add(cr.shortname + Properties.Text_MINEA_Main.BatchCompareResultSuffix_60_80_versch);
										    break;
									    case CompareResult.Different100:
        									listBoxControlResults.Items.Add(cr.shortname + Properties.Text_MINEA_Main.BatchCompareResultSuffix_80_100_versch);
										    break;
								    }
							    }
						    }
					    }
				    }
				    else
				    {
                        // Shown when either prefix list has no selection.
                        XtraMessageBox.Show(Properties.Text_MINEA_Main.BatchCompareMsg_KeineDatensaetze);
				    }
			    }
		    }
		    catch (Exception ex)
		    {
				XtraMessageBox.Show(String.Format(Properties.Text_MINEA_Main.BatchCompareErrMsgFormat_Fehler, ex.Message));
		    }
	    }

	    /// <summary>
	    /// One matched pair: the full paths of both result files and the .bd path relative to the
	    /// start directory.
	    /// </summary>
	    private class CompareResults
	    {
		    public string filename1 = "";
		    public string filename2 = "";
		    public string shortname = "";
	    }
    	
	    /// <summary>
	    /// Signature that Message uses to marshal itself onto the UI thread.
	    /// </summary>
	    private delegate void MsgHandler(string msg);
    }
}
