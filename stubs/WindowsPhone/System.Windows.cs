// Stand-in for the phone: the part of Windows Phone's Silverlight runtime (System.Windows) that the
// app uses. There is no layout pass and nothing is drawn: ActualWidth and ActualHeight are the sizes set.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        /// <summary>Reads the embedded XAML that "/Assembly;component/Path.xaml" names into the component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Assembly assembly = Assembly.Load(new AssemblyName(parts[0]));
            XamlLoader.Load((FrameworkElement)component, XamlLoader.Read(assembly, parts[1]));
        }
    }

    public class DependencyObject
    {
    }

    public sealed class DependencyProperty
    {
        internal DependencyProperty(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }

    public class UIElement : DependencyObject
    {
        public event EventHandler<GestureEventArgs> Tap;
        public event KeyEventHandler KeyDown;

        internal void RaiseTap() => Tap?.Invoke(this, new GestureEventArgs());

        internal void RaiseKeyDown(Key key) => KeyDown?.Invoke(this, new KeyEventArgs(key));
    }

    public class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty WidthProperty = new DependencyProperty("Width");
        public static readonly DependencyProperty HeightProperty = new DependencyProperty("Height");

        /// <summary>The elements that x:Name names in the XAML this element was loaded from, in XAML order.</summary>
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public double ActualWidth => double.IsNaN(Width) ? 0 : Width;
        public double ActualHeight => double.IsNaN(Height) ? 0 : Height;
        public Thickness Margin { get; set; }

        public object FindName(string name) => Names.TryGetValue(name, out object element) ? element : null;
    }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public struct Duration
    {
        public Duration(TimeSpan timeSpan)
        {
            TimeSpan = timeSpan;
        }

        public TimeSpan TimeSpan { get; }

        public static implicit operator Duration(TimeSpan timeSpan) => new Duration(timeSpan);
    }

    public sealed class PropertyPath
    {
        public PropertyPath(string path)
        {
            Path = path.Trim('(', ')');
        }

        public PropertyPath(DependencyProperty property)
        {
            Path = property.Name;
        }

        public string Path { get; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public static class MessageBox
    {
        /// <summary>What the message boxes said since the phone last showed its screen.</summary>
        internal static readonly List<string> Shown = new List<string>();

        /// <summary>
        /// Unlike Silverlight, whose Show opens a modal box and returns a MessageBoxResult, this
        /// stub only records the text and returns nothing.
        /// </summary>
        public static void Show(string messageBoxText) => Shown.Add(messageBoxText);
    }
}
