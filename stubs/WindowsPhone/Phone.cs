// Stand-in for the phone itself: it starts the app, takes the user's input (tap, type, key, app bar, turn,
// back key, a link followed in a browser, time passing, leaving and returning) and shows the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace WindowsPhone
{
    public class Phone
    {
        readonly Func<Application> createApp;
        readonly string isolatedStorage;
        bool tombstoned;

        /// <param name="createApp">Makes the app's Application object, as the phone does when it starts the app.</param>
        /// <param name="isolatedStorage">The folder that holds the app's isolated storage.</param>
        public Phone(Func<Application> createApp, string isolatedStorage)
        {
            this.createApp = createApp;
            this.isolatedStorage = isolatedStorage;
        }

        PhoneApplicationFrame Frame => (PhoneApplicationFrame)Application.Current.RootVisual;

        public PhoneApplicationPage Page => Frame.Page;

        /// <summary>Starts the app afresh on its first page, such as "/MainPage.xaml".</summary>
        public void Start(string page)
        {
            PhoneApplicationService.Current = new PhoneApplicationService(new Dictionary<string, object>());
            StartProcess();
            Frame.Navigate(new Uri(page, UriKind.Relative));
        }

        /// <summary>Taps the element of that x:Name, or the button that shows that text.</summary>
        public void Tap(string nameOrText)
        {
            UIElement element = (UIElement)Page.FindName(nameOrText) ?? Page.Names.Values.OfType<Button>().Single(b => Equals(b.Content, nameOrText));
            element.RaiseTap();
            (element as Button)?.RaiseClick();
        }

        public void Type(string box, string text) => ((TextBox)Page.FindName(box)).Text = text;

        public void Key(string element, Key key) => ((UIElement)Page.FindName(element)).RaiseKeyDown(key);

        /// <summary>Presses the application bar's button or menu item that shows that text.</summary>
        public void Bar(string text)
        {
            ApplicationBar bar = Page.ApplicationBar;
            bar.Buttons.Cast<ApplicationBarMenuItem>().Concat(bar.MenuItems.Cast<ApplicationBarMenuItem>()).Single(item => item.Text == text).RaiseClick();
        }

        public void Rotate(PageOrientation orientation) => Frame.Turn(orientation);

        public void Back()
        {
            if (Frame.CanGoBack)
            {
                Frame.GoBack();
            }
        }

        /// <summary>The browser follows a link of its page by itself: the app did not ask for this load.</summary>
        public void Link(string browser, string url) => ((WebBrowser)Page.FindName(browser)).Navigate(new Uri(url));

        public void Wait(int seconds)
        {
            for (int second = 0; second < seconds; second++)
            {
                DispatcherTimer.Pass(TimeSpan.FromSeconds(1));
            }
        }

        /// <summary>The user leaves the app (the Start key); the app is paused and kept in memory.</summary>
        public void Leave()
        {
            Frame.Leave();
            PhoneApplicationService.Current.Deactivate();
        }

        /// <summary>The user leaves the app and the phone then discards it, keeping only its State and page paths.</summary>
        public void Tombstone()
        {
            Leave();
            tombstoned = true;
        }

        /// <summary>The user comes back to the app that was left.</summary>
        public void Return()
        {
            if (!tombstoned)
            {
                PhoneApplicationService.Current.Activate(true);
                Frame.Return();
                return;
            }
            PhoneApplicationFrame old = Frame;
            PhoneApplicationService.Current = new PhoneApplicationService(PhoneApplicationService.Current.State);
            StartProcess();
            PhoneApplicationService.Current.Activate(false);
            Frame.Restore(old.BackStack.ToList(), old.CurrentSource, old.Orientation);
            tombstoned = false;
        }

        /// <summary>The page, its named elements and the message boxes shown since the last look.</summary>
        public string Screen()
        {
            StringBuilder screen = new StringBuilder();
            screen.AppendLine("page: " + Page.GetType().Name + " (" + Page.Orientation + ")");
            foreach (KeyValuePair<string, object> named in Page.Names)
            {
                string shown = named.Value switch
                {
                    Button button => "[" + button.Content + "]",
                    TextBox box => "\"" + box.Text + "\"",
                    WebBrowser browser => browser.Source?.ToString(),
                    ScrollViewer scroll => "horizontal scroll " + scroll.HorizontalScrollBarVisibility,
                    _ => null
                };
                FrameworkElement element = (FrameworkElement)named.Value;
                string size = double.IsNaN(element.Width) && double.IsNaN(element.Height) ? null
                    : "(" + Number(element.Width) + "x" + Number(element.Height) + " at " + Number(element.Margin.Left) + "," + Number(element.Margin.Top) + ")";
                if (shown != null || size != null)
                {
                    screen.AppendLine(("  " + named.Key + ": " + shown + " " + size).TrimEnd());
                }
            }
            foreach (string message in MessageBox.Shown)
            {
                screen.AppendLine("  message: " + message);
            }
            MessageBox.Shown.Clear();
            return screen.ToString();
        }

        static string Number(double value) => double.IsNaN(value) ? "auto" : value.ToString(CultureInfo.InvariantCulture);

        /// <summary>A new process of the app: its timers and settings start from nothing, and App is made.</summary>
        void StartProcess()
        {
            DispatcherTimer.Running.Clear();
            IsolatedStorageSettings.Open(isolatedStorage);
            createApp();
        }
    }
}
