/*
 * Defines a license key file that extends Tools.KeyFile with a list of per-norm records, each
 * holding its own activation, expiry, report and watermark settings. NormProperty stores one
 * record, and its ToString flattens every value into a fixed-order string. MineaKeyFile keeps the
 * list, looks records up and upserts them by name, and appends every record to the base str2hash
 * so the norms are covered by the same hash as the base properties. SetSalt, UpdateDataFrom and
 * Clear each run the base step first and then apply the same step to the norm list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Xml.Serialization;
using tools;

namespace ZALRINIX
{
    /// <summary>
    /// Holds one norm record. The public fields are what XmlSerializer writes; the matching
    /// properties carry [XmlIgnore] so each value is written only once.
    /// </summary>
    public class NormProperty
    {
        public string name = "";
        [XmlIgnore]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlIgnore]
        private CultureInfo ci = new CultureInfo("de-DE");

        /// <summary>
        /// Not serialized, so after loading from XML this stays empty until MineaKeyFile.SetSalt
        /// copies the salt in.
        /// </summary>
        [XmlIgnore]
        public string salt = "";
        public bool activated;
        [XmlIgnore]
        public bool Activated
        {
            get { return activated; }
            set { activated = value; }
        }

        public bool expires = true;
        [XmlIgnore]
        public bool Expires
        {
            get { return expires; }
            set { expires = value; }
        }
        /// <summary>
        /// A new record defaults to the moment it was created.
        /// </summary>
        public DateTime enddate = DateTime.Now;
        [XmlIgnore]
        public DateTime Enddate
        {
            get { return enddate; }
            set { enddate = value; }
        }
        public bool AllowReport;
        [XmlIgnore]
        public bool Allowreport
        {
            get { return AllowReport; }
            set { AllowReport = value; }
        }
        public bool AllowReportExport;
        [XmlIgnore]
        public bool AllowReportexport
        {
            get { return AllowReportExport; }
            set { AllowReportExport = value; }
        }
        public bool showWatermark;
        [XmlIgnore]
        public bool ShowWatermark
        {
            get { return showWatermark; }
            set { showWatermark = value; }
        }
        public string watermarkText = "";
        [XmlIgnore]
        public string WatermarkText
        {
            get { return watermarkText; }
            set { watermarkText = value; }
        }

        /// <summary>
        /// The order and the formats here feed the key hash, so changing either changes every hash.
        /// There are no separators between values: name "N1", salt "s", activated true and expires
        /// false begin "N1sTrueFalse", followed by the date as "dd.MM.yyyy HH:mm:ss".
        /// </summary>
        public override string ToString()
        {
            return name + salt + activated.ToString(ci) + expires.ToString(ci) + enddate.ToString("dd.MM.yyyy HH:mm:ss") + AllowReport.ToString(ci) + AllowReportExport.ToString(ci) + showWatermark.ToString(ci) + watermarkText;
        }
    }


    [XmlInclude(typeof(NormProperty))]
    public class MineaKeyFile : tools.Tools.KeyFile
    {
        protected List<NormProperty> activatedNormList = new List<NormProperty>();
        public List<NormProperty> NormProperties
        {
            get { return activatedNormList; }
        }


        /// <summary>
        /// Does a linear, case-sensitive search for the first record with this exact name, and
        /// returns null if there is none.
        /// </summary>
        public NormProperty GetNorm(string norm)
        {
            foreach (NormProperty p in activatedNormList)
            {
                if (p.name == norm)
                {
                    return p;
                }
            }

            return null;
        }

        /// <summary>
        /// The base builds str2hash first, and each norm is then appended in list order, so
        /// reordering the list changes the hash.
        /// </summary>
        protected override void GenString2Hash()
        {
            base.GenString2Hash();

            foreach (NormProperty p in activatedNormList)
            {
                str2hash += p.ToString();
            }
        }

        /// <summary>
        /// Rebuilds str2hash on every read, so the result always reflects the current base
        /// properties and norms.
        /// </summary>
        public string DataToHash
        {
            get
            {
                GenString2Hash();
                return str2hash;
            }
        }

        public override void Clear()
        {
            base.Clear();
            activatedNormList.Clear();
        }

        /// <summary>
        /// Pushes the salt into every norm already in the list; norms added later keep whatever
        /// salt is passed to AddNorm.
        /// </summary>
        public override void SetSalt(string salt)
        {
            base.SetSalt(salt);

            foreach (NormProperty p in activatedNormList)
            {
                p.salt = salt;
            }
        }

        /// <summary>
        /// Throws InvalidCastException if kf is not a MineaKeyFile. The list is cleared and rebuilt
        /// through AddNorm, so this instance holds new NormProperty objects rather than references
        /// to the source's objects.
        /// </summary>
        public override void UpdateDataFrom(Tools.KeyFile kf)
        {
            base.UpdateDataFrom(kf);
            //hier werden alle string aus der .key datei in die easykeys überspielt
            activatedNormList.Clear();
            foreach (NormProperty p in ((MineaKeyFile)kf).activatedNormList)
            {
                AddNorm(p.name, p.salt, p.activated, p.expires, p.enddate, p.AllowReport, p.AllowReportExport, p.showWatermark, p.watermarkText);
            }
        }

        /// <summary>
        /// Works as an upsert keyed on name. An existing record is overwritten in place and keeps
        /// its list position, while a new name is appended at the end.
        /// </summary>
        public void AddNorm(string name, string salt, bool activated, bool expires, DateTime enddate, bool AllowReport, bool AllowReportExport, bool showWatermark, string watermarkText)
        {
            bool found = false;
            foreach (NormProperty p in activatedNormList)
            {
                if (p.name == name)
                {
                    found = true;
                    p.salt = salt;
                    p.activated = activated;
                    p.expires = expires;
                    p.enddate = enddate;
                    p.AllowReport = AllowReport;
                    p.AllowReportExport = AllowReportExport;
                    p.showWatermark = showWatermark;
                    p.watermarkText = watermarkText;
                    break;
                }
            }

            if (!found)
            {
                NormProperty p = new NormProperty();
                p.name = name;
                p.salt = salt;
                p.activated = activated;
                p.expires = expires;
                p.enddate = enddate;
                p.AllowReport = AllowReport;
                p.AllowReportExport = AllowReportExport;
                p.showWatermark = showWatermark;
                p.watermarkText = watermarkText;
                activatedNormList.Add(p);
            }
        }


        /// <summary>
        /// Clear empties the norm list as well as the base data, so after this call only base
        /// properties exist and no norms remain.
        /// </summary>
        public void AddDefaultValues()
        {
            Clear();
            AddProperty("Name", "123", "Demo");
            AddProperty("Company", "123", "Demo");
            AddProperty("Serial", "123", "123-45678");
            AddProperty("ReportOverlayText", "123", "DEMOVERSION");
            AddProperty("AllowSave", "123", true);
            AddProperty("AllowSettings", "123", false);
            AddProperty("Expires", "123", false);
            AddProperty("EndDate", "123", new DateTime(2012, 12, 31));
            AddProperty("TimeRequest", "123", false);
            AddProperty("TimeServerList", "123", "");
            AddProperty("DebugMenu", "123", false);
            AddProperty("ToolBar", "123", false);
            AddProperty("UseHwCheck", "123", false);
            AddProperty("IsResearch", "123", false);
            AddProperty("AllowUpdate", "123", false);
            AddProperty("UpdateExpires", "123", false);
            AddProperty("UpdateEndDate", "123", new DateTime(2012, 12, 31));
        }


    }


    [XmlInclude(typeof(MineaKeyFile))]
    public class MineaDemoKeyFile : MineaKeyFile
    {
    }

    /// <summary>
    /// MineaKeyFileV2 differs from its base only in the end dates set by its AddDefaultValues.
    /// </summary>
    [XmlInclude(typeof(MineaKeyFile))]
    public class MineaKeyFileV2 : MineaKeyFile
    {
        /// <summary>
        /// This method hides the base AddDefaultValues rather than overriding it, so a call made
        /// through a MineaKeyFile reference runs the base version and its end dates.
        /// </summary>
        public void AddDefaultValues()
        {
            Clear();
            AddProperty("Name", "123", "Demo");
            AddProperty("Company", "123", "Demo");
            AddProperty("Serial", "123", "123-45678");
            AddProperty("ReportOverlayText", "123", "DEMOVERSION");
            AddProperty("AllowSave", "123", true);
            AddProperty("AllowSettings", "123", false);
            AddProperty("Expires", "123", false);
            AddProperty("EndDate", "123", new DateTime(2014, 12, 31));
            AddProperty("TimeRequest", "123", false);
            AddProperty("TimeServerList", "123", "");
            AddProperty("DebugMenu", "123", false);
            AddProperty("ToolBar", "123", false);
            AddProperty("UseHwCheck", "123", false);
            AddProperty("IsResearch", "123", false);
            AddProperty("AllowUpdate", "123", false);
            AddProperty("UpdateExpires", "123", false);
            AddProperty("UpdateEndDate", "123", new DateTime(2014, 12, 31));
        }
    }



}
