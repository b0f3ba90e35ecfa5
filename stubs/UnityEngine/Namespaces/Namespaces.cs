// Stand-in for Unity's engine: the sub-namespaces that the game's files name in `using` lines.
// They hold nothing that the files call; a type each makes the namespace exist.
namespace UnityEngine.Collections { internal static class NamespaceMarker {} }
namespace UnityEngine.SocialPlatforms { internal static class NamespaceMarker {} }
namespace UnityEngine.SocialPlatforms.Impl { internal static class NamespaceMarker {} }
namespace UnityEngineInternal { internal static class NamespaceMarker {} }
