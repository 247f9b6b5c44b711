/*
 * Holds the name and version that identify a library in its manifest.
 */
namespace Ace.Manifests
{
    public interface ILibraryManifestProperties
    {
        string Name { get; }

        string Version { get; }
    }
}
