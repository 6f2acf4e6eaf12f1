using System;
using System.Collections.Generic;

namespace SAF {
  /// <summary>
  /// This class describes a simple project, namely its
  /// Project Number and date of creation. As much describing
  /// information as possible is required. We should also be
  /// flexible in case a project is missing most information.
  /// </summary>
  public class Project : IEquatable<Project> {
    /// <summary>
    /// The Project Name from APD
    /// </summary>
    public string Name { get; set; } = "";

    /// <summary>
    /// The Project Description from APD
    /// </summary>
    public string Description { get; set; } = "";

    /// <summary>
    /// The Project Number from APD
    /// </summary>
    public string ProjectNumber { get; set; } = "";

    /// <summary>
    /// The APD Record Date, parsed into a DateTime
    /// </summary>
    public DateTime? Created { get; set; } = null;

    /// <summary>
    /// The Latest Update from APD, if possible, or we create our
    /// own timestamp when we make an update via the API.
    /// </summary>
    public DateTime? LastUpdate { get; set; } = null;

    public string ProjectType { get; set; } = "";

    public string ProjectKind { get; set; } = "";

    public string BuildingType { get; set; } = "";

    public string Status { get; set; } = "";

    public string Location { get; set; } = "";

    /// <summary>
    /// Equality is by value over every descriptive field, so two records with the same
    /// ProjectNumber but any other difference are not equal.
    /// </summary>
    public override bool Equals(object obj) {
      return Equals(obj as Project);
    }

    /// <summary>
    /// Strings compare ordinally and case-sensitively; an empty string and null differ, which is
    /// why the properties default to an empty string.
    /// </summary>
    public bool Equals(Project other) {
      // Two Created values that are both null compare equal; a null and a set date never do.
      return other != null &&
             Name == other.Name &&
             Description == other.Description &&
             ProjectNumber == other.ProjectNumber &&
             Created == other.Created &&
             LastUpdate == other.LastUpdate &&
             ProjectType == other.ProjectType &&
             ProjectKind == other.ProjectKind &&
             BuildingType == other.BuildingType &&
             Status == other.Status &&
             Location == other.Location;
    }

    /// <summary>
    /// Hashes every field that Equals compares, so equal projects always hash alike; keep both
    /// lists in step when adding a field.
    /// </summary>
    public override int GetHashCode() {
      // Arithmetic wraps without overflow checks by default, so multiplying by the negative
      // constant never throws.
      int hashCode = 1744464313;
      // The default string comparer hashes null without throwing, so a property set to null is
      // tolerated.
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Description);
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ProjectNumber);
      hashCode = hashCode * -1521134295 + Created.GetHashCode();
      hashCode = hashCode * -1521134295 + LastUpdate.GetHashCode();
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ProjectType);
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ProjectKind);
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(BuildingType);
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Status);
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Location);
      return hashCode;
    }

    /// <summary>
    /// The default comparer handles null on either side, so two null projects are equal and a null
    /// never equals a project.
    /// </summary>
    public static bool operator ==(Project left, Project right) {
      return EqualityComparer<Project>.Default.Equals(left, right);
    }

    public static bool operator !=(Project left, Project right) {
      return !(left == right);
    }
  }
}
