using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    /// <summary>
    /// One option for a ReportGenerationSetting
    /// </summary>
    public class RepGenOption
    {
        /// <summary>
        /// Die Beschreibung
        /// </summary>
        public string description = "";
        /// <summary>
        /// Der Wert
        /// </summary>
        public string value = "";
        /// <summary>
        /// Der Typ
        /// </summary>
        public string typ = "";

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public RepGenOption()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RepGenOption"/> class.
        /// </summary>
        /// <param name="rgo">The option to copy from.</param>
        public RepGenOption(RepGenOption rgo)
        {            
            // All three fields are strings, so the copy has no mutable state in common with its
            // source.
            description = rgo.description;
            typ = rgo.typ;
            value = rgo.value;            
        }
        
        /// <summary>
        /// Value as bool
        /// </summary>
        /// <returns>if something wrong happen - default value</returns>
        public bool GetBool(bool defaultValue)
        {
            try
            {
                // Convert.ToBoolean accepts "True" and "False" in any letter case and returns
                // false for a null string. Other text, including the initial "", throws
                // FormatException, and defaultValue is returned.
                return Convert.ToBoolean(value);
            }
            catch (Exception exc)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Value as int
        /// </summary>
        /// <returns></returns>
        public int GetInt(int defaultValue)
        {
            try
            {
                // An empty or non-numeric value throws FormatException, and a value such as
                // "3000000000" throws OverflowException. Both cases return defaultValue. A null
                // string converts to 0.
                return Convert.ToInt32(value);
            }
            catch (Exception exc)
            {
                return defaultValue;
            }
        }

    }
    /// <summary>
    /// A Report element, one layout description with internal states
    /// </summary> 
    [XmlInclude(typeof(RepGenOption))]
    public class ReportGenerationSetting
    {
        /// <summary>
        /// The parent.
        /// </summary>
        public ReportGenerationSetting parent;

        /// <summary>
        /// The pagebreak type.
        /// </summary>
        public PageBreak pageBreak;
        /// <summary>
        /// Die Kurzbeschreibung
        /// </summary>
        public string shortDescription = "";
        /// <summary>
        /// die lange Beschreibung
        /// </summary>
        public string longDescription = "";
        /// <summary>
        /// Die ID ist der Pfad innerhalb der Norm. Alle Elemente müssen unter diesem Pfad in der Editiersubdir erreichbar sein
        /// </summary>
        public string id = "";
        /// <summary>
        /// Die Untermenüs
        /// </summary>
        public List<ReportGenerationSetting> settings = new List<ReportGenerationSetting>();
        /// <summary>
        /// Optionen
        /// </summary>
        public List<RepGenOption> options = new List<RepGenOption>();
        /// <summary>
        /// Alle Kinderelemente mit übernehmen
        /// </summary>
        public bool addAllChildren = false;
        /// <summary>
        /// dieses Element ist nicht durch den User löschbar
        /// </summary>
        public bool allowDelete = true;
        /// <summary>
        /// dieses Element ist nicht im AdminOBerfläche verschiebbar
        /// Muss auch im GUIControl (ReportContentControl) angegeben werden indem die Items als nicht verschiebbar gekennzeichnet werden
        /// </summary>
        public bool allowMove = true;
        /// <summary>
        /// sucht nach Editierbarkeit in den Verifizierungsroutinen im CalcUtils.Norm-Dict mit id.
        /// wird auf false geschalten wenn gleiche Id mit einem anderen Val ergänzt wird (z.b. wenn ein reportsetting zwei locations beinhaltet (doppelt))
        /// </summary>
        public bool useRootForVerifyEdit = false;

        /// <summary>
        /// Die Editierroutine für dieses Setting (falls leer dann entsprechend der Id)
        /// </summary>
        public string commonEdit = "";


        /// <summary>
        /// Initializes a new instance of the <see cref="ReportGenerationSetting"/> class.
        /// </summary>
        public ReportGenerationSetting()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportGenerationSetting"/> class.
        /// </summary>
        /// <param name="rgs">The RGS to copy from</param>
        public ReportGenerationSetting(ReportGenerationSetting rgs)
        {            
            // The children in settings are not copied, and parent stays null, so a copy is a
            // stand-alone entry without sub-entries.
            addAllChildren = rgs.addAllChildren;
            useRootForVerifyEdit = rgs.useRootForVerifyEdit;
            allowDelete = rgs.allowDelete;
            allowMove = rgs.allowMove;
            id = rgs.id;
            commonEdit = rgs.commonEdit;
            longDescription = rgs.longDescription;
            pageBreak = rgs.pageBreak;
            // The copy's shortDescription becomes the full path of short descriptions, joined by
            // backslashes from the outermost ancestor down. For example, "A", "B" and "C" give
            // "A\B\C". It is built once here because the copy has no parent to walk later.
            string shortDesc = rgs.shortDescription;
            ReportGenerationSetting ancestor = rgs;
            while (ancestor.parent != null)
            {
                ancestor = ancestor.parent;
                shortDesc = ancestor.shortDescription + "\\" + shortDesc;
            }
            foreach (RepGenOption rgo in rgs.options)
            {
                options.Add(new RepGenOption(rgo));
            }
            shortDescription = shortDesc;
        }

        /// <summary>
        /// Returns only the short description, which for copies is the full backslash path.
        /// </summary>
        public override string ToString()
        {
            return shortDescription;
        }

        /// <summary>
        /// Gets the options.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="typ">The typ.</param>
        /// <returns></returns>
        public RepGenOption GetOptions(string name, string typ)
        {
            // Returns the first option whose description and typ both match. If several match,
            // later ones are never returned. Returns null when none matches.
            try
            {
                foreach (RepGenOption rgo in options)
                {
                    if ((rgo.description == name) && (rgo.typ == typ))
                    {
                        return rgo;
                    }
                }
                return null;
            }
            catch (Exception exc)
            {
                return null;
            }
        }
    }
}
