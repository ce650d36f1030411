// Stand-in for the Xamarin.Android host (Mono.Android): Android.Content.Res. There are no compiled
// resource files; a resource id resolves to its name in the Resource class of the part that asks for it,
// and the value is read from the parts' values XML (see ResourceTable). Nothing renders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources System = new Resources();
        internal static readonly Theme SystemTheme = new Theme();

        public Resources() { }
        protected Resources(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public virtual Configuration Configuration { get; } = new Configuration();

        /// <summary>The string the values XML holds under the id's name.</summary>
        public virtual string GetString(int id) => Unescape(ResourceTable.Text(Find(id, "String").Asker, Find(id, "String").Element.Value));

        /// <summary>
        /// This formats with .NET composite placeholders such as {0} and returns the unformatted
        /// text when they don't fit. Android instead applies Java format specifiers such as %1$s
        /// and throws on a bad format.
        /// </summary>
        public virtual string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            var args = formatArgs?.Select(a => (object)a?.ToString()).ToArray() ?? new object[0];
            var format = GetString(id);
            try { return string.Format(format, args); }
            catch (FormatException) { return format; }
        }

        public virtual string GetText(int id) => GetString(id);
        public virtual Java.Lang.ICharSequence GetTextFormatted(int id) => new Java.Lang.String(GetString(id));
        public virtual string[] GetStringArray(int id)
        {
            var (asker, element) = Find(id, "Array");
            return element.Elements().Select(e => Unescape(ResourceTable.Text(asker, e.Value))).ToArray();
        }
        public virtual float GetDimension(int id) { var (asker, e) = Find(id, "Dimension"); return ResourceTable.Dimension(asker, e.Value, DisplayMetrics); }
        /// <summary>
        /// Math.Round rounds halves to even, so 2.5 gives 2, and any nonzero negative gives 1.
        /// Android rounds halves away from zero, so 2.5 gives 3, and it keeps negative sizes,
        /// giving -1 for small negatives.
        /// </summary>
        public virtual int GetDimensionPixelSize(int id) { var d = GetDimension(id); return d == 0 ? 0 : Math.Max(1, (int)Math.Round(d)); }
        public virtual int GetDimensionPixelOffset(int id) => (int)GetDimension(id);
        public virtual int GetInteger(int id) { var (asker, e) = Find(id, "Integer"); return int.Parse(ResourceTable.Text(asker, e.Value).Trim(), global::System.Globalization.CultureInfo.InvariantCulture); }
        public virtual bool GetBoolean(int id) { var (asker, e) = Find(id, "Boolean"); return bool.Parse(ResourceTable.Text(asker, e.Value).Trim()); }
        public virtual Color GetColor(int id) { var (asker, e) = Find(id, "Color"); return Color.ParseColor(ResourceTable.Text(asker, e.Value).Trim()); }
        public virtual Color GetColor(int id, Theme theme) => GetColor(id);
        /// <summary>A drawable file's placeholder (a shape as a gradient drawable), or a colour value as a colour drawable.</summary>
        public virtual Drawable GetDrawable(int id)
        {
            if (ResourceTable.Resolve(id, "Drawable", "drawable") is { } file)
                return ResourceTable.Parts.Select(p => p.Load("drawable", file.Name)).FirstOrDefault(d => d != null)?.Root.Name.LocalName == "shape" ? new GradientDrawable { ResourceId = id } : new Drawable { ResourceId = id };
            if (ResourceTable.Value(id, "Color")?.Element != null) return new ColorDrawable(GetColor(id)) { ResourceId = id };
            throw Missing(id, "Drawable");
        }

        public virtual Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);

        /// <summary>The id of the named resource of the type, or 0 when no part's resources hold it.</summary>
        public virtual int GetIdentifier(string name, string defType, string defPackage)
        {
            // defPackage is ignored, and a qualified name such as "pkg:type/name" is not split,
            // unlike Android, which looks in the given package and accepts that form.
            var section = defType == "string" ? "String" : defType == "dimen" ? "Dimension" : defType == "bool" ? "Boolean" : defType == "anim" ? "Animation" : char.ToUpperInvariant(defType[0]) + defType.Substring(1);
            var valueKind = section == "String" || section == "Color" || section == "Dimension" || section == "Integer" || section == "Boolean" || section == "Array" || section == "Style";
            if (!ResourceTable.Parts.Any(p => valueKind ? p.Values.ContainsKey((section, name)) : p.Files.ContainsKey((defType, name)))) return 0;
            foreach (var part in ResourceTable.Parts)
                if (part.IdOf(section, name) is int id) return id;
            return 0;
        }

        public virtual string GetResourceName(int id) => ResourceNames.NameOf(id);

        static (ResourcePart Asker, global::System.Xml.Linq.XElement Element) Find(int id, string section)
        {
            var found = ResourceTable.Value(id, section);
            if (found?.Element == null) throw Missing(id, section);
            return found.Value;
        }

        static NotFoundException Missing(int id, string section) =>
            new NotFoundException($"no {section} resource 0x{id:x8} ({string.Join(", ", ResourceTable.NamesOf(id, section).Distinct())})");

        static string Unescape(string text) => text.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }

        public sealed class Theme : Java.Lang.Object
        {
            /// <summary>
            /// This always succeeds and hands back the attribute id itself as both ResourceId and
            /// Data. Android returns false for an attribute the theme lacks and fills in the
            /// resolved value.
            /// </summary>
            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs)
            {
                outValue.ResourceId = resid;
                outValue.Data = resid;
                return true;
            }
        }
    }

    /// <summary>Reads the constant ids of the loaded assemblies' Resource classes.</summary>
    internal static class ResourceNames
    {
        static IEnumerable<Type> Sections()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                catch (Exception) { continue; }
                foreach (var t in types)
                    if (t.DeclaringType != null && t.DeclaringType.Name == "Resource") yield return t;
            }
        }

        internal static string NameOf(int id)
        {
            if (id == 0) return null;
            foreach (var section in Sections())
                foreach (var f in section.GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (f.FieldType == typeof(int) && (int)f.GetValue(null) == id) return f.Name;
            return null;
        }

        internal static int IdOf(string name, string section)
        {
            foreach (var s in Sections())
                if (string.Equals(s.Name, section, StringComparison.OrdinalIgnoreCase))
                {
                    var f = s.GetField(name, BindingFlags.Public | BindingFlags.Static);
                    if (f != null && f.FieldType == typeof(int)) return (int)f.GetValue(null);
                }
            return 0;
        }
    }

    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public sealed class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public int ScreenWidthDp { get; set; } = 360;
        public int ScreenHeightDp { get; set; } = 640;
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors) { DefaultColor = colors != null && colors.Length > 0 ? colors[0] : 0; }
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Color color) => new ColorStateList(null, new int[] { color.ToArgb() });
    }

    /// <summary>
    /// Every getter returns its default (null for GetString), and Recycle does nothing, unlike
    /// Android, which reads the values of the styled attributes.
    /// </summary>
    public sealed class TypedArray : Java.Lang.Object
    {
        public string GetString(int index) => null;
        public int GetInt(int index, int defValue) => defValue;
        public bool GetBoolean(int index, bool defValue) => defValue;
        public float GetDimension(int index, float defValue) => defValue;
        public int GetColor(int index, int defValue) => defValue;
        public int GetResourceId(int index, int defValue) => defValue;
        public void Recycle() { }
    }
}

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        public Locale(string language) { Language = language; }
        public Locale(string language, string country) { Language = language; Country = country; }
        public static Locale Default { get; set; } = new Locale("en", "US");
        public string Language { get; }
        public string Country { get; } = string.Empty;
        public override string ToString() => string.IsNullOrEmpty(Country) ? Language : Language + "_" + Country;
        public override bool Equals(object obj) => obj is Locale l && l.ToString() == ToString();
        public override int GetHashCode() => ToString().GetHashCode();
    }
}
