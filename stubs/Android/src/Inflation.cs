// Stand-in for the Xamarin.Android host (Mono.Android): the packaged resources. Each Droid part embeds
// its Resources/** XML (layouts, menus, values, drawables, xml) under the logical name "Resources/...";
// a resource id resolves to its name through the Resource class of the part whose code asked for it, and
// layouts are inflated into the views they name. Nothing renders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Content.Res
{
    /// <summary>One assembly's Resource class (its R) and the resource files it embeds.</summary>
    internal sealed class ResourcePart
    {
        readonly Dictionary<string, Dictionary<string, int>> sections = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>(StringComparer.OrdinalIgnoreCase);

        internal ResourcePart(Assembly assembly, IEnumerable<Type> resourceClasses)
        {
            Assembly = assembly;
            foreach (var section in resourceClasses.SelectMany(r => r.GetNestedTypes()))
            {
                var fields = section.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)).ToList();
                if (!sections.TryGetValue(section.Name, out var byName))
                {
                    sections[section.Name] = byName = new Dictionary<string, int>();
                    names[section.Name] = new Dictionary<int, string>();
                }
                foreach (var f in fields)
                {
                    var value = (int)f.GetValue(null);
                    byName[f.Name] = value;
                    names[section.Name][value] = f.Name;
                }
            }
            foreach (var resource in assembly.GetManifestResourceNames().Where(n => n.StartsWith("Resources/", StringComparison.Ordinal)))
            {
                var parts = resource.Split('/');
                if (parts.Length != 3) continue;
                var folder = parts[1].Split('-')[0];
                var name = Path.GetFileNameWithoutExtension(parts[2]);
                if (folder == "values")
                {
                    using (var stream = assembly.GetManifestResourceStream(resource))
                        foreach (var e in XDocument.Load(stream).Root.Elements())
                            Values[(ValueKind(e.Name.LocalName, (string)e.Attribute("type")), (string)e.Attribute("name"))] = e;
                }
                else Files[(folder, name)] = resource;
            }
        }

        internal Assembly Assembly { get; }

        /// <summary>Files by (folder, name): layout, menu, drawable, xml, anim, ...</summary>
        internal Dictionary<(string, string), string> Files { get; } = new Dictionary<(string, string), string>();

        /// <summary>Values by (section, name): String, Color, Dimension, Integer, Boolean, Array, Style.</summary>
        internal Dictionary<(string, string), XElement> Values { get; } = new Dictionary<(string, string), XElement>();

        internal string NameOf(string section, int id) => names.TryGetValue(section, out var n) && n.TryGetValue(id, out var name) ? name : null;
        internal int? IdOf(string section, string name) => sections.TryGetValue(section, out var s) && s.TryGetValue(name, out var id) ? id : (int?)null;
        internal IEnumerable<string> Sections => sections.Keys;

        internal XDocument Load(string folder, string name)
        {
            if (!Files.TryGetValue((folder, name), out var resource)) return null;
            using (var stream = Assembly.GetManifestResourceStream(resource)) return XDocument.Load(stream);
        }

        static string ValueKind(string element, string type)
        {
            switch (element == "item" ? type : element)
            {
                case "string": return "String";
                case "color": return "Color";
                case "dimen": return "Dimension";
                case "integer": return "Integer";
                case "bool": return "Boolean";
                case "style": return "Style";
                case "id": return "Id";
                case "string-array": case "integer-array": case "array": return "Array";
                default: return element;
            }
        }
    }

    /// <summary>
    /// All loaded parts' resources. An id names a resource through the Resource class of the part that asks
    /// for it; the named resource may be held by any part (its own first), as in the app's merged table.
    /// Where two parts' designers give one number to different names, the asking component decides: the
    /// innermost frame on the call stack whose part has such a name, a frame of a base class standing for
    /// the component (activity, fragment, adapter, dialog) the host is calling into.
    /// </summary>
    internal static class ResourceTable
    {
        static readonly object gate = new object();
        static readonly Dictionary<Assembly, ResourcePart> parts = new Dictionary<Assembly, ResourcePart>();
        static List<ResourcePart> loaded = new List<ResourcePart>();
        static int seen;
        [ThreadStatic] static List<object> owners;

        internal static IReadOnlyList<ResourcePart> Parts
        {
            get
            {
                lock (gate)
                {
                    var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                    if (assemblies.Length == seen) return loaded;
                    seen = assemblies.Length;
                    foreach (var assembly in assemblies)
                    {
                        if (parts.ContainsKey(assembly) || assembly.IsDynamic) continue;
                        Type[] types;
                        try { types = assembly.GetTypes(); }
                        catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                        catch (Exception) { types = new Type[0]; }
                        var resourceClasses = types.Where(t => t.Name == "Resource" && !t.IsNested).ToList();
                        var hasFiles = assembly.GetManifestResourceNames().Any(n => n.StartsWith("Resources/", StringComparison.Ordinal));
                        parts[assembly] = resourceClasses.Count > 0 || hasFiles ? new ResourcePart(assembly, resourceClasses) : null;
                    }
                    return loaded = parts.Values.Where(p => p != null).ToList();
                }
            }
        }

        /// <summary>The framework's own part (Android.Resource and the stand-in's values).</summary>
        internal static ResourcePart Framework => Parts.First(p => p.Assembly == typeof(ResourceTable).Assembly);

        /// <summary>While the returned scope lasts, the host is calling into this component.</summary>
        internal static IDisposable Owner(object owner)
        {
            (owners ?? (owners = new List<object>())).Add(owner);
            return new Scope(() => owners.RemoveAt(owners.LastIndexOf(owner)));
        }

        sealed class Scope : IDisposable
        {
            Action end;
            internal Scope(Action end) { this.end = end; }
            public void Dispose() { end?.Invoke(); end = null; }
        }

        /// <summary>Whether any part holds the resource (a file in its folder, or a value).</summary>
        static bool Exists(string section, string name, string folder) =>
            Parts.Any(p => folder != null ? p.Files.ContainsKey((folder, name)) : p.Values.ContainsKey((section, name)));

        /// <summary>The names the parts' Resource classes give the id in the section.</summary>
        internal static IEnumerable<string> NamesOf(int id, string section) => Parts.Select(p => p.NameOf(section, id)).Where(n => n != null);

        internal static (ResourcePart Asker, string Name)? Resolve(int id, string section, string folder, object owner = null) =>
            Resolve(id, section, name => Exists(section, name, folder), owner);

        /// <summary>The part asking for id in the section and the name it gives it, among the names that exist; null when none does.</summary>
        internal static (ResourcePart Asker, string Name)? Resolve(int id, string section, Func<string, bool> exists, object owner = null)
        {
            var candidates = Parts.Select(p => (Asker: p, Name: p.NameOf(section, id)))
                .Where(c => c.Name != null && exists(c.Name)).ToList();
            if (candidates.Count == 0) return null;
            if (candidates.Count == 1) return candidates[0];
            using (owner != null ? Owner(owner) : null)
            {
                var active = Enumerable.Reverse(owners ?? new List<object>()).ToList();
                foreach (var frame in new System.Diagnostics.StackTrace(1, false).GetFrames() ?? new System.Diagnostics.StackFrame[0])
                {
                    var type = frame.GetMethod()?.DeclaringType;
                    if (type == null || type == typeof(object) || type == typeof(Java.Lang.Object)) continue;
                    var component = active.FirstOrDefault(o => Derives(o.GetType(), type));
                    var assembly = component?.GetType().Assembly ?? type.Assembly;
                    var match = candidates.FirstOrDefault(c => c.Asker.Assembly == assembly);
                    if (match.Asker != null) return match;
                }
                foreach (var o in active)
                {
                    var match = candidates.FirstOrDefault(c => c.Asker.Assembly == o.GetType().Assembly);
                    if (match.Asker != null) return match;
                }
            }
            return candidates[0];
        }

        static bool Derives(Type type, Type baseType)
        {
            var definition = baseType.IsGenericType ? baseType.GetGenericTypeDefinition() : baseType;
            for (var t = type; t != null; t = t.BaseType)
                if (t == baseType || (t.IsGenericType && t.GetGenericTypeDefinition() == definition)) return true;
            return false;
        }

        /// <summary>The file of the name in the folder: the asker's own first, else any part's.</summary>
        internal static XDocument LoadFile(ResourcePart asker, string folder, string name)
        {
            var holder = asker.Files.ContainsKey((folder, name)) ? asker : Parts.FirstOrDefault(p => p.Files.ContainsKey((folder, name)));
            return holder?.Load(folder, name);
        }

        /// <summary>The value element of the name in the section: the asker's own first, else any part's.</summary>
        internal static XElement Value(ResourcePart asker, string section, string name)
        {
            if (asker != null && asker.Values.TryGetValue((section, name), out var own)) return own;
            foreach (var p in Parts)
                if (p.Values.TryGetValue((section, name), out var value)) return value;
            return null;
        }

        /// <summary>The value element an id names, with the part that asked for it.</summary>
        internal static (ResourcePart Asker, XElement Element)? Value(int id, string section)
        {
            var resolved = Resolve(id, section, (string)null);
            if (resolved == null) return null;
            return (resolved.Value.Asker, Value(resolved.Value.Asker, section, resolved.Value.Name));
        }

        /// <summary>An id reference in a resource file (@+id/x, @id/x, @android:id/x), resolved by name.</summary>
        internal static int IdOf(ResourcePart asker, string reference, string where)
        {
            if (string.IsNullOrEmpty(reference)) return -1;
            if (reference.StartsWith("@android:", StringComparison.Ordinal)) asker = Framework;
            var name = reference.Substring(reference.IndexOf('/') + 1);
            if (asker.IdOf("Id", name) is int id) return id;
            throw new InflateException($"{where}: no Resource.Id.{name} in {asker.Assembly.GetName().Name}");
        }

        /// <summary>A value reference (@string/x, @color/x, ...) or a literal, as text.</summary>
        internal static string Text(ResourcePart asker, string value)
        {
            if (value == null || !value.StartsWith("@", StringComparison.Ordinal) || !value.Contains("/")) return value;
            var kind = value.Substring(1, value.IndexOf('/') - 1);
            var section = kind == "string" ? "String" : kind == "color" ? "Color" : kind == "dimen" ? "Dimension" : kind == "integer" ? "Integer" : kind == "bool" ? "Boolean" : null;
            var element = section == null ? null : Value(asker, section, value.Substring(value.IndexOf('/') + 1));
            if (element == null) throw new Resources.NotFoundException($"no resource {value}");
            return Text(asker, element.Value);
        }

        /// <summary>A dimension in pixels (dp and sp at the display's density, px as is).</summary>
        internal static float Dimension(ResourcePart asker, string text, DisplayMetrics metrics)
        {
            text = Text(asker, text).Trim();
            var number = new string(text.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            var unit = text.Substring(number.Length);
            var value = float.Parse(number, CultureInfo.InvariantCulture);
            switch (unit)
            {
                case "dp": case "dip": return TypedValue.ApplyDimension(ComplexUnitType.Dip, value, metrics);
                case "sp": return TypedValue.ApplyDimension(ComplexUnitType.Sp, value, metrics);
                case "pt": return TypedValue.ApplyDimension(ComplexUnitType.Pt, value, metrics);
                case "in": return TypedValue.ApplyDimension(ComplexUnitType.In, value, metrics);
                case "mm": return TypedValue.ApplyDimension(ComplexUnitType.Mm, value, metrics);
                default: return value;
            }
        }
    }
}

namespace Android.Views
{
    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
    }

    /// <summary>The host's record of the lookups (FindViewById) that found no view in the tree they searched.</summary>
    public static class ViewLookups
    {
        static readonly List<string> missed = new List<string>();

        /// <summary>Each miss as "Type id-names in screen", oldest first.</summary>
        public static IReadOnlyList<string> Missed { get { lock (missed) return missed.ToList(); } }

        public static void Clear() { lock (missed) missed.Clear(); }

        internal static void Miss(int id, Type type, View searched)
        {
            var names = string.Join("/", Android.Content.Res.ResourceTable.NamesOf(id, "Id").Distinct());
            lock (missed) missed.Add($"{type.Name} {(names.Length > 0 ? names : id.ToString())} in {searched.Context?.GetType().Name}");
        }
    }

    /// <summary>Builds a layout file's views: element names are view classes, android:id names their ids.</summary>
    internal sealed class LayoutBuilder
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly string[] FrameworkNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
        static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

        readonly Android.Content.Res.ResourcePart asker;
        readonly Context context;
        readonly string layout;

        LayoutBuilder(Android.Content.Res.ResourcePart asker, Context context, string layout)
        {
            this.asker = asker;
            this.context = context;
            this.layout = layout;
        }

        /// <summary>Inflates the layout the id names for the asking component (see ResourceTable).</summary>
        internal static View Inflate(int resource, Context context, ViewGroup root, bool attachToRoot, object owner)
        {
            var resolved = Android.Content.Res.ResourceTable.Resolve(resource, "Layout", "layout", owner);
            if (resolved == null) throw new InflateException($"no layout file for 0x{resource:x8} ({string.Join(", ", Android.Content.Res.ResourceTable.NamesOf(resource, "Layout"))})");
            return Inflate(resolved.Value.Asker, resolved.Value.Name, context, root, attachToRoot);
        }

        internal static View Inflate(Android.Content.Res.ResourcePart asker, string name, Context context, ViewGroup root, bool attachToRoot)
        {
            var document = Android.Content.Res.ResourceTable.LoadFile(asker, "layout", name);
            if (document == null) throw new InflateException($"no layout {name}");
            var builder = new LayoutBuilder(asker, context ?? root?.Context, name);
            var element = document.Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new InflateException($"{name}: <merge /> needs a root to attach to");
                builder.AddChildren(element, root);
                return root;
            }
            var view = builder.Build(element);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Build(XElement element)
        {
            var tag = element.Name.LocalName;
            if (tag == "include")
            {
                var included = (string)element.Attribute(XName.Get("layout")) ?? (string)element.Attribute(XName.Get("layout", AndroidNs));
                var view = Inflate(asker, included.Substring(included.IndexOf('/') + 1), context, null, false);
                var includeId = (string)element.Attribute(XName.Get("id", AndroidNs));
                if (includeId != null)
                {
                    view.Id = Android.Content.Res.ResourceTable.IdOf(asker, includeId, layout);
                    view.IdName = includeId.Substring(includeId.IndexOf('/') + 1);
                }
                return view;
            }
            var type = ViewType(tag);
            var made = Make(type, element);
            var idReference = (string)element.Attribute(XName.Get("id", AndroidNs));
            made.Id = Android.Content.Res.ResourceTable.IdOf(asker, idReference, layout);
            if (idReference != null) made.IdName = idReference.Substring(idReference.IndexOf('/') + 1);
            var text = (string)element.Attribute(XName.Get("text", AndroidNs));
            if (text != null && made is Android.Widget.TextView textView) textView.Text = Android.Content.Res.ResourceTable.Text(asker, text);
            var background = (string)element.Attribute(XName.Get("background", AndroidNs));
            if (background != null && background.StartsWith("@drawable/")) made.Background = context.Resources.GetDrawable(asker.IdOf("Drawable", background.Substring(10)) ?? 0);
            var visibility = (string)element.Attribute(XName.Get("visibility", AndroidNs));
            if (visibility != null) made.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (made is ViewStub stub)
            {
                var stubLayout = (string)element.Attribute(XName.Get("layout", AndroidNs));
                if (stubLayout != null) stub.LayoutResource = asker.IdOf("Layout", stubLayout.Substring(stubLayout.IndexOf('/') + 1)) ?? 0;
                var inflatedId = (string)element.Attribute(XName.Get("inflatedId", AndroidNs));
                if (inflatedId != null) stub.InflatedId = Android.Content.Res.ResourceTable.IdOf(asker, inflatedId, layout);
            }
            if (made is ViewGroup group) AddChildren(element, group);
            else if (element.HasElements) throw new InflateException($"{layout}: <{tag}> is no view group and cannot hold views");
            made.FinishInflate();
            return made;
        }

        void AddChildren(XElement element, ViewGroup group)
        {
            foreach (var child in element.Elements())
                group.AddView(Build(child));
        }

        View Make(Type type, XElement element)
        {
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            var attributes = new XmlAttributeSet(element);
            var ctor = type.GetConstructor(flags, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
            try
            {
                if (ctor != null) return (View)ctor.Invoke(new object[] { context, attributes });
                ctor = type.GetConstructor(flags, null, new[] { typeof(Context) }, null);
                if (ctor != null) return (View)ctor.Invoke(new object[] { context });
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                throw new InflateException($"{layout}: <{element.Name.LocalName}> failed: {e.InnerException.Message}");
            }
            throw new InflateException($"{layout}: {type.FullName} has no (Context, IAttributeSet) or (Context) constructor");
        }

        Type ViewType(string tag)
        {
            lock (typesByName)
            {
                if (typesByName.TryGetValue(tag, out var known)) return known;
                var names = tag.Contains(".")
                    ? new[] { tag, string.Join(".", tag.Split('.').Select(s => s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1))) }
                    : FrameworkNamespaces.Select(ns => ns + tag).ToArray();
                // A library's view class (Lottie's) may sit in an assembly that the app references but has not loaded yet.
                var loaded = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToList();
                var referenced = loaded.SelectMany(a => a.GetReferencedAssemblies()).Where(r => loaded.All(a => a.GetName().Name != r.Name)).Select(r => { try { return Assembly.Load(r); } catch (Exception) { return null; } });
                foreach (var name in names)
                    foreach (var assembly in loaded.Concat(referenced.Where(a => a != null)))
                    {
                        var type = assembly.GetType(name);
                        if (type != null && typeof(View).IsAssignableFrom(type) && !type.IsAbstract) return typesByName[tag] = type;
                    }
            }
            throw new InflateException($"{layout}: no view class {tag}");
        }

        /// <summary>The element's attributes, as the view's constructor gets them.</summary>
        sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly XElement element;
            internal XmlAttributeSet(XElement element) { this.element = element; }
            public int AttributeCount => element.Attributes().Count(a => !a.IsNamespaceDeclaration);
            public string GetAttributeValue(string namespaceUri, string name) => (string)element.Attribute(XName.Get(name, namespaceUri ?? string.Empty));
        }
    }

    /// <summary>Builds a menu file's items: android:id names their ids, android:title their titles.</summary>
    internal static class MenuBuilder
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";

        internal static void Inflate(int menuRes, IMenu menu, object owner)
        {
            var resolved = Android.Content.Res.ResourceTable.Resolve(menuRes, "Menu", "menu", owner);
            if (resolved == null) throw new InflateException($"no menu file for 0x{menuRes:x8} ({string.Join(", ", Android.Content.Res.ResourceTable.NamesOf(menuRes, "Menu"))})");
            var (asker, name) = resolved.Value;
            var document = Android.Content.Res.ResourceTable.LoadFile(asker, "menu", name);
            foreach (var item in document.Root.Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var id = Android.Content.Res.ResourceTable.IdOf(asker, (string)item.Attribute(XName.Get("id", AndroidNs)), name);
                var title = Android.Content.Res.ResourceTable.Text(asker, (string)item.Attribute(XName.Get("title", AndroidNs)));
                var added = menu.Add(0, id, 0, title);
                var visible = (string)item.Attribute(XName.Get("visible", AndroidNs));
                if (visible != null) added.SetVisible(visible == "true");
                var icon = (string)item.Attribute(XName.Get("icon", AndroidNs));
                if (icon != null && icon.StartsWith("@drawable/")) added.SetIcon(asker.IdOf("Drawable", icon.Substring(10)) ?? 0);
                // An action view (app:actionViewClass, e.g. a SearchView) is made for the item, as the menu shows it.
                var actionView = (string)item.Attribute(XName.Get("actionViewClass", "http://schemas.android.com/apk/res-auto"));
                var type = actionView == null ? null : AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                    .Select(a => a.GetType(string.Join(".", actionView.Split('.').Select(s => char.ToUpperInvariant(s[0]) + s.Substring(1))))).FirstOrDefault(t => t != null);
                if (type != null && added is MenuItem menuItem) menuItem.ActionView = (View)Activator.CreateInstance(type, owner as Android.Content.Context);
            }
        }
    }
}
