/*
 * Creates resources from their definitions. Definitions of the assembly type become
 * AssemblyResource instances built through the service provider, and every other type is passed to
 * the common factory.
 */
namespace Ace.ResourceLoading.Native
{
    using global::Ace.Container;
    using global::Ace.Logging;
    using global::Ace.ResourceLoading;
    using global::Ace.ResourceLoading.Resources;
    using global::Localization;
    using System;

    public class NativeResourceFactory : IResourceFactory
    {
        private readonly IServiceProvider serviceProvider;
        private readonly ILogger logger;
        private readonly ICommonResourceFactory commonResourceFactory;

        public NativeResourceFactory(IServiceProvider serviceProvider, ICommonResourceFactory commonResourceFactory, ILogger logger)
        {
            this.serviceProvider = serviceProvider;
            this.logger = logger;
            this.commonResourceFactory = commonResourceFactory;
        }

        public IResource CreateResource(IResourceDefinition definition)
        {
            if (definition.Type == StringTable.AssemblyResourceType())
            {
                return ActivatorUtils.CreateInstanceAsT<AssemblyResource>(serviceProvider, definition);
            }

            IResource resource = commonResourceFactory.CreateResourceOrDefault(definition);

            // The common factory returns null for types it does not know. The definition is then
            // logged with its name and type and wrapped in an InvalidResource, so this fallback
            // path never returns null.
            if (resource == null)
            {
                this.logger.Warn(StringTable.InvalidResourceMessage(), StringTable.InvalidResourceCategory(), definition.Name, definition.Type);
                resource = new InvalidResource(definition);
            }

            return resource;
        }
    }
}
