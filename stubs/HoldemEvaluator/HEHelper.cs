// Replacement of the outside library HoldemEvaluator (not to be had): only what Nash and
// Nash.Droid call, written from those callers.
namespace HoldemEvaluator
{
    /// <summary>
    /// Imported with "using static" by the library's files, none of which calls a member of it.
    /// </summary>
    public static class HEHelper
    {
    }
}
