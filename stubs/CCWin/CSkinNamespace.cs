// Stands in for the CSkin skin library: its CSkin namespace, which the forms import but take nothing from.
namespace CSkin
{
    /// <summary>
    /// Holds the CSkin namespace in the assembly.
    /// </summary>
    internal static class NamespaceHolder
    {
    }
}
