/*
 * Finds the loaded assembly named after a library, creates its Ace.ManifestBuilder type by
 * reflection, and wraps the dictionary returned by Build in an AssemblyManifest. It returns null
 * when no such assembly or builder type exists.
 */
namespace Ace.ResourceLoading.Native
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using global::Ace.Manifests;
    using global::Localization;

    public class AssemblyManifestParser : ILibraryManifestParser
    {
        private const string ManifestBuilderName = "Ace.ManifestBuilder";

        private const string ManifestBuildMethodName = "Build";

        public ILibraryManifest GetManifest(string libraryName)
        {
            IEnumerable<Assembly> loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();

            // Library names use a different separator from assembly names, so each SourceSeparator
            // is replaced with TargetSeparator before the names are compared.
            Assembly assembly = global::Ace.Linq.Enumerable.FirstOrDefault(loadedAssemblies, null, a => a.GetName().Name == libraryName.Replace(StringTable.SourceSeparator(), StringTable.TargetSeparator()));
            Type manifestBuilder = assembly?.GetType(ManifestBuilderName);
            if (manifestBuilder == null)
            {
                return null;
            }

            // The arguments match a (name, version, exports) constructor: version is empty and
            // exports maps each exported type's full name to the type; ToDictionary throws if a
            // name repeats.
            object manifestBuilderInstance = Activator.CreateInstance(manifestBuilder, libraryName, string.Empty, assembly.GetExportedTypes().ToDictionary(t => t.FullName));
            MethodInfo manifestBuildMethod = manifestBuilder.GetMethod(ManifestBuildMethodName);

            try
            {
                Dictionary<string, object> manifestData = manifestBuildMethod?.Invoke(manifestBuilderInstance, null) as Dictionary<string, object>;
                return new AssemblyManifest(manifestData);
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps exceptions thrown inside Build so callers see the original exception
                // type.
                throw ex.InnerException ?? ex;
            }
        }
    }
}
