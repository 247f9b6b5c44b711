/*
 * Each public step passes its two callbacks unchanged to the matching abstract Perform method.
 * Subclasses therefore decide whether, and when, onSuccess or onError runs. Nothing here orders
 * the steps or records which ones have run.
 */
namespace Ace.ResourceLoading.Resources
{
    using System;

    /// <summary>
    /// Runs each public step through the step that the resource type performs.
    /// </summary>
    public abstract class BaseResource : IResource
    {
        /// <summary>
        /// Stores the definition as given, null included, for callers to read through Definition.
        /// </summary>
        protected BaseResource(IResourceDefinition definition)
        {
            this.Definition = definition;
        }

        public IResourceDefinition Definition { get; }

        public void Fetch(Action onSuccess, Action onError)
        {
            this.PerformFetch(onSuccess, onError);
        }

        public void Load(Action onSuccess, Action onError)
        {
            this.PerformLoad(onSuccess, onError);
        }

        public void Execute(Action onSuccess, Action onError)
        {
            this.PerformExecute(onSuccess, onError);
        }

        protected abstract void PerformFetch(Action onSuccess, Action onError);

        protected abstract void PerformLoad(Action onSuccess, Action onError);

        protected abstract void PerformExecute(Action onSuccess, Action onError);
    }
}
