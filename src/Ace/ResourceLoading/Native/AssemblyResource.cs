/*
 * Represents a resource that is an assembly already loaded into the current domain. Fetching and
 * executing succeed at once, and loading only checks that an assembly with the matching name is
 * present.
 */
namespace Ace.ResourceLoading.Native
{
    using System;
    using System.Reflection;
    using global::Ace.ResourceLoading.Resources;
    using global::Localization;

    public class AssemblyResource : BaseResource
    {
        public AssemblyResource(IResourceDefinition definition)
            : base(definition)
        { }

        protected override void PerformFetch(Action onSuccess, Action onError)
        {
            onSuccess.Invoke();
        }

        protected override void PerformLoad(Action onSuccess, Action onError)
        {
            // No assembly is loaded here; if none matches, the error callback runs and the success
            // callback is skipped.
            Assembly assembly = global::Ace.Linq.Enumerable.FirstOrDefault(AppDomain.CurrentDomain.GetAssemblies(), null, this.IsDesiredAssembly);
            if (assembly == null)
            {
                onError.Invoke();
                return;
            }

            onSuccess.Invoke();
        }

        protected override void PerformExecute(Action onSuccess, Action onError)
        {
            onSuccess.Invoke();
        }

        private bool IsDesiredAssembly(Assembly assembly)
        {
            return assembly.GetName().Name == this.Definition.Name.Replace(StringTable.SourceSeparator(), StringTable.TargetSeparator());
        }
    }
}
