using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace ZALRINIX
{
    /// <summary>
    /// Base of the optimization routines of a norm (listed by Norm.FillOptimizationList). A routine
    /// changes the building in DoOptimize and writes each change to messageList; its settings are
    /// kept in an XML file in the user folder (iniFile) and loaded when the routine is made.
    /// </summary>
    public class SystemOptimizationBase
    {
        public List<OptimizeMessage> messageList = new List<OptimizeMessage>();
        protected BaseOptimizeSettings settings;

        public SystemOptimizationBase() { }

        public SystemOptimizationBase(Building building)
        {
            settings = BaseOptimizeSettings.LoadSettingsFile(getSettingsType(), iniFilename) ?? getSettings();
            if (settings != null)
                ApplySettings();
        }

        public virtual string Name { get { return GetType().Name; } }
        public virtual string Description { get { return ""; } }
        public virtual bool HasSettings { get { return false; } }

        /// <summary>Runs the optimization; true if it completed.</summary>
        public virtual bool DoOptimize() { return false; }

        /// <summary>Shows the settings form; true if closed with OK.</summary>
        protected virtual bool ShowSettings() { return false; }

        /// <summary>Copies settings into the routine's fields.</summary>
        protected virtual void ApplySettings() { }

        /// <summary>Copies the routine's fields into settings and writes the settings file.</summary>
        public virtual void SaveSettings() { }

        protected virtual BaseOptimizeSettings getSettings() { return null; }
        protected virtual Type getSettingsType() { return typeof(BaseOptimizeSettings); }
        protected virtual string iniFile { get { return GetType().Name + ".xml"; } }
        protected string iniFilename { get { return Basics.UserPath + "\\" + iniFile; } }
        public virtual void ShowHelp() { }
    }

    /// <summary>
    /// Base of the settings of an optimization routine, stored with XmlSerializer.
    /// </summary>
    public class BaseOptimizeSettings
    {
        public BaseOptimizeSettings() { }
        public BaseOptimizeSettings(BaseOptimizeSettings orig) { }

        public static void SaveSettingsFile(BaseOptimizeSettings settings, Type settingsType, string fileName)
        {
            using (StreamWriter s = new StreamWriter(fileName, false))
                new XmlSerializer(settingsType).Serialize(s, settings);
        }

        /// <summary>The settings in the file, or null if there is no readable file.</summary>
        public static BaseOptimizeSettings LoadSettingsFile(Type settingsType, string fileName)
        {
            try
            {
                using (FileStream s = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    return (BaseOptimizeSettings)new XmlSerializer(settingsType).Deserialize(s);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// One change made by an optimization routine: what was done to which element (floor, number
    /// or name) and the point before and after.
    /// </summary>
    public class OptimizeMessage
    {
        public OptimizeType Type;
        public OptimizeComponent Component;
        public int Floor;
        public int Nr = -1;
        public string Name = "";
        public PointF OldPoint;
        public PointF NewPoint;

        public OptimizeMessage(OptimizeType type, OptimizeComponent component, int floor, int nr, string name, PointF oldPoint, PointF newPoint)
        {
            Type = type;
            Component = component;
            Floor = floor;
            Nr = nr;
            Name = name;
            OldPoint = oldPoint;
            NewPoint = newPoint;
        }

        public OptimizeMessage(OptimizeType type, OptimizeComponent component, int floor, string name, PointF oldPoint, PointF newPoint)
            : this(type, component, floor, -1, name, oldPoint, newPoint) { }

        public OptimizeMessage(OptimizeType type, OptimizeComponent component, int floor, int nr, PointF oldPoint, PointF newPoint)
            : this(type, component, floor, nr, "", oldPoint, newPoint) { }
    }
}
