/*
 * Registers the common resource factory and the console logger as singletons, and returns the same
 * collection so calls can chain. A logger registered later wins when a single ILogger is resolved.
 */
namespace Ace.ResourceLoading
{
    using Microsoft.Extensions.DependencyInjection;

    public static class ResourceLoadingApplicationBuilderExtensions
    {
        public static IServiceCollection AddResourceLoading(this IServiceCollection serviceCollection)
        {
            serviceCollection.AddSingleton(typeof(ICommonResourceFactory), typeof(CommonResourceFactory));
            serviceCollection.AddSingleton(typeof(global::Ace.Logging.ILogger), typeof(global::Ace.Logging.ConsoleLogger));
            return serviceCollection;
        }
    }
}
