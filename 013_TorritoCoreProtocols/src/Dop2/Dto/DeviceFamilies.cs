// The DTO namespaces of the device families whose objects this part does not carry (CA, CO, ARD).
// The WM objects import them beside TD; they hold no types yet.
namespace Torrito.Core.Protocols.Dop2.Dto.CA { }

namespace Torrito.Core.Protocols.Dop2.Dto.CO { }

namespace Torrito.Core.Protocols.Dop2.Dto.ARD { }
