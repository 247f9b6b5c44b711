namespace Ace.ResourceLoading.Native
{
    /// <summary>
    /// Empty marker type.
    /// </summary>
    public class Preserve { }
}
