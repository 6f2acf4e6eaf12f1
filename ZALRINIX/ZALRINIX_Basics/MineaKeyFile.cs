/*
 * Holds per-norm flags of a key file and folds them into the string the base KeyFile builds for
 * hashing. NormProperty keeps one norm's settings in public fields, which XmlSerializer writes,
 * and its ToString builds that norm's part of the string. MineaKeyFile keeps a list of them,
 * upserts by name in AddNorm, copies them in UpdateDataFrom and appends them in GenString2Hash
 * after the base data. SetSalt must run after the norms exist, since it only stamps norms already
 * in the list and salt is never serialized.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using tools;

namespace ZALRINIX
{
    public class NormProperty
    {
        public string name = "";
        public bool activated;
        [XmlIgnore]
        public string salt = "";
        public bool expires = true;
        public DateTime enddate = DateTime.Now;
        /// <summary>
        /// Zertihierung für Berichte erlaubt?
        /// </summary>
        public bool AllowReport;

        /// <summary>
        /// Export von Berichten erlaubt?
        /// </summary>
        public bool AllowReportExport;

        /// <summary>
        /// Wasserzeichen für normgerechte Berichte anzeigen?
        /// </summary>
        public bool showWatermark;

        /// <summary>
        /// Wasserzeichentext
        /// </summary>
        public string watermarkText = "";
        /// <summary>
        /// Only used as the format provider for the bool values, which print as True or False
        /// either way.
        /// </summary>
        [XmlIgnore]
        System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("de-DE");

        /// <summary>
        /// The wrapper properties are XmlIgnore so each value is serialized once, under its field
        /// name.
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        [XmlIgnore]
        public bool Activated
        {
            get { return activated; }
            set { activated = value; }
        }
        [XmlIgnore]
        public bool Expires
        {
            get { return expires; }
            set { expires = value; }
        }
        [XmlIgnore]
        public DateTime Enddate
        {
            get { return enddate; }
            set { enddate = value; }
        }
        [XmlIgnore]
        public bool Allowreport
        {
            get { return AllowReport; }
            set { AllowReport = value; }
        }
        [XmlIgnore]
        public bool AllowReportexport
        {
            get { return AllowReportExport; }
            set { AllowReportExport = value; }
        }

        [XmlIgnore]
        public bool ShowWatermark
        {
            get { return showWatermark; }
            set { showWatermark = value; }
        }

        [XmlIgnore]
        public string WatermarkText
        {
            get { return watermarkText; }
            set { watermarkText = value; }
        }

        /// <summary>
        /// Concatenates without separators in a fixed order, so any change to the fields, their
        /// order or the date pattern changes DataToHash for the same data. With name "A", salt "s",
        /// activated true, every other flag false and an empty watermarkText, it gives
        /// "AsTrueFalse", then the date, then "FalseFalseFalse". The date pattern drops fractions
        /// of a second.
        /// </summary>
        public override string ToString()
        {
            return name + salt + activated.ToString(ci) + expires.ToString(ci) + enddate.ToString("dd.MM.yyyy HH:mm:ss") + this.AllowReport.ToString(ci) + this.AllowReportExport.ToString(ci) + this.showWatermark.ToString(ci) + this.watermarkText;
        }
    }

    [XmlInclude(typeof(NormProperty))]
    public class MineaKeyFile : tools.Tools.KeyFile
    {
        protected List<NormProperty> activatedNormList = new List<NormProperty>();
        public List<NormProperty> NormProperties
        {
            get { return this.activatedNormList; }
        }

        /// <summary>
        /// Linear, case-sensitive search that returns the first norm with that exact name, or null.
        /// </summary>
        public NormProperty GetNorm(string norm)
        {
            foreach (NormProperty normprop in activatedNormList)
            {
                if (normprop.name == norm)
                    return normprop;
            }
            return null;
        }

        /// <summary>
        /// Norms are appended in list order, so two files with the same norms in a different order
        /// give different strings.
        /// </summary>
        protected override void GenString2Hash()
        {
            base.GenString2Hash();
            foreach (NormProperty norm in activatedNormList)
            {
                str2hash += norm.ToString();
            }
        }

        public string DataToHash
        {
            // Rebuilds str2hash on every read, so it reflects the current norms.
            get { GenString2Hash(); return str2hash; }
        }

        public override void Clear()
        {
            base.Clear();
            this.activatedNormList.Clear();
        }

        /// <summary>
        /// Stamps only the norms present now; a norm added later keeps the salt passed to AddNorm.
        /// </summary>
        public override void SetSalt(string salt)
        {
            base.SetSalt(salt);
            foreach (NormProperty norm in activatedNormList)
            {
                norm.salt = salt;
            }
        }

        /// <summary>
        /// kf must be a MineaKeyFile: otherwise the cast throws after base.UpdateDataFrom has
        /// already run and this norm list has been cleared. Going through AddNorm gives this file
        /// its own NormProperty objects instead of sharing those of kf.
        /// </summary>
        public override void UpdateDataFrom(tools.Tools.KeyFile kf)
        {
            base.UpdateDataFrom(kf);
            this.activatedNormList.Clear();
            foreach (NormProperty norm in ((ZALRINIX.MineaKeyFile)kf).activatedNormList)
            {
                AddNorm(norm.name, norm.salt, norm.activated, norm.expires, norm.enddate, norm.AllowReport, norm.AllowReportExport, norm.showWatermark, norm.watermarkText);
            }
        }

        /// <summary>
        /// Upserts by exact name: an existing norm is overwritten field by field and keeps its
        /// place in the list, otherwise a new one is appended, so names stay unique as long as only
        /// AddNorm fills the list.
        /// </summary>
        public void AddNorm(string name, string salt, bool activated, bool expires, DateTime enddate, bool AllowReport, bool AllowReportExport, bool showWatermark, string watermarkText)
        {
            bool found = false;
            foreach (NormProperty norm in this.activatedNormList)
            {
                if (norm.name == name)
                {
                    found = true;
                    norm.salt = salt;
                    norm.activated = activated;
                    norm.expires = expires;
                    norm.enddate = enddate;
                    norm.AllowReport = AllowReport;
                    norm.AllowReportExport = AllowReportExport;
                    norm.showWatermark = showWatermark;
                    norm.watermarkText = watermarkText;
                    break;
                }
            }
            if (!found)
            {
                NormProperty norm = new NormProperty();
                norm.name = name;
                norm.salt = salt;
                norm.activated = activated;
                norm.expires = expires;
                norm.enddate = enddate;
                norm.AllowReport = AllowReport;
                norm.AllowReportExport = AllowReportExport;
                norm.showWatermark = showWatermark;
                norm.watermarkText = watermarkText;
                activatedNormList.Add(norm);
            }
        }

        /// <summary>
        /// Clear also empties the norm list, so the defaults contain base properties only and no
        /// norms.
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

    /// <summary>
    /// Adds no members; it is a separate type with the same data and behaviour as MineaKeyFile.
    /// </summary>
    [XmlInclude(typeof(MineaKeyFile))]
    public class MineaDemoKeyFile : MineaKeyFile
    {
    }

    [XmlInclude(typeof(MineaKeyFile))]
    public class MineaKeyFileV2 : MineaKeyFile
    {
        /// <summary>
        /// Hides rather than overrides the base method, so this version runs only when called
        /// through a MineaKeyFileV2 reference; it differs from the base list only in the two
        /// DateTime values.
        /// </summary>
        public new void AddDefaultValues()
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
