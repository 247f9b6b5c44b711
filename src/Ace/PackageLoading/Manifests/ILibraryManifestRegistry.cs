/*
 * Declares no members; the tests only check that the container supplies it.
 */
namespace Ace.PackageLoading.Manifests
{
    public interface ILibraryManifestRegistry
    {
    }
}
