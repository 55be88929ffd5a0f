// Stand-in for the phone: Microsoft.Phone.Controls, the phone's frame, pages and web browser.
// The frame finds a page by its XAML path (the root's x:Class names the page's type) and keeps the back
// stack. WebBrowser renders nothing and reaches no network: Navigate shows the address at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public enum PageOrientation
    {
        None = 0,
        Portrait = 1,
        Landscape = 2,
        PortraitUp = 5,
        PortraitDown = 9,
        LandscapeLeft = 18,
        LandscapeRight = 34
    }

    public enum SupportedPageOrientation
    {
        Portrait = 1,
        Landscape = 2,
        PortraitOrLandscape = 3
    }

    public class OrientationChangedEventArgs : EventArgs
    {
        internal OrientationChangedEventArgs(PageOrientation orientation)
        {
            Orientation = orientation;
        }

        public PageOrientation Orientation { get; }
    }

    public class PhoneApplicationPage : Page
    {
        public SupportedPageOrientation SupportedOrientations { get; set; }
        public PageOrientation Orientation { get; set; }
        public ApplicationBar ApplicationBar { get; set; }

        public event EventHandler<OrientationChangedEventArgs> OrientationChanged;

        /// <summary>Turns the page when it supports the orientation; false when it stays as it is.</summary>
        internal bool Turn(PageOrientation orientation)
        {
            if (orientation == Orientation || ((int)orientation & (int)SupportedOrientations) == 0)
            {
                return false;
            }
            Orientation = orientation;
            OrientationChanged?.Invoke(this, new OrientationChangedEventArgs(orientation));
            return true;
        }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        static readonly Uri External = new Uri("app://external/");

        /// <summary>The pages behind the current one, with their XAML paths; a page is null when it must be made anew.</summary>
        readonly List<KeyValuePair<Uri, PhoneApplicationPage>> backStack = new List<KeyValuePair<Uri, PhoneApplicationPage>>();

        public event EventHandler<OrientationChangedEventArgs> OrientationChanged;

        internal Uri CurrentSource { get; private set; }
        internal PageOrientation Orientation { get; private set; } = PageOrientation.PortraitUp;
        internal PhoneApplicationPage Page => (PhoneApplicationPage)Content;
        internal IEnumerable<Uri> BackStack => backStack.Select(entry => entry.Key);

        /// <summary>
        /// Here navigation runs to its end before returning, calling OnNavigatedFrom on the old
        /// page and OnNavigatedTo on the new one, and it is never cancelled; on a phone Navigate
        /// only starts an asynchronous navigation.
        /// </summary>
        public bool Navigate(Uri source)
        {
            PhoneApplicationPage page = Create(source);
            if (Page != null)
            {
                Page.OnNavigatedFrom(new NavigationEventArgs(source));
                backStack.Add(new KeyValuePair<Uri, PhoneApplicationPage>(CurrentSource, Page));
            }
            Show(source, page);
            return true;
        }

        internal void GoBack()
        {
            KeyValuePair<Uri, PhoneApplicationPage> entry = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            Page.OnNavigatedFrom(new NavigationEventArgs(entry.Key));
            Show(entry.Key, entry.Value ?? Create(entry.Key));
        }

        internal bool CanGoBack => backStack.Count > 0;

        internal void Turn(PageOrientation orientation)
        {
            Orientation = orientation;
            if (Page.Turn(orientation))
            {
                OrientationChanged?.Invoke(this, new OrientationChangedEventArgs(orientation));
            }
        }

        internal void Leave() => Page.OnNavigatedFrom(new NavigationEventArgs(External));

        internal void Return() => Page.OnNavigatedTo(new NavigationEventArgs(CurrentSource));

        /// <summary>After tombstoning: the back stack's paths come back, and the page on top is made anew.</summary>
        internal void Restore(IEnumerable<Uri> back, Uri current, PageOrientation orientation)
        {
            Orientation = orientation;
            backStack.AddRange(back.Select(uri => new KeyValuePair<Uri, PhoneApplicationPage>(uri, null)));
            Show(current, Create(current));
        }

        static PhoneApplicationPage Create(Uri source)
        {
            Type application = Application.Current.GetType();
            string type = (string)XamlLoader.Read(application.Assembly, source.OriginalString).Attribute(XamlLoader.X + "Class");
            return (PhoneApplicationPage)Activator.CreateInstance(application.Assembly.GetType(type, true));
        }

        void Show(Uri source, PhoneApplicationPage page)
        {
            CurrentSource = source;
            Content = page;
            page.NavigationService = new NavigationService(this);
            if ((((int)page.Orientation ^ (int)Orientation) & (int)PageOrientation.Landscape) != 0)
            {
                page.Turn(Orientation);
            }
            page.OnNavigatedTo(new NavigationEventArgs(source));
        }
    }

    public class WebBrowser : Control
    {
        public Uri Source { get; private set; }

        public event LoadCompletedEventHandler LoadCompleted;

        public void Navigate(Uri uri)
        {
            Source = uri;
            LoadCompleted?.Invoke(this, new NavigationEventArgs(uri));
        }
    }
}
