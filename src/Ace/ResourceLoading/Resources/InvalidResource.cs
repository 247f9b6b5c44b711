namespace Ace.ResourceLoading.Resources
{
    using System;

    /// <summary>
    /// Stands for a definition of a type that no factory knows: every step fails.
    /// </summary>
    public class InvalidResource : BaseResource
    {
        public InvalidResource(IResourceDefinition definition)
            : base(definition)
        { }

        protected override void PerformFetch(Action onSuccess, Action onError)
        {
            onError.Invoke();
        }

        protected override void PerformLoad(Action onSuccess, Action onError)
        {
            onError.Invoke();
        }

        protected override void PerformExecute(Action onSuccess, Action onError)
        {
            onError.Invoke();
        }
    }
}
