/*
 * Defines closed sets of named cross-section types and shapes, plus the CrossSection class that
 * holds a cross-section's materials, geometry and section properties. Each set is a class whose
 * private constructor registers every static instance in a sorted list under its trimmed,
 * lower-cased name. A string read from a worksheet therefore converts implicitly to the one
 * matching instance, or to null with an error logged. CrossSection validates its required
 * arguments and logs conditions that depend on its type. It compares by value over its stored
 * properties, and == and GetHashCode are built on that same set of fields.
 */
using System;
using System.Collections.Generic;
using NLog;
using static SAF.Data;

namespace SAF {
   public class CrossSectionType {

      #region STATIC
      /// <summary>
      /// Registry of every instance, keyed by trimmed lower-case name. It must stay declared above
      /// the instances because static initializers run in text order; declared later, it would
      /// still be null when the first constructor calls Add, and type initialization would fail.
      /// </summary>
      private static readonly SortedList<string, CrossSectionType> Values = new SortedList<string, CrossSectionType>();
      #endregion STATIC

      #region TYPE LIST
      /// <summary>
      /// These four are the only instances, since the constructor is private, so == on a
      /// CrossSectionType compares references. Adding a name whose trimmed lower-case form matches
      /// an existing one would make SortedList.Add throw during type initialization.
      /// </summary>
      public static readonly CrossSectionType PARAMETRIC = new CrossSectionType("Parametric");
      public static readonly CrossSectionType MANUFACTURED = new CrossSectionType("Manufactured");
      public static readonly CrossSectionType COMPOUND = new CrossSectionType("Compound");
      public static readonly CrossSectionType GENERAL = new CrossSectionType("General");
      #endregion TYPE LIST

      #region MAIN BODY

      #region OBJECT
      private readonly string Name;

      /// <summary>
      /// Keeps the display name as given but registers it under the normalized key, so lookups
      /// ignore case and surrounding spaces.
      /// </summary>
      private CrossSectionType(string name) {
         Name = name;
         Values.Add(name.Trim().ToLower(), this);
      }
      #endregion OBJECT

      #endregion MAIN BODY

      #region CONVERSION
      /// <summary>
      /// Returns the display name, e.g. "Parametric"; the argument must be a non-null instance.
      /// </summary>
      public static explicit operator string(CrossSectionType type) {
         return type.Name;
      }
      /// <summary>
      /// Null, empty or whitespace-only names return null without logging. Any other name is
      /// trimmed and lower-cased before lookup, so " COMPOUND " becomes "compound" and yields
      /// COMPOUND. An unknown name logs an error tagged with the cross-section worksheet and the
      /// raw name, then returns null instead of throwing.
      /// </summary>
      public static implicit operator CrossSectionType(string name) {
         if (string.IsNullOrWhiteSpace(name)) { return null; }
         try {
            return Values[name.Trim().ToLower()];
         } catch (KeyNotFoundException) {
            #region LOG
            var eventInfo = new NLog.LogEventInfo(NLog.LogLevel.Error, Log.Name, string.Format(Properties.strings.cs_type_not_defined, name, SafVersionString));
            eventInfo.Properties[LogPropWS] = CrossSection.Worksheet;
            eventInfo.Properties[LogPropID] = name;
            Log.Log(eventInfo);
            #endregion LOG
            return null;
         }
      }
      #endregion CONVERSION
   }

   /// <summary>
   /// Same registry pattern as CrossSectionType, over shape names. Trimming leaves inner spaces
   /// alone, so "I  Section" with two spaces does not match I_SECTION.
   /// </summary>
   public class CrossSectionShape {

      #region STATIC
      private static readonly SortedList<string, CrossSectionShape> Values = new SortedList<string, CrossSectionShape>();
      #endregion STATIC

      #region SHAPE LIST
      public static readonly CrossSectionShape CIRCLE = new CrossSectionShape("Circle");
      public static readonly CrossSectionShape RECTANGLE = new CrossSectionShape("Rectangle");
      public static readonly CrossSectionShape DOUBLE_RECTANGLE = new CrossSectionShape("Double rectangle");
      public static readonly CrossSectionShape TRIPLE_RECTANGLE = new CrossSectionShape("Triple rectangle");
      public static readonly CrossSectionShape RECTANGLE_WITH_PLATES = new CrossSectionShape("Rectangle with plates");
      public static readonly CrossSectionShape DOUBLE_RECTANGLE_WITH_PLATES = new CrossSectionShape("Double rectangle with plates");
      public static readonly CrossSectionShape I_SECTION = new CrossSectionShape("I Section");
      public static readonly CrossSectionShape I_SECTION_WITH_HAUNCH = new CrossSectionShape("I Section with haunch");
      public static readonly CrossSectionShape I_SECTION_WITH_HAUNCH_ASYM = new CrossSectionShape("I Section with haunch Asymmetric");
      public static readonly CrossSectionShape T_SECTION = new CrossSectionShape("T Section");
      public static readonly CrossSectionShape T_SECTION_WITH_HAUNCH = new CrossSectionShape("T Section with haunch");
      public static readonly CrossSectionShape C_SECTION = new CrossSectionShape("C Section");
      public static readonly CrossSectionShape L_SECTION = new CrossSectionShape("L Section");
      public static readonly CrossSectionShape L_SECTION_OPPOSITE = new CrossSectionShape("L Section opposite");
      public static readonly CrossSectionShape U_SECTION = new CrossSectionShape("U Section");
      public static readonly CrossSectionShape OVAL = new CrossSectionShape("Oval");
      public static readonly CrossSectionShape PIPE = new CrossSectionShape("Pipe");
      public static readonly CrossSectionShape POLYGON = new CrossSectionShape("Polygon");
      public static readonly CrossSectionShape TRAPEZOID = new CrossSectionShape("Trapezoid");
      public static readonly CrossSectionShape X_SECTION = new CrossSectionShape("X Section");
      public static readonly CrossSectionShape Z_SECTION = new CrossSectionShape("Z Section");
      public static readonly CrossSectionShape BOX = new CrossSectionShape("Box");
      public static readonly CrossSectionShape DOUBLE_BOX = new CrossSectionShape("Double box");
      public static readonly CrossSectionShape I_ROLLED = new CrossSectionShape("I rolled");
      public static readonly CrossSectionShape I_ROLLED_ASYM = new CrossSectionShape("I rolled asymmetric");
      public static readonly CrossSectionShape TUBE = new CrossSectionShape("Tube");
      public static readonly CrossSectionShape ANGLE = new CrossSectionShape("Angle");
      public static readonly CrossSectionShape CHANNEL = new CrossSectionShape("Channel");
      public static readonly CrossSectionShape T_TEE = new CrossSectionShape("T tee");
      public static readonly CrossSectionShape Z_ZEE = new CrossSectionShape("Z zee");
      public static readonly CrossSectionShape COLD_FORMED_CHANNEL = new CrossSectionShape("Cold formed Channel");
      public static readonly CrossSectionShape COLD_FORMED_CHANNEL_WITH_LIPS = new CrossSectionShape("Cold formed Channel with lips");
      public static readonly CrossSectionShape COLD_FORMED_ZEE = new CrossSectionShape("Cold formed Zee");
      #endregion SHAPE LIST

      #region MAIN BODY

      #region OBJECT
      private readonly string Name;

      private CrossSectionShape(string name) {
         Name = name;
         Values.Add(name.Trim().ToLower(), this);
      }
      #endregion OBJECT

      #endregion MAIN BODY

      #region CONVERSION
      public static explicit operator string(CrossSectionShape type) {
         return type.Name;
      }
      /// <summary>
      /// Same rules as the CrossSectionType conversion: blank input gives null silently, and an
      /// unknown name gives null after an error logged against the cross-section worksheet.
      /// </summary>
      public static implicit operator CrossSectionShape(string name) {
         if (string.IsNullOrWhiteSpace(name)) { return null; }
         try {
            return Values[name.Trim().ToLower()];
         } catch (KeyNotFoundException) {
            #region LOG
            var eventInfo = new NLog.LogEventInfo(NLog.LogLevel.Error, Log.Name, string.Format(Properties.strings.cs_shape_not_defined, name, SafVersionString));
            eventInfo.Properties[LogPropWS] = CrossSection.Worksheet;
            eventInfo.Properties[LogPropID] = name;
            Log.Log(eventInfo);
            #endregion LOG
            return null;
         }
      }
      #endregion CONVERSION
   }

   /// <summary>
   /// These types have no members and override no equality, so CrossSection compares its FormCode
   /// and DescriptionIdOfProfile values by reference.
   /// </summary>
   public class CrossSectionFormCode {
      public CrossSectionFormCode() { }
   }
   public class CrossSectionDescriptionIdOfProfile {
      public CrossSectionDescriptionIdOfProfile() { }
   }

   public class CrossSection : IEquatable<CrossSection>, ILogableSafObject {

      #region LOGGING
      /// <summary>
      /// ILogableSafObject members returning the shared worksheet name and this section's Name; the
      /// constructor assigns Name before it passes this to any LogSafEvent call.
      /// </summary>
      public string LogWS => Worksheet;
      public string LogID => Name;
      #endregion LOGGING

      #region WS-VALUES

      public string Profile { get; set; } = "";
      public string Id { get; set; } = "";

      /// <summary>
      /// Throws ArgumentNullException for a null name, materials or type, and ArgumentException for
      /// an empty name. Shape and parameters are stored only for PARAMETRIC sections; for the other
      /// types a warning is logged, and Shape and Parameters stay null.
      /// </summary>
      public CrossSection(string name, List<Material> materials, CrossSectionType type, CrossSectionShape shape, List<double> parameters) {
         #region EXCEPTIONS
         this.Name = name ?? throw new ArgumentNullException("name");
         if (string.IsNullOrEmpty(name)) { throw new ArgumentException("Name of CrossSection must not be empty or whitespace."); }
         this.Materials = materials ?? throw new ArgumentNullException("materials");
         this.Type = type ?? throw new ArgumentNullException("type");
         #endregion EXCEPTIONS

         #region PARAMETRIC
         // A missing shape or an empty parameter list is logged as an error but does not stop
         // construction; the values are stored as passed, so Parameters may still be null or
         // empty.
         if (Type == CrossSectionType.PARAMETRIC) {
            if (shape == null) { Log.LogSafEvent(LogLevel.Error, this, string.Format(Properties.strings.cs_para_shape_null, name)); }
            if (parameters == null || parameters.Count == 0) { Log.LogSafEvent(LogLevel.Error, this, string.Format(Properties.strings.cs_no_params, name)); }
            this.Shape = shape;
            this.Parameters = parameters;
         #endregion PARAMETRIC

         #region COMPOUND
         } else if (Type == CrossSectionType.COMPOUND) {
            Log.LogSafEvent(LogLevel.Warn, this, Properties.strings.cs_compount_not_implemented);
         #endregion COMPOUND

         #region MANUFACTURED
         } else if (Type == CrossSectionType.MANUFACTURED) {
            Log.LogSafEvent(LogLevel.Warn, this, Properties.strings.cs_manufactured_not_implemented);
         #endregion MANUFACTURED

         #region GENERAL
         } else if (Type == CrossSectionType.GENERAL) {
            Log.LogSafEvent(LogLevel.Warn, this, Properties.strings.cs_general_not_implemented);
         #endregion GENERAL

         #region UNHANDLED
         } else {
            Log.LogSafEvent(LogLevel.Warn, this, string.Format(Properties.strings.cs_general_not_implemented, (string) Type, SafVersionString));
         #endregion UNHANDLED
         }
      }
      public void _CrossSection(string name, List<Material> materials, CrossSectionType type, CrossSectionShape shape, List<double> parameters) {
      }

      public string Name { get; set; }
      public List<Material> Materials { get; set; }
      public CrossSectionType Type { get; set; }
      public CrossSectionShape Shape { get; set; }
      public List<double> Parameters { get; set; }
      public CrossSectionFormCode FormCode { get; set; }
      public CrossSectionDescriptionIdOfProfile DescriptionIdOfProfile { get; set; }
      /// <summary>
      /// Section properties have no constructor input and stay 0 until set.
      /// </summary>
      public double Area { get; set; }
      public double Iy { get; set; }
      public double Iz { get; set; }
      public double It { get; set; }
      public double Iw { get; set; }
      public double Wply { get; set; }
      public double Wplz { get; set; }

      #endregion WS-VALUES

      #region EQUATES
      /// <summary>
      /// Objects that are not a CrossSection, and null, become null through the as cast and so
      /// compare unequal.
      /// </summary>
      public override bool Equals(object obj) {
         return Equals(obj as CrossSection);
      }

      /// <summary>
      /// Value comparison over every stored property. other != null goes through the overloaded
      /// operator to EqualityComparer.Default, which returns false when one side is null without
      /// calling back into this method, so there is no recursion.
      /// </summary>
      public bool Equals(CrossSection other) {
         return other != null
                && Name == other.Name
                && Lists.AreEqual(Materials, other.Materials)
                && Type == other.Type
                && Shape == other.Shape
                && Lists.AreEqual(Parameters, other.Parameters) 
                && Profile == other.Profile
                && FormCode == other.FormCode
                && DescriptionIdOfProfile == other.DescriptionIdOfProfile
					 && Area == other.Area
                && Iy == other.Iy
                && Iz == other.Iz
                && It == other.It
                && Iw == other.Iw
                && Wply == other.Wply
                && Wplz == other.Wplz
                && Id == other.Id;
      }

      /// <summary>
      /// Folds each field into the running value by multiplying by -1521134295 and adding the
      /// field's hash, over the same fields Equals compares. The multiplication overflows and wraps
      /// in C#'s default unchecked context.
      /// </summary>
      public override int GetHashCode() {
         var hashCode = 2059207643;
         hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
         hashCode = hashCode * -1521134295 + Lists.Hash(Materials);
         hashCode = hashCode * -1521134295 + EqualityComparer<CrossSectionType>.Default.GetHashCode(Type);
         hashCode = hashCode * -1521134295 + EqualityComparer<CrossSectionShape>.Default.GetHashCode(Shape);
         hashCode = hashCode * -1521134295 + Lists.Hash(Parameters);
         hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Profile);
         hashCode = hashCode * -1521134295 + EqualityComparer<CrossSectionFormCode>.Default.GetHashCode(FormCode);
         hashCode = hashCode * -1521134295 + EqualityComparer<CrossSectionDescriptionIdOfProfile>.Default.GetHashCode(DescriptionIdOfProfile);
         hashCode = hashCode * -1521134295 + Area.GetHashCode();
         hashCode = hashCode * -1521134295 + Iy.GetHashCode();
         hashCode = hashCode * -1521134295 + Iz.GetHashCode();
         hashCode = hashCode * -1521134295 + It.GetHashCode();
         hashCode = hashCode * -1521134295 + Iw.GetHashCode();
         hashCode = hashCode * -1521134295 + Wply.GetHashCode();
         hashCode = hashCode * -1521134295 + Wplz.GetHashCode();
         hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Id);
         return hashCode;
      }

      /// <summary>
      /// Two nulls are equal and one null is not; otherwise Equals(CrossSection) decides.
      /// </summary>
      public static bool operator ==(CrossSection left, CrossSection right) {
         return EqualityComparer<CrossSection>.Default.Equals(left, right);
      }

      public static bool operator !=(CrossSection left, CrossSection right) {
         return !(left == right);
      }
      #endregion EQUATES

      #region OBJECT 

      /// <summary>
      /// Worksheet name shared by all cross-sections; conversion errors in the type and shape
      /// classes also log against it.
      /// </summary>
      public static string Worksheet { get; } = "StructuralCrossSection";

      #endregion OBJECT

   }
}
