// The namespaces of the original CSM assemblies that this module's files still name in `using` lines;
// their classes now live in namespace ZALRINIX.
namespace Basics.FachwerkLib { }
namespace CSMBasics { }
namespace CSMBasics.Capacity { }
namespace CSMmath { }
namespace DIN_EN_1996_CSM { }
namespace VectorMath { }
namespace ZALRINIX_Basics { }
