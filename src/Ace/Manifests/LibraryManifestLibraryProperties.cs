/*
 * Holds a name and version pair that the constructor sets once; both are exposed read-only, and
 * nulls are kept as given.
 */
namespace Ace.Manifests
{
    public class LibraryManifestLibraryProperties : ILibraryManifestProperties
    {
        public LibraryManifestLibraryProperties(string name, string version)
        {
            this.Name = name;
            this.Version = version;
        }

        public string Name { get; }

        public string Version { get; }
    }
}
