/*
 * Defines three steps, fetch, load and execute, each reporting through success or error callbacks.
 */
namespace Ace.ResourceLoading.Resources
{
    using System;

    public interface IResource
    {
        IResourceDefinition Definition { get; }

        void Fetch(Action onSuccess, Action onError);

        void Load(Action onSuccess, Action onError);

        void Execute(Action onSuccess, Action onError);
    }
}
