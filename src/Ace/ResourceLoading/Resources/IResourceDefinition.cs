/*
 * Names a resource and gives the type string that factories choose by.
 */
namespace Ace.ResourceLoading.Resources
{
    public interface IResourceDefinition
    {
        string Name { get; }

        string Type { get; }
    }
}
