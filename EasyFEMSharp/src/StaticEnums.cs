namespace EasyFEMSharp
{
  /// <summary> Combination source type defines which type of analysis calculation is source of combination. </summary>
  public enum CombinationSource
  {
    /// <summary>
    /// None is the default value 0, so an unset source reads as None.
    /// </summary>
    None,
    Static,
    SpectrumX,
    SpectrumY,
    CombinationX,
    CombinationY,
    CombList
  }

  /// <summary> Geometry type of each element. </summary>
  public enum GeometryType
  {
    None,
    Beam,
    BeamWithDirection,
    Triangle,
    Quad
  }

  /// <summary> Specifies different types of loads that can be applied within a model. </summary>
  public enum LoadType
  {
    None,
    SelfWeight,
    NodeLoad,
    ElementLoad
  }

  /// <summary> Defines the level of log output during logging operations. </summary>
  public enum LogLevel
  {
    /// <summary>
    /// Implicit values rise from trace at 0 to off at 6, so a level compares greater than every
    /// less severe one.
    /// </summary>
    trace,
    debug,
    info,
    warn,
    error,
    critical,
    off
  }


  /// <summary> Specifies the type of modal combination method used in analysis. </summary>
  public enum ModalCombinationType
  {
    /// <summary>
    /// Lower-case none is the default value 0, unlike the None members of the other enums.
    /// </summary>
    none,
    SRSS,
    CQC,
    Both,
    Auto
  }


  /// <summary> Specifies different types of solvers used to perform various structural analyses. </summary>
  public enum SolverType
  {
    None,
    StaticLinear,
    DynamicLinear,
    StaticNonlinear,
    DynamicNonlinear,
    Eigenvalues
  }

  /// <summary> Change results frame's type. </summary>
  public enum SystemResultType
  {
    Static,
    /// <summary>
    /// Explicit values pin Eigenvalues, SpectrumX and SpectrumY to 1, 2 and 3; Static takes 0 by
    /// default, so reordering members changes no stored or cast number except Static's position.
    /// </summary>
    Eigenvalues = 1,
    SpectrumX = 2,
    SpectrumY = 3,
  }

  /// <summary> Change status of model based on core modifications. </summary>
  public enum SystemStatus
  {
    Ok,
    Warning,
    Checked = Warning, // gate of SolverInit/Solve: Ok and Warning may solve; keeps the native values
    CanView,
    HasError,
    NeedCheck
  }

  /// <summary> Defines the types of results that can be tested and analyzed within the structural model. </summary>
  public enum TestResultType
  {
    None,
    Displacement,
    ReactionForces,
    NodalForces,
    Eigenfrequency,
    BeamStrains,
    ShellStrains,
    PlateStrains
  }


  /// <summary> Defines where material integration should be calculated on the wall. </summary>
  public enum WallIntegrateObjectLocation
  {
    Top,
    Middle,
    Bottom,
    Custom
  }


  /// <summary> Defines the method used to calculate material integration for a wall. </summary>
  public enum WallIntegrateObjectMethod
  {
    Nodes,
    Center
  }

  /// <summary> Defines the rows used in wall displacement integration. </summary>
  /// <remarks> Important: Do not change the order of Top, Middle, and Bottom. </remarks>
  public enum WallIntegrateObjectRow
  {
    /// <summary>
    /// Members take implicit values 0, 1, 2 in declaration order, so moving Top, Middle or Bottom
    /// changes every stored or cast row index.
    /// </summary>
    Top,
    Middle,
    Bottom
  }
}
