// Stand-in for the phone: the XAML reader behind Application.LoadComponent and the frame's page lookup.
// It creates each element, sets the attributes that name a property of it (fonts, styles, alignment and
// grid rows have none here and are passed over), registers x:Name for FindName and wires each event to the
// page's method of that name; a handler the page lacks fails the load, as it does on a phone.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace System.Windows
{
    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        internal static XElement Read(Assembly assembly, string path)
        {
            using (Stream stream = assembly.GetManifestResourceStream(path.TrimStart('/')))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("No XAML at " + path);
                }
                return XElement.Load(stream);
            }
        }

        internal static void Load(FrameworkElement root, XElement xaml) => Apply(root, root, xaml);

        static void Apply(FrameworkElement root, object target, XElement element)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string name = attribute.Name.LocalName;
                if (attribute.Name == X + "Name")
                {
                    root.Names.Add(attribute.Value, target);
                }
                else if (attribute.Name.Namespace == XNamespace.None && !name.Contains('.'))
                {
                    EventInfo handled = type.GetEvent(name);
                    PropertyInfo property = type.GetProperty(name);
                    if (handled != null)
                    {
                        MethodInfo handler = root.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                            ?? throw new InvalidOperationException(root.GetType().Name + " has no handler " + attribute.Value + " for " + name);
                        handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, root, handler));
                    }
                    else if (property != null && property.CanWrite && !attribute.Value.StartsWith("{"))
                    {
                        property.SetValue(target, Convert(property.PropertyType, attribute.Value));
                    }
                }
            }
            foreach (XElement child in element.Elements())
            {
                string[] parts = child.Name.LocalName.Split('.');
                if (parts.Length == 2)
                {
                    PropertyInfo property = type.GetProperty(parts[1]);
                    foreach (XElement item in property == null ? Enumerable.Empty<XElement>() : child.Elements())
                    {
                        object value = Create(root, item);
                        if (property.GetValue(target) is IList list)
                        {
                            list.Add(value);
                        }
                        else
                        {
                            property.SetValue(target, value);
                        }
                    }
                }
                else if (target is Panel panel)
                {
                    panel.Children.Add((UIElement)Create(root, child));
                }
                else if (target is ApplicationBar bar)
                {
                    bar.Buttons.Add(Create(root, child));
                }
                else
                {
                    type.GetProperty("Content").SetValue(target, Create(root, child));
                }
            }
        }

        static object Create(FrameworkElement root, XElement element)
        {
            string space = element.Name.NamespaceName;
            string[] namespaces = space.StartsWith("clr-namespace:")
                ? new[] { space.Substring("clr-namespace:".Length).Split(';')[0] }
                : new[] { "System.Windows.Controls", "System.Windows" };
            // Element types are looked up only in this stub's own assembly, and the assembly part
            // of a clr-namespace is ignored; real XAML loads the named assembly.
            Type type = namespaces.Select(n => typeof(XamlLoader).Assembly.GetType(n + "." + element.Name.LocalName)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException("Unknown XAML element " + element.Name.LocalName);
            object value = Activator.CreateInstance(type);
            Apply(root, value, element);
            return value;
        }

        static object Convert(Type type, string text)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            if (type == typeof(Thickness))
            {
                // Exactly four comma-separated numbers are needed here; real XAML also takes one
                // or two values and allows spaces as separators.
                double[] sides = text.Split(',').Select(side => double.Parse(side, CultureInfo.InvariantCulture)).ToArray();
                return new Thickness(sides[0], sides[1], sides[2], sides[3]);
            }
            return System.Convert.ChangeType(text, type == typeof(object) ? typeof(string) : type, CultureInfo.InvariantCulture);
        }
    }
}
