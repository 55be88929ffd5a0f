// Stand-in for the phone: the controls of Windows Phone's Silverlight runtime (System.Windows.Controls)
// that the app's XAML and code use. They hold their properties and raise their events; nothing is drawn.
using System.Collections.Generic;
using System.Windows.Navigation;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class TextBox : Control
    {
        string text = "";

        public string Text
        {
            get => text;
            set => text = value ?? "";
        }
    }

    /// <summary>
    /// Has no Text, unlike Silverlight's TextBlock, so the loader passes over a Text attribute.
    /// </summary>
    public class TextBlock : FrameworkElement
    {
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    /// <summary>
    /// Silverlight's enum also has Hidden, which is missing here.
    /// </summary>
    public enum ScrollBarVisibility
    {
        Disabled,
        Auto,
        Visible
    }

    public class ScrollViewer : ContentControl
    {
        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    public class Page : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected internal virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }
    }
}
