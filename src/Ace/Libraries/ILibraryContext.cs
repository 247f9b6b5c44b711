/*
 * Declares no members; manifests pass it to their initialiser callbacks.
 */
namespace Ace.Libraries
{
    public interface ILibraryContext
    {
    }
}
