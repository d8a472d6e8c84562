// Stand-in of Android's resource system and layout inflater: the app's Resource class (found by reflection)
// names its ids; Resources/layout/<Name>.xml and Resources/values/*.xml beside the app's assembly are read
// and the views are built from them: short element names are Android.Widget/Views/Webkit classes, dotted
// names the app's own views (their (Context, IAttributeSet) constructor).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace DeviceStandIn
{
    public static class Layouts
    {
        static Type resourceClass;
        static Dictionary<string, Dictionary<string, int>> byName;
        static Dictionary<int, KeyValuePair<string, string>> byId;
        static int generatedId = -1000;

        /// <summary>
        /// The app's Resource class (ELRIZA.Resource); found by reflection when not set.
        /// </summary>
        public static Type ResourceClass
        {
            get
            {
                if (resourceClass == null)
                {
                    resourceClass = FindResourceClass();
                }
                return resourceClass;
            }
            set
            {
                resourceClass = value;
                byName = null;
                byId = null;
            }
        }

        /// <summary>
        /// The folder of the app's assembly: Resources/ and Assets/ lie there.
        /// </summary>
        public static string AppFolder
        {
            get
            {
                var app = Runtime.AppAssembly ?? (ResourceClass == null ? null : ResourceClass.Assembly);
                return app != null && app.Location != "" ? Path.GetDirectoryName(app.Location) : AppContext.BaseDirectory;
            }
        }

        static Type FindResourceClass()
        {
            if (Runtime.AppAssembly != null)
            {
                var t = Runtime.AppAssembly.GetTypes().FirstOrDefault(x => x.Name == "Resource" && !x.IsNested && x.GetNestedType("Layout") != null);
                if (t != null)
                {
                    return t;
                }
            }
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = a.GetType("ELRIZA.Resource");
                if (t != null)
                {
                    return t;
                }
            }
            throw new InvalidOperationException("The app's Resource class (ELRIZA.Resource) is not loaded");
        }

        static string Kind(string nestedClass)
        {
            switch (nestedClass)
            {
                case "Dimension":
                    return "dimen";
                case "Attribute":
                    return "attr";
                default:
                    return nestedClass.ToLowerInvariant();
            }
        }

        static void LoadIds()
        {
            if (byName != null)
            {
                return;
            }
            var names = new Dictionary<string, Dictionary<string, int>>();
            var ids = new Dictionary<int, KeyValuePair<string, string>>();
            foreach (var kind in new[] { "Layout", "Id", "String", "Drawable", "Dimension", "Array", "Attribute", "Color", "Style" })
            {
                var nested = ResourceClass.GetNestedType(kind);
                if (nested == null)
                {
                    continue;
                }
                var map = new Dictionary<string, int>();
                names[Kind(kind)] = map;
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    int value = (int)f.GetValue(null);
                    map[f.Name] = value;
                    if (!ids.ContainsKey(value))
                    {
                        ids[value] = new KeyValuePair<string, string>(Kind(kind), f.Name);
                    }
                }
            }
            byId = ids;
            byName = names;
        }

        /// <summary>
        /// The id of a resource by kind ("layout", "id", "string", "drawable", "dimen") and name, or null.
        /// </summary>
        internal static int? Id(string kind, string name)
        {
            LoadIds();
            Dictionary<string, int> map;
            int id;
            if (byName.TryGetValue(kind, out map) && map.TryGetValue(name, out id))
            {
                return id;
            }
            return null;
        }

        /// <summary>
        /// The name of a resource id in the app's Resource class of that kind, or null.
        /// </summary>
        internal static string Name(string kind, int id)
        {
            LoadIds();
            Dictionary<string, int> map;
            if (byName.TryGetValue(kind, out map))
            {
                foreach (var p in map)
                {
                    if (p.Value == id)
                    {
                        return p.Key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// "package:kind/name" of a resource id (Android's resource name), or null for an unknown id.
        /// </summary>
        internal static string ResourceName(int id)
        {
            LoadIds();
            KeyValuePair<string, string> entry;
            if (!byId.TryGetValue(id, out entry))
            {
                return null;
            }
            string package;
            try
            {
                package = Runtime.Manifest.PackageName;
            }
            catch (FileNotFoundException)
            {
                package = ResourceClass.Namespace;
            }
            return package + ":" + entry.Key + "/" + entry.Value;
        }

        static string ResourcesFolder
        {
            get { return Path.Combine(AppFolder, "Resources"); }
        }

        /// <summary>
        /// A file in a folder, by exact name or else ignoring case; null when there is none.
        /// </summary>
        static string FindFile(string folder, string fileName)
        {
            if (!Directory.Exists(folder))
            {
                return null;
            }
            string exact = Path.Combine(folder, fileName);
            if (File.Exists(exact))
            {
                return exact;
            }
            return Directory.GetFiles(folder).FirstOrDefault(f => string.Equals(Path.GetFileName(f), fileName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The image file of a drawable (Resources/drawable*/name.png|jpg|jpeg), or null.
        /// </summary>
        internal static string DrawableFile(int id)
        {
            string name = Name("drawable", id);
            if (name == null || !Directory.Exists(ResourcesFolder))
            {
                return null;
            }
            foreach (var folder in Directory.GetDirectories(ResourcesFolder, "drawable*"))
            {
                foreach (var ext in new[] { ".png", ".jpg", ".jpeg" })
                {
                    var file = FindFile(folder, name + ext);
                    if (file != null)
                    {
                        return file;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Inflates the layout: the views of Resources/layout/&lt;Name&gt;.xml. With a root and attach, the
        /// view is added to the root and the root is returned; with a root only, the view gets the root's
        /// layout parameters; otherwise the view stands alone.
        /// </summary>
        public static View Inflate(Context ctx, int layoutId, ViewGroup root, bool attach)
        {
            View view;
            XElement element;
            if (layoutId == Android.Resource.Layout.SimpleSpinnerItem)
            {
                element = null;
                view = new TextView(ctx);
                view.IdName = "text1";
            }
            else
            {
                string name = Name("layout", layoutId);
                if (name == null)
                {
                    throw new Resources.NotFoundException("Resource ID #0x" + layoutId.ToString("x"));
                }
                string file = FindFile(Path.Combine(ResourcesFolder, "layout"), name + ".xml");
                if (file == null)
                {
                    throw new Resources.NotFoundException("Layout " + name + ": no file Resources/layout/" + name + ".xml");
                }
                element = XDocument.Load(file, LoadOptions.SetLineInfo).Root;
                if (element.Name.LocalName == "merge")
                {
                    if (root == null || !attach)
                    {
                        throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                    }
                    InflateChildren(ctx, element, root, name);
                    return root;
                }
                view = Create(ctx, element, name);
                InflateChildren(ctx, element, view, name);
            }
            if (root != null)
            {
                var lp = LayoutParams(element);
                if (attach)
                {
                    root.AddView(view, lp);
                    return root;
                }
                view.LayoutParameters = lp;
            }
            return view;
        }

        static void InflateChildren(Context ctx, XElement element, View parent, string layout)
        {
            foreach (var child in element.Elements())
            {
                string tag = child.Name.LocalName;
                // In this stub a <requestFocus> child is only skipped; Android's inflater instead
                // gives focus to the view that encloses it.
                if (tag == "requestFocus")
                {
                    continue;
                }
                var group = parent as ViewGroup;
                if (group == null)
                {
                    throw new InflateException(Where(layout, child) + "a " + parent.GetType().Name + " cannot hold <" + tag + ">");
                }
                if (tag == "include")
                {
                    var target = Attr(child, "layout");
                    int? id = target != null && target.StartsWith("@layout/") ? Id("layout", target.Substring(8)) : null;
                    if (id == null)
                    {
                        throw new InflateException(Where(layout, child) + "<include> of an unknown layout " + target);
                    }
                    View included = Inflate(ctx, id.Value, group, false);
                    // Only the include tag's id is carried over to the included view here. Its
                    // layout_width, layout_height and visibility are ignored, whereas Android's
                    // inflater lets them override those of the included layout's root.
                    ApplyId(included, child);
                    group.AddView(included);
                    continue;
                }
                View view = Create(ctx, child, layout);
                InflateChildren(ctx, child, view, layout);
                group.AddView(view, LayoutParams(child));
            }
        }

        static string Where(string layout, XElement element)
        {
            var line = (IXmlLineInfo)element;
            return "Resources/layout/" + layout + ".xml line #" + line.LineNumber + ": ";
        }

        static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();

        static Type ViewType(string tag)
        {
            Type type;
            lock (viewTypes)
            {
                if (viewTypes.TryGetValue(tag, out type))
                {
                    return type;
                }
            }
            if (tag.Contains("."))
            {
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try
                    {
                        types = a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = e.Types.Where(t => t != null).ToArray();
                    }
                    type = types.FirstOrDefault(t => string.Equals(t.FullName, tag, StringComparison.OrdinalIgnoreCase) && typeof(View).IsAssignableFrom(t));
                    if (type != null)
                    {
                        break;
                    }
                }
            }
            else
            {
                foreach (var ns in new[] { "Android.Widget.", "Android.Webkit.", "Android.Views." })
                {
                    type = typeof(View).Assembly.GetType(ns + tag);
                    if (type != null && typeof(View).IsAssignableFrom(type) && !type.IsAbstract)
                    {
                        break;
                    }
                    type = null;
                }
            }
            lock (viewTypes)
            {
                viewTypes[tag] = type;
            }
            return type;
        }

        static View Create(Context ctx, XElement element, string layout)
        {
            string tag = element.Name.LocalName == "view" ? Attr(element, "class", false) ?? "view" : element.Name.LocalName;
            Type type = ViewType(tag);
            if (type == null)
            {
                throw new InflateException(Where(layout, element) + "Error inflating class " + tag);
            }
            var attrs = new XmlAttributes(element);
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            View view;
            try
            {
                var ctor = type.GetConstructor(flags, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
                if (ctor != null)
                {
                    view = (View)ctor.Invoke(new object[] { ctx, attrs });
                }
                else
                {
                    // A view with only a (Context) constructor is still built in this stub, using
                    // that constructor. Android's inflater needs the (Context, IAttributeSet)
                    // constructor and throws an InflateException without it.
                    ctor = type.GetConstructor(flags, null, new[] { typeof(Context) }, null);
                    if (ctor == null)
                    {
                        throw new InflateException(Where(layout, element) + tag + " has no (Context, IAttributeSet) constructor");
                    }
                    view = (View)ctor.Invoke(new object[] { ctx });
                }
            }
            catch (TargetInvocationException e)
            {
                throw new InflateException(Where(layout, element) + "Error inflating class " + tag + ": " + e.InnerException.Message, e.InnerException);
            }
            Apply(view, element);
            return view;
        }

        const string AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// An attribute by local name, in the android namespace (or, when allowed, in none).
        /// </summary>
        static string Attr(XElement element, string name, bool android = true)
        {
            var a = element.Attribute(XName.Get(name, AndroidNs)) ?? element.Attribute(name);
            return a == null ? null : a.Value;
        }

        /// <summary>
        /// A text value: literal, or @string/name from the app's strings.
        /// </summary>
        static string Text(string value)
        {
            if (value != null && value.StartsWith("@string/"))
            {
                return Strings.ByName(value.Substring(8));
            }
            if (value != null && value.StartsWith("\\@"))
            {
                return value.Substring(1);
            }
            return value;
        }

        static void ApplyId(View view, XElement element)
        {
            string id = Attr(element, "id");
            if (id == null)
            {
                return;
            }
            int slash = id.IndexOf('/');
            string name = slash < 0 ? id : id.Substring(slash + 1);
            int? value = Id("id", name);
            view.Id = value ?? generatedId--;
            view.IdName = name;
        }

        /// <summary>
        /// Apart from what a view's constructor does with the attribute set, only the attributes
        /// below are applied in this stub. Android's widgets also take many others from XML, such
        /// as padding, gravity and background.
        /// </summary>
        static void Apply(View view, XElement element)
        {
            ApplyId(view, element);
            string v;
            var text = view as TextView;
            if (text != null)
            {
                if ((v = Attr(element, "text")) != null)
                {
                    text.Text = Text(v);
                }
                if ((v = Attr(element, "hint")) != null)
                {
                    text.Hint = Text(v);
                }
                if ((v = Attr(element, "inputType")) != null)
                {
                    text.InputType = InputType(v);
                }
            }
            if ((v = Attr(element, "tag")) != null)
            {
                view.Tag = new Java.Lang.String(Text(v));
            }
            if ((v = Attr(element, "visibility")) != null)
            {
                view.Visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            }
            if ((v = Attr(element, "enabled")) != null)
            {
                view.Enabled = v != "false";
            }
            if ((v = Attr(element, "checked")) != null && view is CompoundButton)
            {
                ((CompoundButton)view).Checked = v == "true";
            }
            if ((v = Attr(element, "max")) != null && view is ProgressBar)
            {
                ((ProgressBar)view).Max = int.Parse(v, CultureInfo.InvariantCulture);
            }
            if ((v = Attr(element, "progress")) != null && view is ProgressBar)
            {
                ((ProgressBar)view).Progress = int.Parse(v, CultureInfo.InvariantCulture);
            }
            if ((v = Attr(element, "src")) != null && view is ImageView && v.StartsWith("@drawable/"))
            {
                ((ImageView)view).SetImageResource(Id("drawable", v.Substring(10)) ?? 0);
            }
            if ((v = Attr(element, "orientation")) != null && view is LinearLayout)
            {
                ((LinearLayout)view).Orientation = v == "vertical" ? Android.Widget.Orientation.Vertical : Android.Widget.Orientation.Horizontal;
            }
        }

        static Android.Text.InputTypes InputType(string value)
        {
            var t = Android.Text.InputTypes.Null;
            foreach (var part in value.Split('|'))
            {
                switch (part.Trim())
                {
                    case "text":
                        t |= Android.Text.InputTypes.ClassText;
                        break;
                    case "textMultiLine":
                        t |= Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextFlagMultiLine;
                        break;
                    case "textPassword":
                        t |= Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
                        break;
                    case "textEmailAddress":
                        t |= Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationEmailAddress;
                        break;
                    case "number":
                        t |= Android.Text.InputTypes.ClassNumber;
                        break;
                    case "numberDecimal":
                        t |= Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
                        break;
                    case "numberSigned":
                        t |= Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagSigned;
                        break;
                    case "phone":
                        t |= Android.Text.InputTypes.ClassPhone;
                        break;
                    case "date":
                    case "datetime":
                    case "time":
                        t |= Android.Text.InputTypes.ClassDatetime;
                        break;
                }
            }
            return t;
        }

        /// <summary>
        /// layout_width/layout_height: match_parent/fill_parent, wrap_content or a dimension.
        /// </summary>
        static ViewGroup.LayoutParams LayoutParams(XElement element)
        {
            if (element == null)
            {
                return new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            }
            return new ViewGroup.LayoutParams(Size(Attr(element, "layout_width")), Size(Attr(element, "layout_height")));
        }

        static int Size(string value)
        {
            // In this stub a missing layout_width or layout_height counts as wrap_content, whereas
            // Android's inflater throws when either attribute is absent.
            if (value == null || value == "wrap_content")
            {
                return ViewGroup.LayoutParams.WrapContent;
            }
            if (value == "match_parent" || value == "fill_parent")
            {
                return ViewGroup.LayoutParams.MatchParent;
            }
            return (int)(Strings.ParseDimension(value) + 0.5f);
        }
    }

    /// <summary>
    /// A layout element's attributes (names without their prefix).
    /// </summary>
    internal class XmlAttributes : Java.Lang.Object, IAttributeSet
    {
        readonly List<XAttribute> attributes;

        public XmlAttributes(XElement element)
        {
            attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
        }

        public int AttributeCount { get { return attributes.Count; } }

        public string GetAttributeName(int index)
        {
            return attributes[index].Name.LocalName;
        }

        public string GetAttributeValue(int index)
        {
            return attributes[index].Value;
        }

        public string GetAttributeValue(string namespaceUri, string name)
        {
            var a = attributes.FirstOrDefault(x => x.Name.LocalName == name && (namespaceUri == null || x.Name.NamespaceName == namespaceUri));
            return a == null ? null : a.Value;
        }
    }

    /// <summary>
    /// The app's strings and dimensions: Resources/values/*.xml (&lt;string name&gt; and &lt;dimen name&gt;).
    /// </summary>
    public static class Strings
    {
        static string loadedFrom;
        static Dictionary<string, string> strings;
        static Dictionary<string, string> dimens;

        static void Load()
        {
            string folder = Path.Combine(Layouts.AppFolder, "Resources", "values");
            if (strings != null && loadedFrom == folder)
            {
                return;
            }
            var s = new Dictionary<string, string>();
            var d = new Dictionary<string, string>();
            if (Directory.Exists(folder))
            {
                foreach (var file in Directory.GetFiles(folder, "*.xml"))
                {
                    foreach (var e in XDocument.Load(file).Root.Elements())
                    {
                        string name = (string)e.Attribute("name");
                        if (name == null)
                        {
                            continue;
                        }
                        if (e.Name.LocalName == "string")
                        {
                            s[name] = Unescape(e.Value);
                        }
                        else if (e.Name.LocalName == "dimen")
                        {
                            d[name] = e.Value.Trim();
                        }
                    }
                }
            }
            strings = s;
            dimens = d;
            loadedFrom = folder;
        }

        /// <summary>
        /// Android's string rules: quoted text keeps its spaces, else runs of white space become one;
        /// backslash escapes \n \t \' \" \\ \@ \? are resolved.
        /// </summary>
        static string Unescape(string raw)
        {
            string text = raw;
            if (text.Length >= 2 && text.StartsWith("\"") && text.EndsWith("\""))
            {
                text = text.Substring(1, text.Length - 2);
            }
            else
            {
                text = System.Text.RegularExpressions.Regex.Replace(text, @"\s+", " ").Trim();
            }
            var sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    char n = text[++i];
                    sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The string of a resource id: one of the app's (by its name in Resource.String) or a framework one.
        /// </summary>
        public static string Get(int id)
        {
            switch (id)
            {
                case Android.Resource.String.Dialog:
                    return "Dialog";
                case Android.Resource.String.DialogAlert:
                case Android.Resource.String.DialogAlertTitle:
                    return "Alert";
            }
            string name = Layouts.Name("string", id);
            if (name == null)
            {
                throw new Resources.NotFoundException("String resource ID #0x" + id.ToString("x"));
            }
            return ByName(name);
        }

        internal static string ByName(string name)
        {
            Load();
            string text;
            if (!strings.TryGetValue(name, out text))
            {
                throw new Resources.NotFoundException("String resource " + name + ": not in Resources/values");
            }
            return text;
        }

        internal static float Dimension(int id)
        {
            string name = Layouts.Name("dimen", id);
            Load();
            string value;
            if (name == null || !dimens.TryGetValue(name, out value))
            {
                throw new Resources.NotFoundException("Dimension resource ID #0x" + id.ToString("x") + (name == null ? "" : " (" + name + "): not in Resources/values"));
            }
            return ParseDimension(value);
        }

        /// <summary>
        /// "12dp", "12dip", "14sp", "3px", "2pt", "1in", "5mm" in pixels of the device's screen.
        /// </summary>
        internal static float ParseDimension(string value)
        {
            var m = System.Text.RegularExpressions.Regex.Match(value.Trim(), @"^(-?[0-9.]+)\s*([a-z]*)$");
            if (!m.Success)
            {
                throw new FormatException("Not a dimension: " + value);
            }
            float number = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            ComplexUnitType unit;
            switch (m.Groups[2].Value)
            {
                case "dp":
                case "dip":
                    unit = ComplexUnitType.Dip;
                    break;
                case "sp":
                    unit = ComplexUnitType.Sp;
                    break;
                case "pt":
                    unit = ComplexUnitType.Pt;
                    break;
                case "in":
                    unit = ComplexUnitType.In;
                    break;
                case "mm":
                    unit = ComplexUnitType.Mm;
                    break;
                // Any other suffix, including none or an unknown one, is read as pixels in this
                // stub, whereas Android's resource compiler rejects a dimension without a known
                // unit.
                default:
                    unit = ComplexUnitType.Px;
                    break;
            }
            return TypedValue.ApplyDimension(unit, number, new DisplayMetrics());
        }
    }

    /// <summary>
    /// A .NET value handed out where Android gives a Java object (an adapter's item): its ToString is the value's.
    /// </summary>
    internal sealed class JavaBox : Java.Lang.Object, Java.Lang.IBoxed
    {
        readonly object value;

        JavaBox(object value)
        {
            this.value = value;
        }

        object Java.Lang.IBoxed.Value { get { return value; } }

        internal object Value { get { return value; } }

        public static Java.Lang.Object Wrap(object value)
        {
            if (value == null)
            {
                return null;
            }
            var java = value as Java.Lang.Object;
            if (java != null)
            {
                return java;
            }
            if (value is string)
            {
                return new Java.Lang.String((string)value);
            }
            if (value is int)
            {
                return new Java.Lang.Integer((int)value);
            }
            return new JavaBox(value);
        }

        public override string ToString()
        {
            return value.ToString();
        }

        public override bool Equals(object obj)
        {
            var o = obj as JavaBox;
            return o != null && Equals(o.value, value);
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }
    }
}
