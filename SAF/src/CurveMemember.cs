/*
 * Provides the fixed vocabularies used to describe curve members: geometrical shape, local
 * coordinate system definition, system line placement and analysis behaviour. Every class has a
 * private constructor that adds each static instance to a sorted list under its trimmed
 * lower-cased name. An implicit string conversion looks the name up, logging an error against the
 * curve-member worksheet and returning null when it is missing. These conversions check only for
 * null, so an empty or whitespace string reaches the lookup and is logged as undefined.
 * GeometricalShape can also be converted from a Segment by matching names.
 */
using System;
using System.Collections.Generic;
using NLog;
using static SAF.Data;

namespace SAF {
   public class GeometricalShape {

      #region STATIC
      /// <summary>
      /// Must precede the six instances so that it is initialized before their constructors
      /// register in it.
      /// </summary>
      private static readonly SortedList<string, GeometricalShape> Values = new SortedList<string, GeometricalShape>();
      #endregion STATIC

      #region SHAPE LIST
      public static readonly GeometricalShape LINE = new GeometricalShape("Line");
      public static readonly GeometricalShape CIRCULAR_ARC = new GeometricalShape("Circular Arc");
      public static readonly GeometricalShape PARABOLIC_ARC = new GeometricalShape("Parabolic Arc");
      public static readonly GeometricalShape BEZIER = new GeometricalShape("Bezier");
      public static readonly GeometricalShape SPLINE = new GeometricalShape("Spline");
      public static readonly GeometricalShape POLYLINE = new GeometricalShape("Polyline");
      #endregion SHAPE LIST

      #region MAIN BODY

      #region OBJECT
      private readonly string Name;

      private GeometricalShape(string name) {
         Name = name;
         Values.Add(name.Trim().ToLower(), this);
      }
      #endregion OBJECT

      #endregion MAIN BODY

      #region CONVERSION
      public static explicit operator string(GeometricalShape type) {
         return type.Name;
      }
      /// <summary>
      /// Only null is returned silently; "  " trims to an empty key, misses, and is logged as an
      /// error before null is returned.
      /// </summary>
      public static implicit operator GeometricalShape(string name) {
         if (name == null) { return null; }
         try {
            return Values[name.Trim().ToLower()];
         } catch (KeyNotFoundException) {
            #region LOG
            var eventInfo = new LogEventInfo(LogLevel.Error, Log.Name, string.Format(Properties.strings.cm_geomShape_not_defined, name, SafVersionString));
            eventInfo.Properties[LogPropWS] = CurveMember.Worksheet;
            eventInfo.Properties[LogPropID] = name;
            Log.Log(eventInfo);
            #endregion LOG
            return null;
         }
      }

      /// <summary>
      /// Maps a Segment to the shape with the same name: LINE gives LINE, and "Circular Arc"
      /// becomes "circular arc" and gives CIRCULAR_ARC. A segment name with no matching shape logs
      /// an error and yields null. The segment must not be null, since only KeyNotFoundException is
      /// caught.
      /// </summary>
      public static explicit operator GeometricalShape(Segment segment) {
         try {
            string s = ((string) segment).Trim().ToLower();
            var v = Values[s];
            return v;
         } catch (KeyNotFoundException) {
            #region LOG
            var eventInfo = new LogEventInfo(LogLevel.Error, Log.Name, string.Format(Properties.strings.cm_cannot_convert_segment_to_geomShape, (string) segment));
            eventInfo.Properties[LogPropWS] = CurveMember.Worksheet;
            eventInfo.Properties[LogPropID] = (string)segment;
            Log.Log(eventInfo);
            #endregion LOG
            return null;
         }
      }

      #endregion CONVERSION
   }
   public class LCS_Curve {

      #region STATIC
      /// <summary>
      /// Registry of the four LCS options. Their names, like "y by vector", are already lower case,
      /// so each key equals its display name.
      /// </summary>
      private static readonly SortedList<string, LCS_Curve> Values = new SortedList<string, LCS_Curve>();
      #endregion STATIC

      #region LOCAL COORDINATE SYSTEM LIST
      public static readonly LCS_Curve Y_BY_VECTOR = new LCS_Curve("y by vector");
      public static readonly LCS_Curve Z_BY_VECTOR = new LCS_Curve("z by vector");
      public static readonly LCS_Curve Y_BY_POINT = new LCS_Curve("y by point");
      public static readonly LCS_Curve Z_BY_POINT = new LCS_Curve("z by point");
      #endregion LOCAL COORDINATE SYSTEM LIST

      #region MAIN BODY

      #region OBJECT
      private readonly string Name;

      private LCS_Curve(string name) {
         Name = name;
         Values.Add(name.Trim().ToLower(), this);
      }
      #endregion OBJECT

      #endregion MAIN BODY

      #region CONVERSION
      public static explicit operator string(LCS_Curve type) {
         return type.Name;
      }
      /// <summary>
      /// "Z by Point" lower-cases to "z by point" and yields Z_BY_POINT; an unknown or whitespace
      /// name logs an error and returns null.
      /// </summary>
      public static implicit operator LCS_Curve(string name) {
         if (name == null) { return null; }
         try {
            return Values[name.Trim().ToLower()];
         } catch (KeyNotFoundException) {
            #region LOG
            var eventInfo = new LogEventInfo(LogLevel.Error, Log.Name, string.Format(Properties.strings.cm_lcs_not_defined, name, SafVersionString));
            eventInfo.Properties[LogPropWS] = CurveMember.Worksheet;
            eventInfo.Properties[LogPropID] = name;
            Log.Log(eventInfo);
            #endregion LOG
            return null;
         }
      }
      #endregion CONVERSION
   }
   public class SystemLine {

      #region STATIC
      /// <summary>
      /// Registry of placement options, declared above them because static initializers run in text
      /// order.
      /// </summary>
      private static readonly SortedList<string, SystemLine> Values = new SortedList<string, SystemLine>();
      #endregion STATIC

      #region SYSTEM LINE LIST
      /// <summary>
      /// Field names are shortened (BOT), but conversions match the display text, so "Bottom left"
      /// finds BOT_LEFT and "bot left" does not.
      /// </summary>
      public static readonly SystemLine CENTRE = new SystemLine("Centre");
      public static readonly SystemLine TOP = new SystemLine("Top");
      public static readonly SystemLine BOT = new SystemLine("Bottom");
      public static readonly SystemLine LEFT = new SystemLine("Left");
      public static readonly SystemLine RIGHT = new SystemLine("Right");
      public static readonly SystemLine TOP_LEFT = new SystemLine("Top left");
      public static readonly SystemLine TOP_RIGHT = new SystemLine("Top right");
      public static readonly SystemLine BOT_LEFT = new SystemLine("Bottom left");
      public static readonly SystemLine BOT_RIGHT = new SystemLine("Bottom right");
      #endregion SYSTEM LINE LIST

      #region MAIN BODY

      #region OBJECT
      private readonly string Name;

      private SystemLine(string name) {
         Name = name;
         Values.Add(name.Trim().ToLower(), this);
      }
      #endregion OBJECT

      #endregion MAIN BODY

      #region CONVERSION
      public static explicit operator string(SystemLine type) {
         return type.Name;
      }
      /// <summary>
      /// Unknown names, including blank strings, are logged with the curve-member worksheet and the
      /// raw input as identifier.
      /// </summary>
      public static implicit operator SystemLine(string name) {
         if (name == null) { return null; }
         try {
            return Values[name.Trim().ToLower()];
         } catch (KeyNotFoundException) {
            #region LOG
            var eventInfo = new LogEventInfo(LogLevel.Error, Log.Name, string.Format(Properties.strings.cm_systemLine_not_defined, name, SafVersionString));
            eventInfo.Properties[LogPropWS] = CurveMember.Worksheet;
            eventInfo.Properties[LogPropID] = name;
            Log.Log(eventInfo);
            #endregion LOG
            return null;
         }
      }
      #endregion CONVERSION
   }

   /// <summary>
   /// Each option is a single shared instance, so comparing two values with == tests reference
   /// identity, which matches only when both came from this list.
   /// </summary>
   public class AnalysisBehavior_Curve {

      #region STATIC
      private static readonly SortedList<string, AnalysisBehavior_Curve> Values = new SortedList<string, AnalysisBehavior_Curve>();
      #endregion STATIC

      #region ANALYSIS BEHAVIOR CURVE LIST
      public static readonly AnalysisBehavior_Curve STANDARD = new AnalysisBehavior_Curve("Standard");
      public static readonly AnalysisBehavior_Curve AXIAL_FORCE_ONLY = new AnalysisBehavior_Curve("Axial force only");
      public static readonly AnalysisBehavior_Curve COMPRESSION_ONLY = new AnalysisBehavior_Curve("Compression only");
      public static readonly AnalysisBehavior_Curve TENSION_ONLY = new AnalysisBehavior_Curve("Tension only");

      #endregion ANALYSIS BEHAVIOR CURVE LIST

      #region MAIN BODY

      #region OBJECT
      private readonly string Name;

      private AnalysisBehavior_Curve(string name) {
         Name = name;
         Values.Add(name.Trim().ToLower(), this);
      }
      #endregion OBJECT

      #endregion MAIN BODY

      #region CONVERSION
      public static explicit operator string(AnalysisBehavior_Curve type) {
         return type.Name;
      }
      /// <summary>
      /// "tension only" yields TENSION_ONLY. Each failed lookup logs one error and returns null, so
      /// callers must handle a null behaviour.
      /// </summary>
      public static implicit operator AnalysisBehavior_Curve(string name) {
         if (name == null) { return null; }
         try {
            return Values[name.Trim().ToLower()];
         } catch (KeyNotFoundException) {
            #region LOG
            var eventInfo = new LogEventInfo(LogLevel.Error, Log.Name, string.Format(Properties.strings.cm_anaBehCurve_not_defined, name, SafVersionString));
            eventInfo.Properties[LogPropWS] = CurveMember.Worksheet;
            eventInfo.Properties[LogPropID] = name;
            Log.Log(eventInfo);
            #endregion LOG
            return null;
         }
      }
      #endregion CONVERSION
   }
}
