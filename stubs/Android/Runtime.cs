// Stand-in of the Android host (Mono.Android), which can't be had here: only what the app calls.
using System;

namespace Android.Runtime
{
    /// <summary>
    /// Names the app's generated Resource class, as Resource.designer.cs does; the stand-in's
    /// Resources reads ids and names from it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }
}
