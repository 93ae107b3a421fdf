// Stands in for UnityEngine.Advertisements (the ads package): the game's first commit only names the
// namespace in a `using`, so the namespace is all it needs. A namespace exists in an assembly
// only through a type, hence the one internal marker below.
namespace UnityEngine.Advertisements
{
    static class NamespaceMarker { }
}
