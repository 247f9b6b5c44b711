/*
 * Looks up a manifest by library name; Program treats null as none.
 */
namespace Ace.Manifests
{
    public interface ILibraryManifestParser
    {
        ILibraryManifest GetManifest(string libraryName);
    }
}
