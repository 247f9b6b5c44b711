namespace Ace.ResourceLoading
{
    using global::Ace.ResourceLoading.Resources;

    /// <summary>
    /// Creates the resource types common to every platform; there are none in this part, so every
    /// definition gives null and the platform's factory decides what to do with it.
    /// </summary>
    public class CommonResourceFactory : ICommonResourceFactory
    {
        public IResource CreateResourceOrDefault(IResourceDefinition definition)
        {
            return null;
        }
    }
}
