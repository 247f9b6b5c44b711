/*
 * Reads the arguments as name and type pairs, runs each resource through fetch, load and execute,
 * and prints how far it got. It then prints that name's manifest details, or says there is none.
 * The factory and parser come from one container built with the native resource-loading services.
 */
namespace Example
{
    using System;
    using global::Ace.Manifests;
    using global::Ace.ResourceLoading;
    using global::Ace.ResourceLoading.Resources;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Creates and runs a resource for each name and type pair given, then reads that name's
    /// library manifest.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            IServiceProvider serviceProvider = new ServiceCollection().AddResourceLoadingNative().BuildServiceProvider();
            IResourceFactory resourceFactory = serviceProvider.GetRequiredService<IResourceFactory>();
            ILibraryManifestParser manifestParser = serviceProvider.GetRequiredService<ILibraryManifestParser>();

            // Arguments are read two at a time, and an unpaired last argument is skipped: with
            // five arguments, pairs start at 0 and 2, and index 4 stops because 5 < 5 fails.
            for (int index = 0; index + 1 < args.Length; index += 2)
            {
                string name = args[index];
                IResource resource = resourceFactory.CreateResource(new ResourceDefinition(name, args[index + 1]));
                string outcome = "no step finished";
                // Each step starts only from the previous step's success callback, and outcome
                // keeps the last message set. If no callback runs before Fetch returns, the
                // initial text is printed.
                resource.Fetch(
                    () => resource.Load(
                        () => resource.Execute(() => outcome = "fetched, loaded and executed", () => outcome = "Execute failed"),
                        () => outcome = "Load failed"),
                    () => outcome = "Fetch failed");
                Console.WriteLine("{0}: {1}, {2}", name, resource.GetType().Name, outcome);

                ILibraryManifest manifest = manifestParser.GetManifest(name);
                if (manifest == null)
                {
                    Console.WriteLine("{0}: no manifest", name);
                    continue;
                }

                Console.WriteLine("{0}: manifest of library '{1}', version '{2}', {3} sections", name, manifest.LibraryProperties?.Name, manifest.LibraryProperties?.Version, manifest.Sections.Count);
            }
        }
    }
}
