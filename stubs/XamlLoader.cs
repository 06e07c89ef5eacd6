// Stand-in for the phone runtime's XAML reader: builds an app's XAML onto the stand-in's objects.
// Layout and theme attributes are passed over, as there is no renderer.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message)
        {
        }
    }

    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // The root element of a XAML file embedded under its file name, or null.
        internal static XElement Read(Assembly assembly, string file)
        {
            using (var stream = assembly.GetManifestResourceStream(file))
            {
                return stream == null ? null : XDocument.Load(stream).Root;
            }
        }

        // Sets the element's attributes and content on target; events are handled by the
        // component's methods, and x:Name registers in the component's names.
        internal static void Build(object target, XElement element, object component)
        {
            Type type = target.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)target).Name = attribute.Value;
                    ((FrameworkElement)component).names[attribute.Value] = target;
                }
                else if (attribute.Name.Namespace == XNamespace.None && !attribute.Value.StartsWith("{"))
                {
                    EventInfo eventInfo = type.GetEvent(attribute.Name.LocalName);
                    if (eventInfo != null)
                        eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, attribute.Value));
                    else
                        type.GetProperty(attribute.Name.LocalName)?.SetValue(target, attribute.Value);
                }
            }
            foreach (var child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    // A property element, such as Application.ApplicationLifetimeObjects.
                    foreach (var item in child.Elements())
                        ((IList)type.GetProperty(name.Substring(name.IndexOf('.') + 1)).GetValue(target)).Add(Create(item, component));
                }
                else if (target is Panel panel)
                    panel.Children.Add((UIElement)Create(child, component));
                else
                    ((ContentControl)target).Content = Create(child, component);
            }
        }

        private static object Create(XElement element, object component)
        {
            // "clr-namespace:Microsoft.Phone.Shell;assembly=Microsoft.Phone" names its namespace;
            // the default one holds the controls and shapes.
            string xmlns = element.Name.NamespaceName;
            string[] namespaces = xmlns.StartsWith("clr-namespace:")
                ? new[] { xmlns.Substring(14).Split(';')[0] }
                : new[] { "System.Windows.Controls", "System.Windows.Shapes" };
            Type type = namespaces.Select(n => typeof(XamlLoader).Assembly.GetType(n + "." + element.Name.LocalName)).FirstOrDefault(t => t != null)
                ?? throw new XamlParseException("Unknown element " + element.Name);
            object created = Activator.CreateInstance(type);
            Build(created, element, component);
            return created;
        }
    }
}
