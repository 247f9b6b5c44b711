/*
 * Implements the registry interface with no state and no behaviour.
 */
namespace Ace.PackageLoading.Manifests
{
    public class LibraryManifestRegistry : ILibraryManifestRegistry
    {
    }
}
