// The namespaces of the original assemblies that this module's files still name in `using` lines;
// their classes now live in namespace ZALRINIX (like ZALRINIX/DIN_EN_1998_NA_DE_basics/AssemblyNamespaces.cs).
namespace ZALRINIX_Basics { }
namespace ZALRINIX_Basics.Dialogs { }
namespace DIN_EN_1998_NA_DE_DIN_1996_2020_2D.Generation.WindLoad { }
namespace Bemessung_Stahlbeton { }
namespace ZALRINIX.DialogHelper { }
namespace BuildingDIN_EN_1998_NA_DE_base { }
