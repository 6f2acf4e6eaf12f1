// The namespaces of the original assemblies that the files still name in `using` lines; their
// classes now live in namespace ZALRINIX (see DIN_EN_1998_NA_DE_basics.cs for the DIN EN ones).
namespace Basics { }
namespace CalculationLib { }
namespace DIN_4149_Basics { }
namespace DIN4149_basics { }
namespace ExpertFormControls { }
namespace MINEA.Common { }
namespace MINEA_Basics { }
namespace NormDlgUtils { }
namespace Plot2D { }
namespace Tools { }
namespace WeldaTec.LoadClasses { }
namespace ZALRINIX.SplinedLine { }
