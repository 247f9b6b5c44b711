namespace Ace.Container
{
    using System;
    using Microsoft.Extensions.DependencyInjection;

    public static class ActivatorUtils
    {
        /// <summary>
        /// Creates T with the given objects as constructor arguments and the rest from the provider.
        /// </summary>
        public static T CreateInstanceAsT<T>(IServiceProvider serviceProvider, params object[] parameters)
        {
            return ActivatorUtilities.CreateInstance<T>(serviceProvider, parameters);
        }
    }
}
