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

        /// <summary>The settings form for the main form's menu; confirmed settings are saved.</summary>
        public bool EditSettings()
        {
            if (!ShowSettings()) return false;
            SaveSettings();
            return true;
        }

        /// <summary>Copies settings into the routine's fields.</summary>
        protected virtual void ApplySettings() { }

        /// <summary>Copies the routine's fields into settings and writes the settings file.</summary>
        public virtual void SaveSettings() { }

        protected virtual BaseOptimizeSettings getSettings() { return null; }
        protected virtual Type getSettingsType() { return typeof(BaseOptimizeSettings); }
        protected virtual string iniFile { get { return GetType().Name + ".xml"; } }
        protected string iniFilename { get { return Basics.UserPath + "\\" + iniFile; } }
        public virtual void ShowHelp() { }

        protected double distance(PointF p1, PointF p2)
        {
            return Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }

        /// <summary>
        /// Distance of p from the line through p1 and p2. foot is the foot of the perpendicular,
        /// t its place on the line (0 at p1, 1 at p2) and inside whether it lies between them.
        /// </summary>
        protected double distance(PointF p1, PointF p2, PointF p, ref bool inside, ref PointF foot, ref double t)
        {
            double dx = p2.X - p1.X, dy = p2.Y - p1.Y, len2 = dx * dx + dy * dy;
            t = len2 == 0 ? 0 : ((p.X - p1.X) * dx + (p.Y - p1.Y) * dy) / len2;
            foot = new PointF((float)(p1.X + t * dx), (float)(p1.Y + t * dy));
            inside = t >= 0 && t <= 1;
            return distance(p, foot);
        }

        /// <summary>A wall lying along the X axis (both ends share Y).</summary>
        protected bool isHorizontal(Wall w) { return w.Y1 == w.Y2; }

        /// <summary>A wall lying along the Y axis (both ends share X).</summary>
        protected bool isVertical(Wall w) { return w.X1 == w.X2; }

        /// <summary>A wall whose ends share neither X nor Y.</summary>
        protected bool isBevelWall(Wall w) { return !isHorizontal(w) && !isVertical(w); }

        /// <summary>A polygon edge whose ends share neither X nor Y.</summary>
        protected bool isBevelPoly(PointF p1, PointF p2) { return p1.X != p2.X && p1.Y != p2.Y; }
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
