/*
 * Creates a resource for a definition, or gives null when it has none.
 */
namespace Ace.ResourceLoading
{
    using global::Ace.ResourceLoading.Resources;

    public interface ICommonResourceFactory
    {
        IResource CreateResourceOrDefault(IResourceDefinition definition);
    }
}
