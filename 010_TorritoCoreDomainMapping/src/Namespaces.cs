// Files of this part import these namespaces but use no type of them. A namespace declared in this
// compilation is known to it even when empty, so the imports resolve and nothing else is added.
namespace torrito.modelmapping { }

namespace Torrito.Core.Cloud.DataModels.ACL { }

namespace Torrito.Core.Cloud.DataModels.ACL.Capabilities { }

namespace Torrito.Core.Cloud.DataModels.ACL.Result { }

namespace Torrito.Core.Cloud.DataModels.Comet { }

namespace Torrito.Core.Model.Devices.AppSpec { }

namespace Torrito.Core.Protocols.Dop { }

namespace Torrito.Core.Protocols.Dop.Dto.Dop { }


namespace Torrito.Core.DomainMapping.Variables { }
