/*
 * Declares an empty public Preserve class marked with a script-import attribute.
 */
namespace Ace.ResourceLoading.Native.Ace.ResourceLoading.Native
{
    [System.Runtime.CompilerServices.ScriptImportAttribute]
    public class Preserve
    {
    }
}
