// Stand-in for DarkTonic.MasterAudio: the game's files import the namespace and use nothing from it.
namespace DarkTonic.MasterAudio
{
    internal static class NamespaceMarker { }
}
