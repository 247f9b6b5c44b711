/*
 * Turns each definition into a resource; tests expect InvalidResource for unknown types.
 */
namespace Ace.ResourceLoading
{
    using global::Ace.ResourceLoading.Resources;

    public interface IResourceFactory
    {
        IResource CreateResource(IResourceDefinition definition);
    }
}
