/*
 * Builds the dictionary a library exposes as its manifest: a format entry, a library-properties
 * entry made from the name and version, and the caller's exports object, each stored under a key
 * from StringTable.
 */
namespace Ace
{
    using System.Collections.Generic;
    using global::Localization;
    using Manifests;

    internal class ManifestBuilder
    {
        private readonly Dictionary<string, object> manifestData;

        public ManifestBuilder(string name, string version, object exports)
        {
            manifestData = new Dictionary<string, object>();
            manifestData[StringTable.BuilderFormatKey()] = StringTable.BuilderFormatValue();
            manifestData[StringTable.LibraryPropertiesKey()] = new LibraryManifestLibraryProperties(name, version);
            manifestData[StringTable.ExportsKey()] = exports;
        }

        [System.ScriptNameAttribute(PreserveCase = true)]
        public Dictionary<string, object> Build() => this.manifestData;
    }
}
