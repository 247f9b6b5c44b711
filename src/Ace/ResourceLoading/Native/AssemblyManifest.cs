/*
 * Wraps a manifest dictionary, such as the one ManifestBuilder produces, as an ILibraryManifest.
 * Each typed property looks up its section through GetSection the first time it is read and caches
 * the result in a field, while Sections exposes the dictionary's own keys. A null dictionary is
 * tolerated, and every lookup then yields null.
 */
namespace Ace.ResourceLoading.Native
{
    using System;
    using System.Collections.Generic;
    using global::Ace.Libraries;
    using global::Ace.Manifests;
    using global::Localization;

    public class AssemblyManifest : ILibraryManifest
    {
        private readonly Dictionary<string, object> manifestData;
        private ILibraryManifestProperties libraryManifestProperties;
        private Action<ILibraryContext> libraryInitialiser;
        private Action<ILibraryContext> libraryPostRegistrationInitialiser;
        private Dictionary<string, Action<ILibraryManifestProperties, object>> sectionHandlers;
        private ICollection<string> sections;

        public ILibraryManifestProperties LibraryProperties
        {
            get
            {
                // A missing key, or a value of another type, gives null through the as cast, so
                // the field stays null and the lookup runs again on the next read.
                if (libraryManifestProperties == null)
                {
                    this.libraryManifestProperties = this.GetSection(StringTable.LibraryPropertiesKey()) as ILibraryManifestProperties;
                }

                return this.libraryManifestProperties;
            }
        }

        public Action<ILibraryContext> LibraryInitialiser
        {
            get
            {
                if (this.libraryInitialiser == null)
                {
                    this.libraryInitialiser = this.GetSection(StringTable.LibraryInitialiserKey()) as Action<ILibraryContext>;
                }

                return this.libraryInitialiser;
            }
        }

        public Action<ILibraryContext> LibraryPostRegistrationInitialiser
        {
            get
            {
                if (this.libraryPostRegistrationInitialiser == null)
                {
                    this.libraryPostRegistrationInitialiser = this.GetSection(StringTable.PostRegistrationInitialiserKey()) as Action<ILibraryContext>;
                }

                return this.libraryPostRegistrationInitialiser;
            }
        }

        public Dictionary<string, Action<ILibraryManifestProperties, object>> SectionHandlers
        {
            get
            {
                if (this.sectionHandlers == null)
                {
                    // The section must be exactly this dictionary type; a dictionary with other
                    // generic arguments reads as null.
                    this.sectionHandlers = this.GetSection(StringTable.SectionHandlersKey()) as Dictionary<string, Action<ILibraryManifestProperties, object>>;
                }

                return this.sectionHandlers;
            }
        }

        public ICollection<string> Sections
        {
            get
            {
                if (this.sections == null)
                {
                    // Keys is a live view of the dictionary, so later changes to it show up here;
                    // with no dictionary this stays null and is retried on each read.
                    this.sections = this.manifestData?.Keys;
                }

                return this.sections;
            }
        }

        public AssemblyManifest(Dictionary<string, object> manifestData)
        {
            this.manifestData = manifestData;
        }

        /// <summary>
        /// When the dictionary is null the null-conditional skips TryGetValue and value stays null;
        /// a missing key also leaves it at null, so callers get null instead of an exception.
        /// </summary>
        public object GetSection(string key)
        {
            object value = null;
            this.manifestData?.TryGetValue(key, out value);
            return value;
        }
    }
}
