// Stand-ins for the region server's namespaces that some scripts name only in a using
// directive; nothing in them is called.
namespace OpenMetaverse { static class Namespace { } }
namespace OpenSim.Framework { static class Namespace { } }
namespace OpenSim.Region.CoreModules { static class Namespace { } }
namespace OpenSim.Region.Framework.Interfaces { static class Namespace { } }
namespace OpenSim.Region.Framework.Scenes { static class Namespace { } }
namespace OpenSim.Region.ScriptEngine.Interfaces { static class Namespace { } }
namespace OpenSim.Region.ScriptEngine.Shared.Api { static class Namespace { } }
namespace OpenSim.Region.ScriptEngine.Shared.Api.Interfaces { static class Namespace { } }
namespace OpenSim.Region.ScriptEngine.Shared.Api.Plugins { static class Namespace { } }
namespace OpenSim.Region.ScriptEngine.Shared.Api.Runtime { static class Namespace { } }
namespace OpenSim.Region.ScriptEngine.Shared.CodeTools { static class Namespace { } }
namespace OpenSim.Region.ScriptEngine.XEngine.Api.Runtime { static class Namespace { } }
