/*
 * Describes a library's manifest: its name and version, two initialisers taking a library context,
 * handlers keyed by section, and section keys with lookup.
 */
namespace Ace.Manifests
{
    using System;
    using System.Collections.Generic;
    using global::Ace.Libraries;

    public interface ILibraryManifest
    {
        ILibraryManifestProperties LibraryProperties { get; }

        Action<ILibraryContext> LibraryInitialiser { get; }

        Action<ILibraryContext> LibraryPostRegistrationInitialiser { get; }

        Dictionary<string, Action<ILibraryManifestProperties, object>> SectionHandlers { get; }

        ICollection<string> Sections { get; }

        object GetSection(string key);
    }
}
