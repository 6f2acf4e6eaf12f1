using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit.Commands;

using reportGeneration;

namespace ZALRINIX
{
  /// <summary>
  /// Basisklasse, die die Struktur eines plugins vorgibt.
  /// </summary>
  /// <remarks>
  /// Für Einzelheiten, wie die Funktionen von der Anwendung benutzt werden, sei auf die entsprechenden Stellen in der 
  /// Anwendung verwiesen.
  /// </remarks>
  public abstract class Norm
  {
    /// <summary>
    /// Liste der aus Gebäuden abgeleiteten Struktutelemente (Böden, Mauern, Pfeiler), die auf der Gebäudeerstellungsseite
    /// an Stelle der baseClassName-Werte verwendet werden soll
    /// </summary>
    protected List<TreeListEntry> buildingTreeElems;

    /// <summary>
    /// Gibt die Beschreibung des Plugins zurück.
    /// </summary>
    /// <remarks>
    /// Diese Beschreibung wird u. a. im Hauptfenster angezeigt.
    /// </remarks>
    public abstract string Description { get; }

    /// <summary>
    /// Gibt an, welche Varianten des Nachweises von der ausführenden Library unterstützt werden, 
    /// z.B. modal, kombiniert, simpel
    /// </summary>
    /// <remarks>
    /// Wird benutzt um ggf. die entsprechenden Buttons zu deaktivieren
    /// </remarks>
    public abstract string[] EvidenceDescription { get; }

    /// <summary>
    /// Gibt die Beschreibung der im Nachweis verwandten Normen (auch DIN Einzelnormen) an.
    /// </summary>
    /// <remarks>
    /// Wird zur Aktivierung der Buttons auf der Bauwerkeingabeseite } verwendet.
    /// Die liste enthält Schlüssel-Wert Paare, von denen der Schlüssel für die Anzeige und der Wert für den
    /// Übergabe an den Nachweis verwendet wird
    /// </remarks>
    public abstract List<KeyValuePair<string, string>> UsedNorms { get;}

    /// <summary>
    /// Gibt die Beschreibung der im Nachweis verwandten Normen (auch DIN Einzelnormen) an.
    /// </summary>
    /// <remarks>
    /// Wird zur Aktivierung der Buttons auf der Bauwerkeingabeseite verwendet.
    /// Die Liste enthält Schlüssel-Wert Paare, von denen der Schlüssel für die Anzeige und der Wert für den
    /// Übergabe an den Nachweis verwendet wird
    /// </remarks>
    public virtual List<KeyValuePair<string, string>> UsedNorms_ext(Building b)
    {
      return UsedNorms;
    }

    public abstract bool singleFloorPlanOnly { get; }

    public virtual bool isActivated { get { return true; } }

    public virtual bool canImport { get { return false; } }

    public virtual bool disableImport { get { return false; } }

    public string NormClassName { get { return this.GetType().Name;} }

    /// <summary>
    /// Gibt an, ob schon nachdem die Menüs auf der Bauwerkeingabeseite gewählt wurden, ein Ergebnis vorliegt.
    /// </summary>
    /// <remarks>
    /// Bei diesen Nachweisen ist normalerweise klar, welche Baustoffe etc. verwandt werden, man muss die Daten 
    /// also nicht separat berechnen.
    /// </remarks>
    public virtual bool resultAfterChange { get { return true; } }

    /// <summary>
    /// Gibt an, ob es überhaupt einen Settingsdialog gibt
    /// </summary>
    public virtual bool canSettings { get { return true; } }

    /// <summary>
    /// Gibt an, welche Materialtyp-Struktur bei diesem Nachweis verwendet wird
    /// </summary>
    public abstract List<Type> getUsableMaterialTypes();

    /// <summary>
    /// Gibt an, ob bei dem Nachweis Querlagerhölzer auf der Wandeingabeseite verwendet werden
    /// </summary>
    public virtual bool hasJoist { get { return false; } }

    /// <summary>
    /// Gibt an, ob bei dem Nachweis Trennwandöffnungen auf der Wandeingabeseite verwendet werden
    /// </summary>
    public virtual bool hasPartitionWall { get { return false; } }

    /// <summary>
    /// Gibt an, ob bei dem Nachweis Zusatzpunkte an den Wänden auf der Wandeingabeseite verwendet werden können
    /// </summary>
    public virtual bool hasWallExtraPoints { get { return false; } }

    /// <summary>
    /// Gibt an, ob bei dem Nachweis Optimierungen verwendet werden können
    /// </summary>
    public virtual bool canOptimize { get { return false; } }

    /// <summary>
    /// Gibt an, ob bei dem Nachweis selbst definieren Spektren benutzt werden können.
    /// </summary>
    public virtual bool CanCustomSpectrum { get { return false; } }

    /// <summary>
    /// Gibt an, ob diese Norm nur einen simplen Nachweis enthält
    /// </summary>
    public virtual bool simpleEvidenceOnly { get { return false; } }

    /// <summary>
    /// Gibt die Liste der neuen Strukturelemente, die in Prinzip von Building abgeleitet sind, für die 
    /// Gebäudeeingabe zurück.
    /// </summary>
    /// <remarks>
    /// Die Elemente in der Liste werden dann nicht mehr als die im Nachweis entsprechenden baseClassName-Einträge
    /// dargestellt
    /// </remarks>
    public List<TreeListEntry> BuildingTreeElems { get { return buildingTreeElems; } }

    /// <summary>
    /// Führt den beibatch-Modus einen Vergleich der gerechneten Ergebnisse und der Eingaben des Bauwerks 
    /// durch
    /// </summary>
    /// <param name="file1">Dateipfad der Datei mit den Sollergebnissen</param>
    /// <param name="file2">Dateipfad der Datei mit den Ist-Ergebnissen</param>
    /// <remarks>Wird aus batchwork-Programm aufgerufen</remarks>
    public virtual CompareResult batchCompare(string file1, string file2)
    {
      return CompareResult.Error;
    }

    protected bool _globalsEnabled;
    protected object _globalSettings;
    /// <summary>
    /// Every norm that does not override this path shares the same settings file in the user
    /// directory.
    /// </summary>
    protected string globalSettingsFile = Basics.UserPath + "\\basicNorm.ini.xml";

    public virtual void StartDebugMode(Building b)
    {
      XtraMessageBox.Show(ZALRINIX.Properties.Text_MINEA_Basics.NormInfoMsg_Kein_Debug_Modus);
    }

    protected string exportDirectory = "";
    public string ExportDirectory
    {
      get { return exportDirectory; }
      set { exportDirectory = value; }
    }

    protected string exportPrefix = "";
    public string ExportPrefix
    {
      get { return exportPrefix; }
      set { exportPrefix = value; }
    }

    public virtual bool StartImport(Building b, string filename)
    {
      return false;
    }

    public virtual void StartExport(Building b)
    {
      return;
    }

    /// <summary>
    /// Gibt an, ob der NachweisEQ aktiviert ist, kann normenweise überschrieben werden
    /// </summary>
    public virtual bool EqActivated { get { return true; } }

    /// <summary>
    /// Gibt an, ob der NachweisWind aktiviert ist, kann normenweise überschrieben werden
    /// </summary>
    public virtual bool WindActivated { get { return false; } }

    /// <summary>
    /// Zeigt die Dialogbox für den Infomenüpunkt an. 
    /// </summary>
    public virtual void ShowInfoForm() { }

    /// <summary>
    /// An exception thrown by Clear is swallowed here, so the list may come back unchanged.
    /// </summary>
    public virtual void FillOptimizationList(ref Dictionary<string, Type> optimizationList)
    {
      try
      {
        optimizationList.Clear();
      }
      catch(Exception)
      { }
    }

    protected abstract void InitNorm();

    public abstract Building GiveInitBuilding();

    protected abstract void InitBuilding(Building b);

    public abstract bool doCalc(Building b, Options opts);

    public abstract bool doBatchCalc(Building b, Options opts);

    public abstract void getTextResults(Building b, ref string results);

    public abstract Form GiveForm(string descr, Building b);

    public abstract object GiveFormVal(string descr, Form dlg);

    public abstract void UpdateBuildingVal(string descr, Form dlg, Building b);

    public abstract Form GiveEQForm(Building b);

    public abstract object[] GiveEQFormVals(Form dlg);

    public abstract void UpdateBuildingEQVals(Form dlg, Building b);

    public abstract object GiveBuildingVal(string descr, Building b);

    public virtual Form GiveWindForm(Building b)
    {
      return null;
    }

    public virtual object[] GiveWindFormVals(Form dlg)
    {
      return null;
    }

    public virtual void UpdateBuildingWindVals(Form dlg, Building b)
    { }

    public virtual Form GiveGridParamsForm(Building b)
    {
      return null;
    }

    public virtual object[] GiveGridParamsFormVals(Form dlg)
    {
      return null;
    }

    public virtual void UpdateBuildingGridParamsVals(Form dlg, Building b)
    { }

    public virtual Form GiveCalcParamsForm(Building b)
    {
      return null;
    }

    public virtual object[] GiveCalcParamsFormVals(Form dlg)
    {
      return null;
    }

    public virtual void UpdateBuildingCalcParamsVals(Form dlg, Building b)
    { }

    public virtual simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
    {
      simpleFloorNumberDialog dlg = new simpleFloorNumberDialog();
      // The dialog starts with the building's current floor count and the last value set through
      // SingleFloorPlan.
      dlg.NumberOfFloors = b.floors.Count;
      dlg.SingleFloorPlan = _singleFloorPlan;
      return dlg;
    }

    public virtual DoubleInputForm Give_psi0Dlg(double psi0)
    {
      return null;
    }

    protected bool _singleFloorPlan = true;
    public virtual bool SingleFloorPlan { set { _singleFloorPlan = value; } }

    public virtual List<SlabControls> getSlabControlsNotToEnable()
    {
      return new List<SlabControls>(0);
    }

    /// <summary>
    /// Gibt an, ob IsSupporting für die Decken sichtbar ist.
    /// </summary>
    public virtual bool showIsSupporting { get { return true; } }

    public virtual NormWallData_EditControl_Base GiveNormWallDataControl()
    {
      return null;
    }

    public virtual NormJoistData_EditControl_Base GiveNormJoistDataControl()
    {
      return null;
    }

    public virtual NormSlabData_EditControl_Base GiveNormSlabDataControl()
    {
      return null;
    }

    /// <summary>
    /// The base implementation maps each supported base type to itself. Any other type throws, so
    /// overrides must handle every base type they expect to be asked for.
    /// </summary>
    public virtual Type getStandardMaterialType(Type baseType)
    {
      if(typeof(MaterialWall) == baseType)
      {
        return typeof(MaterialWall);
      }
      else
        if(typeof(MaterialJoist) == baseType)
      {
        return typeof(MaterialJoist);
      }
      else
          if(typeof(MaterialSupport) == baseType)
      {
        return typeof(MaterialSupport);
      }
      else
            if(typeof(MaterialSlab_intermediate) == baseType)
      {
        return typeof(MaterialSlab_intermediate);
      }
      else
              if(typeof(MaterialSlab_roof) == baseType)
      {
        return typeof(MaterialSlab_roof);
      }
      throw new ApplicationException(ZALRINIX.Properties.Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
    }

    public bool GlobalsEnabled { get { return _globalsEnabled; } }

    public virtual Form giveGlobalSettingsDlg()
    {
      return new NormGlobalsDlg(this);
    }

    protected virtual void loadGlobalSettings(Type globalsType)
    {
      try
      {
        // A missing file is first created with default values, so the read below always has a file
        // to open.
        if(!File.Exists(globalSettingsFile))
        {
          _globalSettings = Activator.CreateInstance(globalsType);
          saveGlobalSettings(globalsType);
        }

        using(FileStream s = new FileStream(globalSettingsFile, FileMode.Open, FileAccess.Read))
        {
          XmlSerializer deserializer = new XmlSerializer(globalsType);

          try
          {
            // A file that cannot be deserialized, for example after the settings type changed, is
            // replaced by defaults and the user is told so. The stream is closed first, because
            // saveGlobalSettings reopens the same file for writing.
            _globalSettings = deserializer.Deserialize(s);
          }
          catch(Exception)
          {
            _globalSettings = Activator.CreateInstance(globalsType);
            s.Close();
            saveGlobalSettings(globalsType);
            XtraMessageBox.Show(String.Format(ZALRINIX.Properties.Text_MINEA_Basics.NormInfoMsg_Nachweiseinstellungen_zuruecksetzen, this.Description),
            ZALRINIX.Properties.Text_MINEA_Basics.NormMsgHeader_Nachweiseinstellungen_zuruecksetzen, MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
      }
      catch(Exception)
      { }
    }

    public virtual void saveGlobalSettings(Type globalsType)
    {
      // The file is overwritten, not appended. A null _globalSettings is serialized as an empty
      // element.
      using(StreamWriter s = new StreamWriter(globalSettingsFile, false))
      {
        XmlSerializer serializer = new XmlSerializer(globalsType);
        serializer.Serialize(s, _globalSettings);
      }
    }

    /// <summary>
    /// Each solver input directory that exists gets its own switch.txt, and both files receive
    /// identical content. Each line holds one switch, and the solver reads the switches by their
    /// position, so the order of the lines must not change.
    /// </summary>
    public virtual void writeSwitches()
    {
      if(Directory.Exists(Basics.UserPath + "\\re_na\\input"))
      {
        using(StreamWriter switches = new StreamWriter(Basics.UserPath + "\\re_na\\input\\switch.txt", false))
        {
          switches.WriteLine(0);

          // Zeile 2: spezielle Materialien
          switches.WriteLine(0);

          // Zeile 3: spezielles Verhalten
          switches.WriteLine(0);

          // Zeile 4: Schubberechnung
          switches.WriteLine(0);

          // Zeile 5: Schnittgrößenverfahren
          switches.WriteLine(0);

          // Zeile 6: Schubwandberechnung

          if(_globalsEnabled)
          {
            switches.WriteLine(Convert.ToInt32(this.Globals.CalcLoadAreas));
            switches.WriteLine(Globals.ElemSize);
            switches.WriteLine(Convert.ToInt32(Globals.WriteMquick));
          }
          else
          {
            switches.WriteLine(0);  // CalcLoadAreas
            switches.WriteLine(0);  // Freie Berechnungsbreite
            switches.WriteLine(0);  // WriteM quick
          }

          // Zeile 8: Einspannung Pfeiler
          switches.WriteLine(0);

          // Zeile 9: Schalter zum Ignorieren untereinanderliegender Fehlstellen
          switches.WriteLine(0);
        }
      }

      if(Directory.Exists(Basics.UserPath + "\\din_na\\input"))
      {
        using(StreamWriter switches = new StreamWriter(Basics.UserPath + "\\din_na\\input\\switch.txt", false))
        {
          switches.WriteLine(0);

          // Zeile 2: spezielle Materialien
          switches.WriteLine(0);

          // Zeile 3: spezielles Verhalten
          switches.WriteLine(0);

          // Zeile 4: Schubberechnung
          switches.WriteLine(0);

          // Zeile 5: Schnittgrößenverfahren
          switches.WriteLine(0);

          // Zeile 6: Schubwandberechnung

          if(_globalsEnabled)
          {
            switches.WriteLine(Convert.ToInt32(this.Globals.CalcLoadAreas));
            switches.WriteLine(Globals.ElemSize);                   // Freie Berechnungsbreite
            switches.WriteLine(Convert.ToInt32(Globals.WriteMquick));
          }
          else
          {
            switches.WriteLine(0);  // CalcLoadAreas
            switches.WriteLine(0);  // Freie Berechnungsbreite
            switches.WriteLine(0);  // WriteM quick
          }

          // Zeile 8: Einspannung Pfeiler
          switches.WriteLine(0);

          // Zeile 9: Schalter zum Ignorieren untereinanderliegender Fehlstellen
          switches.WriteLine(0);
        }
      }
    }

    /// <summary>
    /// Eine Klasse für die globalen Einstellungen eines Nachweisplugins. 
    /// </summary>
    /// <remarks>
    /// Muss bei keinem Plugin verwendet werden, wird aber zur Vereinheitlichung empfohlen
    /// </remarks>
    public class NormGlobals
    {
      private bool _calcLoadAreas;
      public bool CalcLoadAreas { get { return _calcLoadAreas; } set { _calcLoadAreas = value; } }

      private int _elemSize;
      /// <summary>
      /// Freie Berechnungsbreite
      /// </summary>
      public int ElemSize { get { return _elemSize; } set { _elemSize = value; } }

      private bool _writeMquick;
      /// <summary>
      /// Zwangszuschlag für die Mindestmomentbereite
      /// </summary>
      public bool WriteMquick { get { return _writeMquick; } set { _writeMquick = value; } }

      /// <summary>
      /// These defaults are written to the settings file when no file exists or the file cannot be
      /// read.
      /// </summary>
      public NormGlobals()
      {
        _calcLoadAreas = true;
        _elemSize = 3;
        _writeMquick = false;
      }

      /// <summary>
      /// Copies all three fields, so a dialog can edit a copy and hand it back through Update.
      /// </summary>
      public NormGlobals(NormGlobals orig)
      {
        _calcLoadAreas = orig._calcLoadAreas;
        _elemSize = orig._elemSize;
        _writeMquick = orig._writeMquick;
      }

      public void Update(NormGlobals orig)
      {
        _calcLoadAreas = orig._calcLoadAreas;
        _elemSize = orig._elemSize;
        _writeMquick = orig._writeMquick;
      }

    }

    /// <summary>
    /// Throws InvalidCastException if the loaded settings are of another type, and returns null if
    /// nothing has been loaded.
    /// </summary>
    public NormGlobals Globals { get { return (NormGlobals)_globalSettings; } }


    /// <summary>
    /// Gibt an, ob nach einer Änderung ein neuer Nachweis für das Gebäude durchgeführt werden muss.
    /// </summary>
    /// <remarks>
    /// Wird bei resultAfterChange = false gebraucht, damit auch nach einer Berechnung noch eine weitere Berechnung 
    /// notwendig ist. Es gibt z.B. nach einer Berechnung die Möglichkeit, einen Steifigkeitspunkt hinzuzufügen. Hierdurch
    /// müssen unter Umständen alten Ergebnisse verworfen werden, weil die neu berechnet werden müssen.
    /// </remarks>
    protected bool _newCalculationNeeded = true;

    public virtual Form GiveResultWindow(Building b)
    {
      return null;
    }

    protected bool _showResultMenuItem;
    public bool showResultMenuItem { get { return _showResultMenuItem; } }

    protected bool _showResultContextMenu;
    public bool showResultContextMenu { get { return _showResultContextMenu; } }

    protected bool _resultsAvailable;
    public bool resultsAvailable { get { return _resultsAvailable; } set { _resultsAvailable = value; } }

    public bool newCalculationNeeded { get { return _newCalculationNeeded; } set { _newCalculationNeeded = value; } }


    /// <returns>Null, falls das Kontrollelement nicht mehr benutzt wird. Kann Form verwenden, die der Benutzer schließt.</returns>
    public virtual XtraUserControl giveResultControl(Building b, Options options, int floor, List<int> wall, List<int> sup, bool isWall)
    {
      return null;
    }

    public virtual void contextShowResult(Building b, int floor, List<int> wall, List<int> sup, bool isWall)
    { }

    /// <summary>
    /// Gibt einen Dialog zur Eingabe der Nutzlasten zurück
    /// </summary>
    public abstract DoubleInputForm GiveLiveLoadDlg(bool roof, Building b, int curfloor);


    /// <summary>
    /// Gibt einen Dialog zur Eingabe der Kombinationsbeiwerte zurück
    /// </summary>
    public abstract DoubleInputForm GiveCombCoeffDlg(bool roof, Building b, int curfloor);


    /// <summary>
    /// Gibt einen Dialog zur Eingabe einer Nutzlast zurück
    /// </summary>
    public abstract DoubleInputForm GiveLiveLoadDlg(double liveLoad);

    /// <summary>
    /// Gibt einen Dialog zur Eingabe eines Kombinationsbeiwertes zurück
    /// </summary>
    public abstract DoubleInputForm GiveCombCoeffDlg(double combCoeff);



    public abstract void ShowSupremeFloorInfo();


    #region Angaben - Berichterstellung / Drucken
    /// <summary>
    /// Nachweisen aus euroBau2014 verwenden diese Dictionarys um auf die Erstellung der Unterseiten und das editieren der einzelnen Seiten zuzugreifen
    /// </summary>
    public Dictionary<string, GenerateSubreport> genSubDict = new Dictionary<string, GenerateSubreport>();

    /// <summary>
    /// Nachweisen aus euroBau2014 verwenden diese Dictionarys um auf die Erstellung der Unterseiten und das editieren der einzelnen Seiten zuzugreifen
    /// </summary>
    public Dictionary<string, EditSubreportOptions> editSubDict = new Dictionary<string, EditSubreportOptions>();

    /// <summary>
    /// Nachweisen aus euroBau2014 verwenden diese Dictionarys um auf die Erstellung der Unterseiten und das editieren der einzelnen Seiten zuzugreifen
    /// </summary>
    public Dictionary<string, VerifySubreportOptions> verifySubDict = new Dictionary<string, VerifySubreportOptions>();

    /// <summary>
    /// Delegatefunktion zur Zustimmung, dass der Benutzer ein Subreport editieren möchte
    /// </summary>
    /// <param name="b">das Gebäude</param>
    /// <param name="opt">die Optionen</param>
    /// <param name="rgs">Reportelement</param>
    /// <returns>true erlaubt, false verweigert die Operation</returns>
    public delegate bool EditSubreportOptions(Building b, Options opt, ReportGenerationSetting rgs);

    /// <summary>
    /// Delegatefunktion zur Erstellung eines Subreports
    /// </summary>
    /// <param name="cr">der CustomReport (erbt von XtraUserControl)</param>
    /// <param name="rgs">Reportelement</param>
    public delegate void GenerateSubreport(CustomReport cr, ReportGenerationSetting rgs);

    /// <summary>
    /// Delegatefunktion zur Verifizierung der abgefragten Benutzereingaben
    /// </summary>
    /// <param name="b">das Gebäude</param>
    /// <param name="opt">die Optionen</param>
    /// <param name="rgs">Reportelement</param>
    /// <returns>true bedeutet OK, false heißt wird nicht gespeichert</returns>
    public delegate bool VerifySubreportOptions(Building b, Options opt, ReportGenerationSetting rgs);


    /// <summary>Reports mit der Id (ReportGenerationSetting::id) in der Liste kommen weder in der Liste availableReportSettings noch in der Liste reportSettings vor</summary>
    public List<string> excludeReportGenerationSettingsIds = new List<string>();

    /// <summary>
    /// Sucht rekursiv in der Liste und deren Unterlisten nach einem Berichtsteil mit der angegebenen Id
    /// </summary>
    public static bool SearchRgs(List<ReportGenerationSetting> rgsList, string id)
    {
      // The search stops descending once the id is found, but the foreach keeps iterating through
      // the remaining siblings. An empty list returns false.
      bool found = false;
      foreach (ReportGenerationSetting rgs in rgsList)
      {
        if (rgs.id == id)
        {
          found = true;
        }

        if (rgs.settings.Count > 0 && !found)
        {
          if (SearchRgs(rgs.settings, id))
          {
            found = true;
          }
        }
      }

      return found;
    }

    bool EditReportTextblock(Building b, Options opt, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_TextEdit te = new CustomReport_TextEdit(rgs);
        DialogResult dr = te.ShowDialog();

        // Only OK lets the caller store the edit. Cancel, or any exception thrown by the dialog,
        // counts as refusal.
        if(dr == DialogResult.OK)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      catch(Exception)
      { }

      return false;
    }

    bool EditReportPageBreak(Building b, Options opt, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_PageBreakEdit te = new CustomReport_PageBreakEdit(rgs);
        DialogResult dr = te.ShowDialog();

        if(dr == DialogResult.OK)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      catch(Exception)
      { }

      return false;
    }



    public virtual void FillReportAvailableSettings(Building b, Options options)
    {
      ///////////////////////////////////////////////////////
      /// Liste der verfügbaren / vorhandenen Dokumententeile
      ///////////////////////////////////////////////////////

      try
      {
        // All lists and dictionaries are cleared first, because the Add calls below would throw on
        // duplicate keys when this method runs a second time. Such a throw is swallowed and would
        // leave the lists half filled.
        Basics.extendedBuildingData.availableReportSettings.Clear();
        genSubDict.Clear();
        editSubDict.Clear();
        verifySubDict.Clear();

        // Overriding norms that call this base method must add their exclusions after this call,
        // or the clear removes them.
        excludeReportGenerationSettingsIds.Clear();                 // wird in eines der Normen genutzt.

        //Grobstruktur
        ReportGenerationSetting rgs_layout = null;



        //editSubDict
        editSubDict.Add("TextBlock", new EditSubreportOptions(EditReportTextblock));         //Bearbeitungsmöglichkeit TextBlock            
        editSubDict.Add("PageBreak", new EditSubreportOptions(EditReportPageBreak));         //Bearbeitungsmöglichkeit PageBreak            


        rgs_layout = new ReportGenerationSetting();
        rgs_layout.longDescription = ZALRINIX.Properties.ReportCaption.Layout_Kommentar;
        rgs_layout.shortDescription = ZALRINIX.Properties.ReportCaption.Layout_Kommentar;
        rgs_layout.id = "Layout";
        // "Layout" is only a container for the insertable blocks below and has no generator.
        Basics.extendedBuildingData.availableReportSettings.Add(rgs_layout);




        ReportGenerationSetting settingEntry = new ReportGenerationSetting();
        settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.Seitenumbruch;
        settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.Seitenumbruch;
        settingEntry.id = "PageBreak";
        //genSubDict
        genSubDict.Add(settingEntry.id, new GenerateSubreport(CreatePageBreak));             //Erstellungsmöglichkeit PageBreak
        rgs_layout.settings.Add(settingEntry);


        settingEntry = new ReportGenerationSetting();
        settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.leere_Seite;
        settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.leere_Seite;
        settingEntry.id = "BlankPage";
        //genSubDict
        genSubDict.Add(settingEntry.id, new GenerateSubreport(CreateBlankPage));             //Erstellungsmöglichkeit BlankPage
        rgs_layout.settings.Add(settingEntry);



        settingEntry = new ReportGenerationSetting();
        settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.Textfeld;
        settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.Textfeld;
        settingEntry.id = "TextBlock";
        genSubDict.Add(settingEntry.id, new GenerateSubreport(CreateTextPage));              //Erstellungsmöglichkeit TextBlock

        RepGenOption rgoption = new RepGenOption();
        rgoption.description = "OwnText";
        rgoption.typ = "string";
        settingEntry.options.Add(rgoption);

        rgoption = new RepGenOption();
        rgoption.description = "OwnBookmark";
        rgoption.typ = "string";
        rgoption.value = ZALRINIX.Properties.Text_Common.rgo_OwnBookmark_Value;
        settingEntry.options.Add(rgoption);

        rgoption = new RepGenOption();
        rgoption.description = "OwnHeight";
        rgoption.typ = "int";
        rgoption.value = "0";
        settingEntry.options.Add(rgoption);

        rgs_layout.settings.Add(settingEntry);





        /******************************************************************/
        ///Deckblatt
        settingEntry = new ReportGenerationSetting();
        settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.Deckblatt;
        settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.Deckblatt;
        settingEntry.id = "TitlePage";
        settingEntry.commonEdit = "PageBreak";
        // The title page gets a page break before it, except when it is the first entry of the
        // report, so that no empty first page is produced.
        settingEntry.pageBreak = PageBreak.BeforeBandExceptFirstEntry;

        Basics.extendedBuildingData.availableReportSettings.Add(settingEntry);
        //Wird unbedingt benötigt!
        genSubDict.Add(settingEntry.id, new GenerateSubreport(CreateHeaderPage));            //Erstellungsmöglichkeit TitlePage
        /******************************************************************/



        ///Legende
        settingEntry = new ReportGenerationSetting();
        settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.Legende;
        settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.Legende;
        settingEntry.id = "Legend";
        settingEntry.commonEdit = "PageBreak";
        settingEntry.pageBreak = PageBreak.BeforeBand;

        Basics.extendedBuildingData.availableReportSettings.Add(settingEntry);
        //Wird unbedent benötigt!
        genSubDict.Add(settingEntry.id, new GenerateSubreport(CreateHelpPage));              //Erstellungsmöglichkeit Legend
        /******************************************************************/




        ///Erdbebendaten
        settingEntry = new ReportGenerationSetting();
        settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.Erdbebendaten;
        settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.Erdbebendaten;
        settingEntry.id = "EqData";
        settingEntry.commonEdit = "PageBreak";           //Vereinigung der Delegatefunktion PageBreak
        settingEntry.pageBreak = PageBreak.BeforeBand;


        Basics.extendedBuildingData.availableReportSettings.Add(settingEntry);
        //Wird unbedingt benötigt!
        genSubDict.Add(settingEntry.id, new GenerateSubreport(CreateEqDataPage));            //Erstellungsmöglichkeit EqData
        /******************************************************************/


        ///Materialdaten
        settingEntry = new ReportGenerationSetting();
        settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.Materialdaten;
        settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.Materialdaten;
        settingEntry.id = "MaterialData";
        settingEntry.commonEdit = "PageBreak";           //Vereinigung der Delegatefunktion PageBreak
        settingEntry.pageBreak = PageBreak.BeforeBand;

        Basics.extendedBuildingData.availableReportSettings.Add(settingEntry);
        //Wird unbedingt benötigt!
        genSubDict.Add(settingEntry.id, new GenerateSubreport(CreateMaterialPage));         //Erstellungsmöglichkeit Material
        /******************************************************************/



        ///Grundrissdaten
        settingEntry = new ReportGenerationSetting();
        settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.Grundrissdaten;
        settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.Grundrissdaten;
        settingEntry.id = "FloorData";
        settingEntry.commonEdit = "PageBreak";           //Vereinigung der Delegatefunktion PageBreak
        settingEntry.pageBreak = PageBreak.BeforeBand;

        Basics.extendedBuildingData.availableReportSettings.Add(settingEntry);
        genSubDict.Add(settingEntry.id, new GenerateSubreport(CreateFloorInfoPages));            //Erstellungsmöglichkeit FloorData
        ReportGenerationSetting rgs_floorData = settingEntry;
        /******************************************************************/







        int floornumber = 1;
        // With a single floor plan only one floor entry is offered, so floor ids run from Floor0
        // to Floor(n-1) only for multi-floor buildings.
        if(!b.SingleFloorPlan)
        {
          floornumber = b.floors.Count;
        }

        for(int i = 0; i < floornumber; i++)
        {
          settingEntry = new ReportGenerationSetting();
          // The caption uses the one-based floor number, i + 1, while the id keeps the zero-based
          // index i that the generators parse back.
          settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.Stockwerksdaten + String.Format(ZALRINIX.Properties.CommonText.Stockwerk_Anhang, i + 1);
          settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.Stockwerksdaten + String.Format(ZALRINIX.Properties.CommonText.Stockwerk_Anhang, i + 1);
          // The backslash separator and the "Floor" prefix are parsed by CreateFloorInfoPages and
          // CreateFloorPlanPages. Changing this format breaks the page generation.
          settingEntry.id = "FloorData\\Floor" + i.ToString();
          settingEntry.parent = rgs_floorData;
          settingEntry.commonEdit = "PageBreak";           //Vereinigung der Delegatefunktion PageBreak
          settingEntry.pageBreak = PageBreak.BeforeBand;

          rgs_floorData.settings.Add(settingEntry);
          genSubDict.Add(settingEntry.id, new GenerateSubreport(CreateFloorInfoPages));      //Erstellungsmöglichkeit FloodData-Floor
        }

        // Both loops add to the children of FloorData. The floor plan ids ("FloorImage\...") are
        // therefore found only through that parent in the recursive search.
        for(int i = 0; i < floornumber; i++)
        {
          settingEntry = new ReportGenerationSetting();
          settingEntry.longDescription = ZALRINIX.Properties.ReportCaption.Grundriss + String.Format(ZALRINIX.Properties.CommonText.Stockwerk_Anhang, i + 1);
          settingEntry.shortDescription = ZALRINIX.Properties.ReportCaption.Grundriss + String.Format(ZALRINIX.Properties.CommonText.Stockwerk_Anhang, i + 1);
          settingEntry.id = "FloorImage\\Floor" + i.ToString();
          settingEntry.parent = rgs_floorData;
          settingEntry.commonEdit = "PageBreak";           //Vereinigung der Delegatefunktion PageBreak
          settingEntry.pageBreak = PageBreak.BeforeBand;

          rgs_floorData.settings.Add(settingEntry);
          genSubDict.Add(settingEntry.id, new GenerateSubreport(CreateFloorPlanPages));      //Erstellungsmöglichkeit FloorImage-Floor
        }
      }
      catch(Exception)
      { }
    }




    /// <summary>
    /// Füllt die verfügbaren Berichtsteile und gibt das ReportControl zurück
    /// </summary>
    /// <remarks>Diese Funktion sollte von keiner Norm überschrieben werden</remarks>
    public virtual ReportContentControl giveReportControl(Building b, Options options)
    {
      ///////////////////////////////////////////////////////
      /// Liste der verfügbaren / vorhandenen Dokumententeile
      ///////////////////////////////////////////////////////
      //      
      FillReportAvailableSettings(b,                 // Bauwerksdaten
                                    options);              // Optionen

      ///////////////////////////////////////////////
      /// Wahl des Standardausgabedokuments anzeigen
      ///////////////////////////////////////////////

      ReportContentControl repControl = new ReportContentControl(b,options, this);
      repControl.UpdateControls();

      return repControl;
    }



    /// <summary>
    /// Kapselt die Füllung der Standardübergabeliste inkl. aller benötigten Delegatefunktionen
    /// </summary>
    /// <param name="b"></param>
    /// <param name="options"></param>
    public virtual void FillReportStandardSettings(Building b, Options options)
    {
      Basics.extendedBuildingData.reportSettings.Clear();

      //Liste der Berichtsteile, die am häufigsten vorhanden sein sollen so wie sie auf der Berichtsseite angeboten werden.
      foreach(ReportGenerationSetting rgs in Basics.extendedBuildingData.availableReportSettings)
      {
        // Layout and its children (page break, blank page, text field) are building blocks the
        // user inserts, so they are never part of the default selection.
        if(rgs.id != "PageBreak" && rgs.id != "TextBlock" && rgs.id != "Layout")              //diese Standard verfügbaren Berichtsteile sind außen vor.
        {
          // Without addAllChildren the top-level entry alone is copied, children included as
          // ReportGenerationSetting(rgs) copies them. With addAllChildren each child is copied as
          // a separate entry instead, and the parent is left out.
          if(!rgs.addAllChildren)
          {
            // The exclusion list is checked only for the entries actually added. Excluding a
            // parent id does not exclude its children when addAllChildren is set.
            if(excludeReportGenerationSettingsIds.Contains(rgs.id) == false)
            {
              Basics.extendedBuildingData.reportSettings.Add(new ReportGenerationSetting(rgs));
            }
          }
          else
          {
            for(int i = 0; i < rgs.settings.Count; i++)
            {
              if(excludeReportGenerationSettingsIds.Contains(rgs.settings[i].id) == false)
              {
                Basics.extendedBuildingData.reportSettings.Add(new ReportGenerationSetting(rgs.settings[i]));
              }
            }
          }
        }
      }





      //Tagebreitentitelseiten gehören zu den Mindestelementen ein Bericht, deswegen darf er nicht entfernt werden.
      foreach(ReportGenerationSetting rgs in Basics.extendedBuildingData.reportSettings)
      {
        if(rgs.id == "TitlePage")
        {
          rgs.allowDelete = false;
        }
      }
    }



    /// <summary>
    /// Erstellt anhand der arbeitenden Nachweisvariante einen Bericht und speichert diesen in path unter der letzen belieben Nummer
    /// </summary>
    /// <param name="b">Das Gebäude, dass zu Grunde liegt</param>
    /// <param name="opts">Norm- / gebäudeübergreifende Optionen</param>
    /// <param name="path">Speicherort des Berichts</param>
    public virtual void generateCustomReportBatch(Building b, Options opts, String path)
    {
      try
      {
        FillReportAvailableSettings(b, opts);

        // An empty selection is replaced by the standard selection. Otherwise the user's selection
        // is kept and only pruned.
        if(Basics.extendedBuildingData.reportSettings.Count == 0)
        {
          FillReportStandardSettings(b, opts);
        }
        else
        {
          //Sicherstellen, dass das "reportSettings" nur Berichtsteile beinhaltet, welche in availableReportSettings auch vorhanden,  
          //da in Abhängigkeit von den Regeln einige Bauwerksdaten vorhanden sein könnten, die aber z.B. aufgrund der Hilfslasten
          //nicht mehr da sind. Das funktioniert jedoch nur, weil bei der Laständerung diese Liste gecleart wird.
          List<ReportGenerationSetting> obsoletes = new List<ReportGenerationSetting>();
          foreach(ReportGenerationSetting rgs in Basics.extendedBuildingData.reportSettings)
          {
            // The search is recursive, so a selected child id such as "FloorData\Floor3" counts as
            // present only while the current building still creates that child.
            if(!Norm.SearchRgs(Basics.extendedBuildingData.availableReportSettings,rgs.id))
            {
              obsoletes.Add(rgs);
            }
          }
          foreach(ReportGenerationSetting rgs in obsoletes)
          {
            Basics.extendedBuildingData.reportSettings.Remove(rgs);
          }
        }

        //CustomReport bauen und exportieren
        CustomReport rep = generateCustomReport(b, opts);
        // The report is written to path as PDF and disposed afterwards. Any failure, including the
        // export itself, is swallowed, so the caller cannot tell whether a file was written.
        rep.ExportToPdf(path, null);
        rep.Dispose();
      }
      catch(Exception)
      { }
    }


    /// <summary>
    /// Erstellt den Report
    /// </summary>
    /// <param name="b">Das Gebäude, dass zu Grunde liegt</param>
    /// <param name="opts">Norm- / gebäudeübergreifende Optionen</param>
    /// <returns>CustomReport-Element</returns>
    public virtual CustomReport generateCustomReport(Building b, Options opts)
    {
      CustomReport rep = new CustomReport(b, opts, this);

      CreateCustomSubReports(rep);

      return rep;
    }

    /// <summary>
    /// Erstellt anhand der angegebenen reportSettings im Building einen CustomReport mit den benötigten SubReport
    /// </summary>
    /// <param name="cr">Das CustomReport-Element</param>
    public virtual void CreateCustomSubReports(CustomReport cr)
    {
      try
      {
        foreach(ReportGenerationSetting rgs in Basics.extendedBuildingData.reportSettings)
        {
          // Ids without a generator, for example "Layout", add nothing. Subreports are added in
          // the order of reportSettings, which is the printed order.
          if(genSubDict.ContainsKey(rgs.id))
          {
            genSubDict[rgs.id].Invoke(cr, rgs);         //erstellendes SubReport
          }
        }
      }
      catch(Exception)
      { }
    }
    #endregion


    #region Berichterstellung / auszudruckenden Berichtsteile erstellen

    public void CreateHeaderPage(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_Header crh = new CustomReport_Header();
        crh.SetBookmark(rgs.shortDescription);
        crh.FillData(cr.norm.EvidenceDescription, cr.norm.UsedNorms_ext(cr.building), cr.building.customer);

        cr.AddSubreport(crh, rgs.pageBreak);

      }
      catch(Exception)
      { }
    }



    /// <summary>
    /// Erstellt die benötigte Legende anhand des HelpPage-Typen
    /// </summary>
    /// <param name="cr">CustomReport-Element</param>
    /// <param name="rgs">verwendeter ReportElement</param>
    public virtual void CreateHelpPage(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_Help crhl = new CustomReport_Help();
        crhl.FillHelpTable();
        crhl.SetBookmark(rgs.shortDescription);

        cr.AddSubreport(crhl, rgs.pageBreak);
      }
      catch(Exception)
      { }
    }


    /// <summary>
    /// Erstellt die einzufügenden Seitenumbrüche.
    /// </summary>
    /// <param name="cr">CustomReport-Element</param>
    /// <param name="rgs">Bandparameter</param>
    public void CreatePageBreak(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        cr.AddPageBreak();
      }
      catch(Exception)
      { }
    }


    public void CreateBlankPage(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        // The blank page is framed by a page break on each side, so the spacer always stands on a
        // page of its own. It uses the subreport's default page break setting instead of
        // rgs.pageBreak.
        ReportDinA4 p = new ReportDinA4();
        
        p.AddPageBreak();
        p.AddSpacer();
        p.AddPageBreak();

        cr.AddSubreport(p);
      }
      catch(Exception)
      { }
    }


    /// <summary>
    /// Erstellt die Textseite im RTF- / RichTextEdit - Format
    /// </summary>
    /// <param name="cr">CustomReport-Element</param>
    /// <param name="rgs">verwendeter ReportElement</param>
    public void CreateTextPage(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        string input = "";

        foreach (RepGenOption rgo in rgs.options)
        {
          if (rgo.description == "OwnText" && rgo.typ == "string")
          {
            input = rgo.value;
            break;
          }
        }


        // A TextBlock with an empty OwnText adds nothing to the report, not even an empty page.
        if (input != "")
        {
          try
          {

            reportGeneration.ReportDinA4 rt = new reportGeneration.ReportDinA4();

            rt.Detail.HeightF = 10;

            // The option value is Base64 text; it is decoded to bytes and read back as UTF-8 to
            // give the RTF string. Input that is not valid Base64 throws here, the inner catch
            // swallows it, and no text page is added.
            MemoryStream ms = new MemoryStream(Convert.FromBase64String(input));
            StreamReader reader = new StreamReader(ms, Encoding.UTF8);

            ms.Seek(0, SeekOrigin.Begin);

            int height = 0;
            string bookmark = ZALRINIX.Properties.Text_MINEA_Basics.CR_Text_Textfeld;


            foreach (RepGenOption rgo in rgs.options)
            {
              if (rgo.description == "OwnBookmark" && rgo.typ == "string")
              {
                bookmark = rgo.value;
              }
              if (rgo.description == "OwnHeight" && rgo.typ == "int")
              {
                try
                {
                  height = Convert.ToInt32(rgo.value);
                }
                catch (Exception)
                {
                  height = 0;
                }
              }

            }



            XRRichText rtfCtrl = new XRRichText();
            rt.AddXRControl(rtfCtrl);

            rtfCtrl.WidthF = 1800;
            rtfCtrl.HeightF = 10;         //falls keine gültige Höhe mitgegenben wird, sollte die Zeilenhöhe 10 nicht überschritten werden!


            // Height, CanGrow and Rtf are set between BeginInit and EndInit, so the RTF is applied
            // with the final size settings in place.
            rtfCtrl.BeginInit();



            // A positive OwnHeight fixes the control height and stops it growing. Zero, a negative
            // value or an unparsable value (which falls back to 0) lets the control grow with its
            // content from the 10-unit start height.
            if (height > 0)
            {
              rtfCtrl.Height = height;
              rtfCtrl.CanGrow = false;
            }
            else
            {
              rtfCtrl.CanGrow = true;
            }

            rtfCtrl.Rtf = reader.ReadToEnd();

            rtfCtrl.EndInit();

            rtfCtrl.Bookmark = bookmark;

            cr.AddSubreport(rt, rgs.pageBreak);


          }
          catch (Exception)
          { }
        }
      }
      catch(Exception)
      { }
    }





    /// <summary>
    /// Erstellt / Ausdrucken des Erdbebennachweises
    /// </summary>
    public virtual void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_EqData ceqd = new CustomReport_EqData(cr);
        ceqd.FillEqDataNew(false, false);

        cr.AddSubreport(ceqd, rgs.pageBreak);
      }
      catch(Exception)
      { }
    }



    /// <summary>
    /// Erstellt / Ausdrucken des Grundrisselements
    /// </summary>
    public void CreateFloorPlanPages(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        // Ids built in FillReportAvailableSettings have the form "FloorImage\Floor<i>". For
        // example, "FloorImage\Floor2" splits into ["FloorImage", "Floor2"], and stripping "Floor"
        // gives 2, the zero-based floor index.
        string[] levels = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);            //Vorlage

        if (levels.Length == 2)
        {
          string floorLiteral = levels[1].Replace("Floor", "");

          int floornr = -1;
          try
          {
            // A non-numeric suffix leaves floornr at -1, and the range check below then skips the
            // page.
            floornr = Convert.ToInt32(floorLiteral);
          }
          catch(Exception)
          { }

          // Only indexes inside the current floor list produce a page. An id kept from an earlier
          // building with more floors is silently ignored.
          if(floornr > -1 && floornr < cr.building.floors.Count)
          {
            //Stockwerksübersichtsseite (Nur eine pro CustomReport hier möglich!)
            CustomReport_Floorplan floorplan = new CustomReport_Floorplan(cr);
            floorplan.CreateFloorPlan(floornr);

            cr.AddSubreport(floorplan, rgs.pageBreak);
          }
        }
      }
      catch(Exception)
      { }
    }





    /// <summary>
    /// Erstellt / Ausdrucken der Materialdatenübersichtsseiten 
    /// </summary>
    public void CreateMaterialPage(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_Material cmaterial = new CustomReport_Material(cr);
        cmaterial.CreateMatTables();

        cr.AddSubreport(cmaterial, rgs.pageBreak);
      }
      catch(Exception)
      { }
    }




    /// <summary>
    /// Erstellt / Ausdrucken des Grundrissdatenelement
    /// </summary>
    public virtual void CreateFloorInfoPages(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        //das Ersetzen klappt nur bedingt, da erst alle Seiten erstellt werden und erst danach die Bookmarks auf den Seiten erstellt werden vom Interpreter.
        string[] levels = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);            //Vorlage

        // A top-level "FloorData" id produces the whole section: first all floor info pages under
        // one header, then all floor plans. A two-part "FloorData\Floor<i>" id produces the info
        // page of that one floor only.
        if(levels.Length == 1)
        {
          XRControl parentControl = null;
          for(int i = 0; i < cr.building.floors.Count; i++)
          {
            // With a single floor plan only floor 0 is output. This matches the single entry that
            // FillReportAvailableSettings creates in that case.
            if(cr.building.SingleFloorPlan && i > 0)
              break;

            //Stockwerksübersichtsseite
            CustomReport_Floorinfo cfi = new CustomReport_Floorinfo(cr);

            // Only the first floor creates the section header and bookmark. Later pages attach
            // their bookmarks to it through parentControl, so floor 0 must be handled first.
            if(i == 0)
            {
              parentControl = cfi.AddPageHeader(ZALRINIX.Properties.ReportCaption.Grundrissdaten);
              cfi.SetLastBookmark();
            }
            cfi.SetBookmarkParent(parentControl);
            cfi.CreateFloorInfo(i, true);

            // Only the first info page starts on a new page. The following floors continue on the
            // same page.
            if (i == 0)
            {
              cr.AddSubreport(cfi, PageBreak.BeforeBand);
            }
            else
            {
              cr.AddSubreport(cfi, PageBreak.None);
            }
          }


          for (int i = 0; i < cr.building.floors.Count; i++)
          {
            if(cr.building.SingleFloorPlan && i > 0)
              break;

            //Stockwerksübersichtsseite
            CustomReport_Floorplan floorplan = new CustomReport_Floorplan(cr);

            // The floor plans reuse the header control from the first loop, so this loop must run
            // after it. With no floors at all, parentControl stays null.
            floorplan.SetBookmarkParent(parentControl);
            floorplan.CreateFloorPlan(i);

            cr.AddSubreport(floorplan, PageBreak.BeforeBand);


          }
        }
        else
          if(levels.Length == 2)
          {
            string floorLiteral = levels[1].Replace("Floor", "");

            int floornr = -1;
            try
            {
              floornr = Convert.ToInt32(floorLiteral);
            }
            catch(Exception)
            { }

            if(floornr > -1 && floornr < cr.building.floors.Count)
            {
              //Stockwerksübersichtsseite
              CustomReport_Floorinfo cfi = new CustomReport_Floorinfo(cr);

              cfi.CreateFloorInfo(floornr, true);

              cr.AddSubreport(cfi, rgs.pageBreak);
            }
          }
      }
      catch(Exception)
      { }
    }

    #endregion




    /// <summary>
    /// Wird zum Setzen des Wandverfahren auf der Gebäudeeingabeseite verwendet
    /// </summary>
    /// <returns>True, falls Ziegel on DIN / Beton on DIN, false falls Ziegel gegen DIN im Eurocodestil</returns>
    public virtual bool PreferZiegel()
    {
      return false;
    }


    /// <summary>
    /// Aktiviert die Angabe von Wandscheiben und vertikalen Mlängsbalken beim Mauerwerk 
    /// </summary>
    /// <returns>true wenn verstärkter Mauerwerk</returns>
    public virtual bool IsConfinedMasonry()
    {
      return false;
    }


    /// <summary>
    /// Malt die Steifigkeitspunkte in der BMP-Datei und im 3D-Fenster
    /// </summary>
    public virtual void DrawStiffnessPoint(Building b, int floor, Graphics g, GraphicsState gs, float xscale, float yscale)
    {
    }


    /// <summary>
    /// Prüft, ob eine Lizenz für den gewünschten Nachweis vorliegt
    /// </summary>
    /// <returns>True, falls der Nachweis verwendet werden kann, false, falls keine Lizenz vorliegt</returns>
    /// <remarks>Parameter nicht nötig, da für die Norm gedacht</remarks>
    public bool hasValidLicense()
    {
      try
      {
        // The plug-in description is the key the license check uses, so renaming Description
        // affects licensing. Exceptions thrown by the check count as no license, without a message
        // box.
        if(!Global.moduleActivated(this.Description))
        {
          XtraMessageBox.Show(ZALRINIX.Properties.Text_Common.MF_InfoMsg_Nachweis_nicht_freigeschaltet,
            ZALRINIX.Properties.Text_Common.MF_InfoMsgHeader_Nachweis_nicht_freigeschaltet);
          return false;
        }
        else
        {
          return true;
        }
      }
      catch(Exception)
      {
        return false;
      }
    }




    /// <summary>
    /// Zeigt weitere verborgene Optionen an.
    /// </summary>
    public virtual void ShowDebugOptions()
    { }

  }
}
