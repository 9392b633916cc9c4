// Stand-in of the Android host (Mono.Android), which can't be had here: only what the app calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;

namespace Android.Content
{
    /// <summary>The app's context: its resources.</summary>
    public class Context
    {
        public Res.Resources Resources => Res.Resources.App;

        public string GetString(int resId) => Resources.GetString(resId);
    }

    public class DialogClickEventArgs : EventArgs
    {
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The app's resources: ids and names from the Resource class that its
    /// ResourceDesignerAttribute names, files from the Resources folder beside the program.
    /// </summary>
    public class Resources
    {
        internal static readonly Resources App = new Resources();

        Type _designer;
        Dictionary<string, string> _values;

        Type Designer => _designer ?? (_designer = AppDomain.CurrentDomain.GetAssemblies()
            .Select(a => new { a, attribute = a.GetCustomAttribute<Runtime.ResourceDesignerAttribute>() })
            .Where(x => x.attribute != null && x.attribute.IsApplication)
            .Select(x => x.a.GetType(x.attribute.FullName))
            .FirstOrDefault() ?? throw new InvalidOperationException("No app with a Resource class is loaded."));

        IEnumerable<FieldInfo> Fields(string type = null)
            => Designer.GetNestedTypes().Where(t => type == null || t.Name.Equals(type, StringComparison.OrdinalIgnoreCase))
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static));

        FieldInfo Field(int id)
            => Fields().FirstOrDefault(f => (int)f.GetValue(null) == id)
               ?? throw new NotFoundException($"Resource ID #0x{id:x}");

        public int GetIdentifier(string name, string defType, string defPackage)
            => (int?)Fields(defType).FirstOrDefault(f => f.Name == name)?.GetValue(null) ?? 0;

        public string GetResourceEntryName(int resid) => Field(resid).Name;

        public string GetResourceTypeName(int resid) => Field(resid).DeclaringType.Name.ToLowerInvariant();

        /// <summary>
        /// The file of a file resource; a name that Resource.designer.cs starts with '_' because
        /// the file starts with a digit loses the '_'.
        /// </summary>
        internal string GetFile(int resid, string extension)
        {
            var name = GetResourceEntryName(resid);
            if (name.Length > 1 && name[0] == '_' && char.IsDigit(name[1]))
                name = name.Substring(1);
            return System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", GetResourceTypeName(resid), name + extension);
        }

        /// <summary>Strings and colours of the values files, by type and name.</summary>
        string GetValue(int id)
        {
            if (_values == null)
                _values = Directory.GetFiles(System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", "values"), "*.xml")
                    .SelectMany(file => XDocument.Load(file).Root.Elements())
                    .ToDictionary(e => e.Name.LocalName + "/" + (string)e.Attribute("name"), e => e.Value);
            return _values.TryGetValue(GetResourceTypeName(id) + "/" + GetResourceEntryName(id), out var value)
                ? value : throw new NotFoundException($"String resource ID #0x{id:x}");
        }

        public string GetString(int id) => GetValue(id);

        public Color GetColor(int id) => Color.ParseColor(GetValue(id));

        /// <summary>"@string/name" gives that string; any other text stays as it is.</summary>
        internal string GetText(string text)
            => text != null && text.StartsWith("@string/") ? GetString(GetIdentifier(text.Substring(8), "string", null)) : text;

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
