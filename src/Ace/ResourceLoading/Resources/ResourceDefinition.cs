/*
 * Holds the name and type passed to its constructor, unchecked and never changed afterwards.
 */
namespace Ace.ResourceLoading.Resources
{
    public class ResourceDefinition : IResourceDefinition
    {
        public ResourceDefinition(string name, string type)
        {
            this.Name = name;
            this.Type = type;
        }

        public string Name { get; }

        public string Type { get; }
    }
}
