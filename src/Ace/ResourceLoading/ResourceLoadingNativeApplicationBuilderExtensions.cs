/*
 * Registers the native resource-loading services: first the base resource loading, then singletons
 * for the native resource factory, the assembly-based manifest parser and the manifest registry.
 */
namespace Ace.ResourceLoading
{
    using Microsoft.Extensions.DependencyInjection;
    using PackageLoading.Manifests;

    public static class ResourceLoadingNativeApplicationBuilderExtensions
    {
        public static IServiceCollection AddResourceLoadingNative(this IServiceCollection serviceCollection)
        {
            serviceCollection.AddResourceLoading();
            // If AddResourceLoading also registers an IResourceFactory, this later registration is
            // the one resolved when a single instance is requested.
            serviceCollection.AddSingleton(typeof(IResourceFactory), typeof(Native.NativeResourceFactory));
            serviceCollection.AddSingleton(typeof(global::Ace.Manifests.ILibraryManifestParser), typeof(Native.AssemblyManifestParser));
            serviceCollection.AddSingleton(typeof(ILibraryManifestRegistry), typeof(LibraryManifestRegistry));
            return serviceCollection;
        }
    }
}
