/*
 * Takes warnings as a composite-format message, a category and format arguments.
 */
namespace Ace.Logging
{
    public interface ILogger
    {
        void Warn(string message, string category, params object[] args);
    }
}
