// Stand-in for the phone: the touch and key input of Windows Phone's Silverlight runtime
// (System.Windows.Input). The phone's input calls (WindowsPhone.Phone) raise these events.
namespace System.Windows.Input
{
    public enum Key
    {
        Enter,
        Space
    }

    public class KeyEventArgs : RoutedEventArgs
    {
        internal KeyEventArgs(Key key)
        {
            Key = key;
        }

        public Key Key { get; }
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public class GestureEventArgs : RoutedEventArgs
    {
    }
}
