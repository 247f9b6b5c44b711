/*
 * Tests the native resource-loading setup through a container built for each test instance. The
 * container's ILogger is replaced by a recording logger so that warnings can be asserted.
 * Resources are driven through RunSteps, which returns one letter per step. Manifests are read for
 * this library's assembly, for a name matching no assembly, and for the test assembly.
 * AssemblyManifest is also built directly from a section dictionary to check how each key maps to
 * its typed property.
 */
namespace Ace.ResourceLoading.Native.Tests
{
    using System;
    using System.Collections.Generic;
    using global::Ace.Libraries;
    using global::Ace.Logging;
    using global::Ace.Manifests;
    using global::Ace.PackageLoading.Manifests;
    using global::Ace.ResourceLoading.Resources;
    using global::Localization;
    using Microsoft.Extensions.DependencyInjection;
    using Xunit;

    public class ResourceLoadingNativeTests
    {
        /// <summary>
        /// Library form of the assembly that holds AssemblyResource, so it names a library that is
        /// certainly loaded.
        /// </summary>
        private static readonly string LibraryName = LibraryNameOf(typeof(AssemblyResource));

        /// <summary>
        /// Three words joined by the source separator, which the tests treat as matching no loaded
        /// assembly.
        /// </summary>
        private static readonly string MissingName = string.Join(StringTable.SourceSeparator(), "No", "Such", "Library");

        /// <summary>
        /// xUnit creates a new class instance for each test, so recorded warnings never carry over
        /// between tests.
        /// </summary>
        private readonly RecordingLogger logger = new RecordingLogger();

        private readonly IServiceProvider serviceProvider;

        public ResourceLoadingNativeTests()
        {
            IServiceCollection services = new ServiceCollection().AddResourceLoadingNative();
            // Registered after the library's services, so resolving ILogger gives the recorder.
            services.AddSingleton<ILogger>(this.logger);
            this.serviceProvider = services.BuildServiceProvider();
        }

        [Fact]
        public void AddResourceLoadingNativeAloneResolvesTheNativeServices()
        {
            IServiceProvider provider = new ServiceCollection().AddResourceLoadingNative().BuildServiceProvider();

            Assert.IsType<NativeResourceFactory>(provider.GetRequiredService<IResourceFactory>());
            Assert.IsType<AssemblyManifestParser>(provider.GetRequiredService<ILibraryManifestParser>());
            Assert.NotNull(provider.GetService<ILibraryManifestRegistry>());
        }

        [Fact]
        public void AssemblyResourceSucceedsOnlyForALoadedAssembly()
        {
            IResource loaded = this.CreateResource(LibraryName, StringTable.AssemblyResourceType());
            IResource missing = this.CreateResource(MissingName, StringTable.AssemblyResourceType());

            Assert.IsType<AssemblyResource>(loaded);
            // FLE means every step succeeded. FlE for the missing assembly shows fetch succeeding
            // and load failing, while execute still succeeds because RunSteps runs each step
            // regardless of the others.
            Assert.Equal("FLE", RunSteps(loaded));
            Assert.Equal("FlE", RunSteps(missing));
            Assert.Empty(this.logger.Warnings);
        }

        [Fact]
        public void UnknownTypeGivesAnInvalidResourceAndLogsAWarning()
        {
            IResource resource = this.CreateResource("Some.Library", "not-a-resource-type");

            Assert.IsType<InvalidResource>(resource);
            // fle: an InvalidResource calls onError for all three steps.
            Assert.Equal("fle", RunSteps(resource));
            // Expects exactly one warning. It starts with the invalid-resource category because
            // RecordingLogger puts the category first, and it names both the definition's name and
            // its type.
            string warning = Assert.Single(this.logger.Warnings);
            Assert.StartsWith(StringTable.InvalidResourceCategory(), warning);
            Assert.Contains("Some.Library", warning);
            Assert.Contains("not-a-resource-type", warning);
        }

        [Fact]
        public void ParserReadsTheManifestThatThisLibraryBuilds()
        {
            ILibraryManifest manifest = this.serviceProvider.GetRequiredService<ILibraryManifestParser>().GetManifest(LibraryName);

            Assert.Equal(LibraryName, manifest.LibraryProperties.Name);
            Assert.Equal(string.Empty, manifest.LibraryProperties.Version);
            Assert.Equal(StringTable.BuilderFormatValue(), manifest.GetSection(StringTable.BuilderFormatKey()));
            // Exports map each exported type's full name to that type, one entry per exported
            // type.
            IDictionary<string, Type> exports = Assert.IsAssignableFrom<IDictionary<string, Type>>(manifest.GetSection(StringTable.ExportsKey()));
            Assert.Equal(typeof(AssemblyResource).Assembly.GetExportedTypes().Length, exports.Count);
            Assert.Same(typeof(AssemblyResource), exports[typeof(AssemblyResource).FullName]);
        }

        [Fact]
        public void ParserGivesNullWithoutAnAssemblyOrWithoutABuilder()
        {
            ILibraryManifestParser parser = this.serviceProvider.GetRequiredService<ILibraryManifestParser>();

            Assert.Null(parser.GetManifest(MissingName));
            // The test assembly is loaded but has no builder, so it also gives null.
            Assert.Null(parser.GetManifest(LibraryNameOf(typeof(ResourceLoadingNativeTests))));
        }

        [Fact]
        public void AssemblyManifestReadsSectionsByKeyAndNullOtherwise()
        {
            // A null section dictionary makes every property and every section lookup give null.
            AssemblyManifest empty = new AssemblyManifest(null);
            Assert.Null(empty.LibraryProperties);
            Assert.Null(empty.LibraryInitialiser);
            Assert.Null(empty.LibraryPostRegistrationInitialiser);
            Assert.Null(empty.SectionHandlers);
            Assert.Null(empty.Sections);
            Assert.Null(empty.GetSection(StringTable.ExportsKey()));

            Action<ILibraryContext> initialiser = context => { };
            Action<ILibraryContext> postRegistrationInitialiser = context => { };
            Dictionary<string, Action<ILibraryManifestProperties, object>> sectionHandlers = new Dictionary<string, Action<ILibraryManifestProperties, object>>();
            // Each known key fills its property by reference. The properties key holds a string,
            // which is not an ILibraryManifestProperties, so LibraryProperties comes back null.
            AssemblyManifest manifest = new AssemblyManifest(new Dictionary<string, object>
            {
                [StringTable.LibraryInitialiserKey()] = initialiser,
                [StringTable.PostRegistrationInitialiserKey()] = postRegistrationInitialiser,
                [StringTable.SectionHandlersKey()] = sectionHandlers,
                [StringTable.LibraryPropertiesKey()] = "not library properties",
            });

            Assert.Same(initialiser, manifest.LibraryInitialiser);
            Assert.Same(postRegistrationInitialiser, manifest.LibraryPostRegistrationInitialiser);
            Assert.Same(sectionHandlers, manifest.SectionHandlers);
            Assert.Null(manifest.LibraryProperties);
            // Sections lists all four keys, including the one with the wrong type.
            Assert.Equal(4, manifest.Sections.Count);
        }

        /// <summary>
        /// The library form of the name of the assembly that holds the type.
        /// </summary>
        private static string LibraryNameOf(Type type)
        {
            // Swaps each target separator in the assembly name for a source separator.
            return type.Assembly.GetName().Name.Replace(StringTable.TargetSeparator(), StringTable.SourceSeparator());
        }

        /// <summary>
        /// Runs each step on its own: an upper-case letter for a step that succeeded, lower case
        /// for one that called onError.
        /// </summary>
        private static string RunSteps(IResource resource)
        {
            // A letter is appended only if the resource invokes a callback before the step
            // returns; a step calling neither adds nothing.
            string result = string.Empty;
            resource.Fetch(() => result += "F", () => result += "f");
            resource.Load(() => result += "L", () => result += "l");
            resource.Execute(() => result += "E", () => result += "e");
            return result;
        }

        private IResource CreateResource(string name, string type)
        {
            return this.serviceProvider.GetRequiredService<IResourceFactory>().CreateResource(new ResourceDefinition(name, type));
        }

        private class RecordingLogger : ILogger
        {
            public List<string> Warnings { get; } = new List<string>();

            public void Warn(string message, string category, params object[] args)
            {
                // Category, a space, then the formatted message, which is why the warning is
                // checked with StartsWith.
                this.Warnings.Add(category + " " + string.Format(message, args));
            }
        }
    }
}
