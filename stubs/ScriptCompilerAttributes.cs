// Stand-ins for the script compiler's own attributes, which no registry serves for .NET: the
// compiler reads them when it turns these sources into script; here they are plain attributes.
namespace System
{
    public class ScriptNameAttribute : Attribute
    {
        public bool PreserveCase { get; set; }
    }
}

namespace System.Runtime.CompilerServices
{
    public class ScriptImportAttribute : Attribute
    {
    }
}
