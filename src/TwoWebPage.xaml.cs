/*
 * Hosts two web browsers on one page, each with its own address box, back and forward history and
 * stored home page, and resizes them with half-second storyboard animations. Orientation changes
 * and the resize button both read the shared landscape and fullscreen flags, and together the
 * flags pick one of four layouts: stacked or side by side, at normal or doubled size. An address
 * goes from a text box through loadPage1 or loadPage2 to its browser, and the LoadCompleted
 * handlers then write the loaded address back into the box and into that browser's history list. A
 * one-second timer keeps those handlers attached, so loads that do not pass through loadPage1 or
 * loadPage2 can still be recorded. Toolbar buttons act on whichever browser or address box was
 * tapped last, and home pages persist in the isolated storage application settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Threading;
using System.IO.IsolatedStorage;


namespace _4BrowsersWinPhone
{
    public partial class TwoWebPage : PhoneApplicationPage
    {
        // Our isolated storage settings
        IsolatedStorageSettings settings;

        /// <summary>
        /// Which browser the Back, Next, Refresh, Home and Set Home buttons act on; set by tapping
        /// a browser or its address box. Both start false, so until the first tap those buttons do
        /// nothing, and each tap handler sets one flag true and the other false.
        /// </summary>
        bool Web1IsFocus;
        bool Web2IsFocus;

        /// <summary>
        /// True while the doubled layout from the resize button is shown. Only ResizeButton_Click
        /// changes it; the orientation handler just reads it to choose between the normal and the
        /// doubled sizes for the new orientation.
        /// </summary>
        bool fullscreen;
        /// <summary>
        /// True once the landscape layout has been applied; only the orientation handler sets it.
        /// The handler checks it before animating, so a turn from LandscapeLeft to LandscapeRight,
        /// or a repeat of the same kind of orientation, leaves the layout alone.
        /// </summary>
        bool landscape;

        double mainLayoutWidth;
        double mainLayoutHeight;

        // The isolated storage key names for our settings
        const string Web1HomePageSettingKeyName = "Web1HomePage";
        const string Web2HomePageSettingKeyName = "Web2HomePage";

        // The default value for our settings.
        const string Web1HomePageSettingDefault = "www.google.com";
        const string Web2HomePageSettingDefault = "www.yahoo.com";

        private DispatcherTimer dispatcherTimer;

        /// <summary>
        /// Addresses the first browser finished loading, in visit order. counter is the index of
        /// the current entry and stays -1 while the list is empty; Back and Next move it and reload
        /// that entry, and a new load is inserted right after it.
        /// </summary>
        List<string> sites;
        int counter;

        /// <summary>
        /// The same history scheme for the second browser, filled by web2_LoadCompleted and walked
        /// by the Back and Next handlers when the second browser has focus.
        /// </summary>
        List<string> sites2;
        int counter2;

        /// <summary>
        /// Builds the page, hooks orientation changes, starts the handler-refresh timer and opens
        /// both stored home pages. The counters start at -1 so that the first recorded load of each
        /// browser lands at index 0.
        /// </summary>
        public TwoWebPage()
        {
            counter = -1;
            counter2 = -1;

            InitializeComponent();
            // One handler serves every orientation. Landscape branches put the browsers side by
            // side and portrait branches stack them, and inside each the fullscreen flag picks
            // normal or doubled sizes. A branch runs only when the landscape flag shows the layout
            // is not already in that orientation, and then it updates the flag.
            OrientationChanged += new EventHandler<OrientationChangedEventArgs>(
            delegate(object s, OrientationChangedEventArgs e)
            {
                // All three landscape values count as landscape; every other orientation value
                // goes to the portrait branch below.
                if (e.Orientation == PageOrientation.Landscape || e.Orientation == PageOrientation.LandscapeLeft || e.Orientation == PageOrientation.LandscapeRight)
                {
                    if (!fullscreen)
                    {
                        // Normal landscape: the second address box and browser move up beside the
                        // first at x = 320, and everything fits the 696-wide layout, so horizontal
                        // scrolling is switched off.
                        if (!landscape)
                        {
                            scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

                            // Margins are set directly rather than animated, so the second pair
                            // jumps to its new place at once while the sizes below ease in over
                            // half a second.
                            webView2.Margin = new Thickness(320, 65, 0, 0);
                            web2TextBox.Margin = new Thickness(320, -1, 0, 0);

                            // Eight animations run together for half a second: layout height and
                            // width, both browsers' height and width, and both address boxes'
                            // width. None sets From, so each starts from the element's current
                            // value, whatever the previous layout left there.
                            var storyboard1 = new Storyboard();
                            storyboard1.Duration = TimeSpan.FromSeconds(0.5);

                            var animation1 = new DoubleAnimation();
                            animation1.Duration = TimeSpan.FromSeconds(0.5);
                            var animation2 = new DoubleAnimation();
                            animation2.Duration = TimeSpan.FromSeconds(0.5);
                            var animation3 = new DoubleAnimation();
                            animation3.Duration = TimeSpan.FromSeconds(0.5);
                            var animation4 = new DoubleAnimation();
                            animation4.Duration = TimeSpan.FromSeconds(0.5);
                            var animation5 = new DoubleAnimation();
                            animation5.Duration = TimeSpan.FromSeconds(0.5);
                            var animation6 = new DoubleAnimation();
                            animation6.Duration = TimeSpan.FromSeconds(0.5);
                            var animation7 = new DoubleAnimation();
                            animation7.Duration = TimeSpan.FromSeconds(0.5);
                            var animation8 = new DoubleAnimation();
                            animation8.Duration = TimeSpan.FromSeconds(0.5);


                            storyboard1.Children.Add(animation1);
                            storyboard1.Children.Add(animation2);
                            storyboard1.Children.Add(animation3);
                            storyboard1.Children.Add(animation4);
                            storyboard1.Children.Add(animation5);
                            storyboard1.Children.Add(animation6);
                            storyboard1.Children.Add(animation7);
                            storyboard1.Children.Add(animation8);

                            Storyboard.SetTarget(animation1, mainlayout);
                            Storyboard.SetTarget(animation2, webView1);
                            Storyboard.SetTarget(animation3, webView2);
                            Storyboard.SetTarget(animation4, mainlayout);
                            Storyboard.SetTarget(animation5, webView1);
                            Storyboard.SetTarget(animation6, webView2);
                            Storyboard.SetTarget(animation7, web1TextBox);
                            Storyboard.SetTarget(animation8, web2TextBox);



                            // Targets for normal landscape: layout 460 high by 696 wide, each
                            // browser 420 high by 310 wide, each address box 310 wide.
                            Storyboard.SetTargetProperty(animation1, new PropertyPath("(Height)"));
                            animation1.To = 460;

                            Storyboard.SetTargetProperty(animation4, new PropertyPath("(Width)"));
                            animation4.To = 696;

                            Storyboard.SetTargetProperty(animation2, new PropertyPath("(Height)"));
                            animation2.To = 420;

                            Storyboard.SetTargetProperty(animation5, new PropertyPath("(Width)"));
                            animation5.To = 310;

                            Storyboard.SetTargetProperty(animation3, new PropertyPath("(Height)"));
                            animation3.To = 420;

                            Storyboard.SetTargetProperty(animation6, new PropertyPath("(Width)"));
                            animation6.To = 310;

                            Storyboard.SetTargetProperty(animation7, new PropertyPath("(Width)"));
                            animation7.To = 310;

                            Storyboard.SetTargetProperty(animation8, new PropertyPath("(Width)"));
                            animation8.To = 310;



                            // A storyboard holds its end values after it finishes, so these sizes
                            // stay in force over the XAML values until another animation of the
                            // same properties takes over.
                            storyboard1.Begin();
                            // Set right after Begin rather than when the animation completes, so a
                            // second orientation event during the half second already sees
                            // landscape and is ignored.
                            landscape = true;
                        }
                    }
                    else
                    {
                        // Doubled landscape: the second pair moves to x = 640 inside a 1260-wide
                        // layout, and the horizontal scroll bar is turned on, which no other
                        // orientation layout does.
                        if (!landscape)
                        {
                            scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;

                            // 640 is twice the 320 used by the normal landscape layout, matching
                            // browser widths doubled from 310 to 620.
                            webView2.Margin = new Thickness(640, 65, 0, 0);
                            web2TextBox.Margin = new Thickness(640, -1, 0, 0);

                            var storyboard1 = new Storyboard();
                            storyboard1.Duration = TimeSpan.FromSeconds(0.5);

                            var animation1 = new DoubleAnimation();
                            animation1.Duration = TimeSpan.FromSeconds(0.5);
                            var animation2 = new DoubleAnimation();
                            animation2.Duration = TimeSpan.FromSeconds(0.5);
                            var animation3 = new DoubleAnimation();
                            animation3.Duration = TimeSpan.FromSeconds(0.5);
                            var animation4 = new DoubleAnimation();
                            animation4.Duration = TimeSpan.FromSeconds(0.5);
                            var animation5 = new DoubleAnimation();
                            animation5.Duration = TimeSpan.FromSeconds(0.5);
                            var animation6 = new DoubleAnimation();
                            animation6.Duration = TimeSpan.FromSeconds(0.5);
                            var animation7 = new DoubleAnimation();
                            animation7.Duration = TimeSpan.FromSeconds(0.5);
                            var animation8 = new DoubleAnimation();
                            animation8.Duration = TimeSpan.FromSeconds(0.5);

                            storyboard1.Children.Add(animation1);
                            storyboard1.Children.Add(animation2);
                            storyboard1.Children.Add(animation3);
                            storyboard1.Children.Add(animation4);
                            storyboard1.Children.Add(animation5);
                            storyboard1.Children.Add(animation6);
                            storyboard1.Children.Add(animation7);
                            storyboard1.Children.Add(animation8);

                            Storyboard.SetTarget(animation1, mainlayout);
                            Storyboard.SetTarget(animation2, webView1);
                            Storyboard.SetTarget(animation3, webView2);
                            Storyboard.SetTarget(animation4, mainlayout);
                            Storyboard.SetTarget(animation5, webView1);
                            Storyboard.SetTarget(animation6, webView2);
                            Storyboard.SetTarget(animation7, web1TextBox);
                            Storyboard.SetTarget(animation8, web2TextBox);



                            // Heights match normal landscape; only the widths grow: layout 1260,
                            // browsers 620, address boxes 600.
                            Storyboard.SetTargetProperty(animation1, new PropertyPath("(Height)"));
                            animation1.To = 460;

                            Storyboard.SetTargetProperty(animation4, new PropertyPath("(Width)"));
                            animation4.To = 1260;

                            Storyboard.SetTargetProperty(animation2, new PropertyPath("(Height)"));
                            animation2.To = 420;

                            Storyboard.SetTargetProperty(animation5, new PropertyPath("(Width)"));
                            animation5.To = 620;

                            Storyboard.SetTargetProperty(animation3, new PropertyPath("(Height)"));
                            animation3.To = 420;

                            Storyboard.SetTargetProperty(animation6, new PropertyPath("(Width)"));
                            animation6.To = 620;

                            Storyboard.SetTargetProperty(animation7, new PropertyPath("(Width)"));
                            animation7.To = 600;

                            Storyboard.SetTargetProperty(animation8, new PropertyPath("(Width)"));
                            animation8.To = 600;


                            storyboard1.Begin();

                            mainLayoutHeight = mainlayout.ActualHeight;
                            mainLayoutWidth = mainlayout.ActualWidth;
                            landscape = true;
                        }
                    }
                }
                else
                {
                    // Normal portrait: both browsers 456 wide and 280 high, stacked, with the
                    // second address box at y = 345 and the second browser at y = 410 inside a
                    // 694-high layout.
                    if (!fullscreen)
                    {
                        if (landscape)
                        {
                            scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

                            webView2.Margin = new Thickness(0, 410, 0, 0);
                            web2TextBox.Margin = new Thickness(0, 345, 0, 0);

                            // The same eight targets in the same order as the landscape
                            // storyboards, so turning back to portrait animates every property
                            // that the landscape layout changed.
                            var storyboard2 = new Storyboard();
                            storyboard2.Duration = TimeSpan.FromSeconds(0.5);

                            var animation11 = new DoubleAnimation();
                            animation11.Duration = TimeSpan.FromSeconds(0.5);
                            var animation21 = new DoubleAnimation();
                            animation21.Duration = TimeSpan.FromSeconds(0.5);
                            var animation31 = new DoubleAnimation();
                            animation31.Duration = TimeSpan.FromSeconds(0.5);
                            var animation41 = new DoubleAnimation();
                            animation41.Duration = TimeSpan.FromSeconds(0.5);
                            var animation51 = new DoubleAnimation();
                            animation51.Duration = TimeSpan.FromSeconds(0.5);
                            var animation61 = new DoubleAnimation();
                            animation61.Duration = TimeSpan.FromSeconds(0.5);
                            var animation71 = new DoubleAnimation();
                            animation71.Duration = TimeSpan.FromSeconds(0.5);
                            var animation81 = new DoubleAnimation();
                            animation81.Duration = TimeSpan.FromSeconds(0.5);

                            storyboard2.Children.Add(animation11);
                            storyboard2.Children.Add(animation21);
                            storyboard2.Children.Add(animation31);
                            storyboard2.Children.Add(animation41);
                            storyboard2.Children.Add(animation51);
                            storyboard2.Children.Add(animation61);
                            storyboard2.Children.Add(animation71);
                            storyboard2.Children.Add(animation81);

                            Storyboard.SetTarget(animation11, mainlayout);
                            Storyboard.SetTarget(animation21, webView1);
                            Storyboard.SetTarget(animation31, webView2);
                            Storyboard.SetTarget(animation41, mainlayout);
                            Storyboard.SetTarget(animation51, webView1);
                            Storyboard.SetTarget(animation61, webView2);
                            Storyboard.SetTarget(animation71, web1TextBox);
                            Storyboard.SetTarget(animation81, web2TextBox);



                            Storyboard.SetTargetProperty(animation11, new PropertyPath("(Height)"));
                            animation11.To = 694;

                            Storyboard.SetTargetProperty(animation41, new PropertyPath("(Width)"));
                            animation41.To = 456;

                            Storyboard.SetTargetProperty(animation21, new PropertyPath("(Height)"));
                            animation21.To = 280;

                            Storyboard.SetTargetProperty(animation51, new PropertyPath("(Width)"));
                            animation51.To = 456;

                            Storyboard.SetTargetProperty(animation31, new PropertyPath("(Height)"));
                            animation31.To = 280;

                            Storyboard.SetTargetProperty(animation61, new PropertyPath("(Width)"));
                            animation61.To = 456;

                            Storyboard.SetTargetProperty(animation71, new PropertyPath("(Width)"));
                            animation71.To = 456;

                            Storyboard.SetTargetProperty(animation81, new PropertyPath("(Width)"));
                            animation81.To = 456;

                            storyboard2.Begin();
                            // Cleared right after Begin for the same reason the landscape branches
                            // set the flag there.
                            landscape = false;
                        }
                    }
                    else
                    {
                        // Doubled portrait: browsers 560 high, twice the normal 280, inside a
                        // 1380-high layout, with the second pair moved below the enlarged first
                        // browser.
                        if (landscape)
                        {
                            // Scrolling across stays off because the doubled portrait layout keeps
                            // its 456 width and only grows downward.
                            scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

                            // The second address bar and browser go below the enlarged first browser.
                            web2TextBox.Margin = new Thickness(0, 756, 0, 0); ;
                            webView2.Margin = new Thickness(0, 815, 0, 0);

                            var storyboard2 = new Storyboard();
                            storyboard2.Duration = TimeSpan.FromSeconds(0.5);

                            var animation11 = new DoubleAnimation();
                            animation11.Duration = TimeSpan.FromSeconds(0.5);
                            var animation21 = new DoubleAnimation();
                            animation21.Duration = TimeSpan.FromSeconds(0.5);
                            var animation31 = new DoubleAnimation();
                            animation31.Duration = TimeSpan.FromSeconds(0.5);
                            var animation41 = new DoubleAnimation();
                            animation41.Duration = TimeSpan.FromSeconds(0.5);
                            var animation51 = new DoubleAnimation();
                            animation51.Duration = TimeSpan.FromSeconds(0.5);
                            var animation61 = new DoubleAnimation();
                            animation61.Duration = TimeSpan.FromSeconds(0.5);
                            var animation71 = new DoubleAnimation();
                            animation71.Duration = TimeSpan.FromSeconds(0.5);
                            var animation81 = new DoubleAnimation();
                            animation81.Duration = TimeSpan.FromSeconds(0.5);

                            storyboard2.Children.Add(animation11);
                            storyboard2.Children.Add(animation21);
                            storyboard2.Children.Add(animation31);
                            storyboard2.Children.Add(animation41);
                            storyboard2.Children.Add(animation51);
                            storyboard2.Children.Add(animation61);
                            storyboard2.Children.Add(animation71);
                            storyboard2.Children.Add(animation81);

                            Storyboard.SetTarget(animation11, mainlayout);
                            Storyboard.SetTarget(animation21, webView1);
                            Storyboard.SetTarget(animation31, webView2);
                            Storyboard.SetTarget(animation41, mainlayout);
                            Storyboard.SetTarget(animation51, webView1);
                            Storyboard.SetTarget(animation61, webView2);
                            Storyboard.SetTarget(animation71, web1TextBox);
                            Storyboard.SetTarget(animation81, web2TextBox);



                            Storyboard.SetTargetProperty(animation11, new PropertyPath("(Height)"));
                            animation11.To = 1380;

                            Storyboard.SetTargetProperty(animation41, new PropertyPath("(Width)"));
                            animation41.To = 456;

                            Storyboard.SetTargetProperty(animation21, new PropertyPath("(Height)"));
                            animation21.To = 560;

                            Storyboard.SetTargetProperty(animation51, new PropertyPath("(Width)"));
                            animation51.To = 456;

                            Storyboard.SetTargetProperty(animation31, new PropertyPath("(Height)"));
                            animation31.To = 560;

                            Storyboard.SetTargetProperty(animation61, new PropertyPath("(Width)"));
                            animation61.To = 456;

                            Storyboard.SetTargetProperty(animation71, new PropertyPath("(Width)"));
                            animation71.To = 456;

                            Storyboard.SetTargetProperty(animation81, new PropertyPath("(Width)"));
                            animation81.To = 456;

                            storyboard2.Begin();
                            landscape = false;
                        }
                    }
                }
            });

            // Must be assigned before LoadHomePage below, which reads the stored home pages
            // through GetValueOrDefault.
            settings = IsolatedStorageSettings.ApplicationSettings; 
            // Both lists must exist before any load completes, since both LoadCompleted handlers
            // add to them.
            sites = new List<string>();
            sites2 = new List<string>();

            // Ticks once a second for the life of the page. Each tick keeps both load handlers
            // attached.
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
            dispatcherTimer.Start();
            // Each call fills the address box from settings and starts a navigation; the history
            // entry is only added later, when LoadCompleted fires.
            LoadHomePage();
            LoadHomePage2();
        }

        /// <summary>
        /// Each run replaces the subscription the run before added to each browser's LoadCompleted,
        /// so ticks do not pile them up. Each completed load removes one subscription per handler.
        /// </summary>
        void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Removing before adding leaves one subscription when there was one or none (0 → 0 →
            // 1, 1 → 0 → 1), and two when two were there. Because each completed load drops its
            // subscription, this re-attachment is what lets loads the browser starts on its own,
            // such as a followed link, reach the history too.
            webView1.LoadCompleted -= new LoadCompletedEventHandler(web1_LoadCompleted);
            webView1.LoadCompleted += new LoadCompletedEventHandler(web1_LoadCompleted);
            webView2.LoadCompleted -= new LoadCompletedEventHandler(web2_LoadCompleted);
            webView2.LoadCompleted += new LoadCompletedEventHandler(web2_LoadCompleted);
        }

        /// <summary>
        /// Copies both address boxes into the App object on every navigation away, so OnNavigatedTo
        /// can reload them after tombstoning. The boxes hold the last loaded address, or any text
        /// typed since.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            App app = Application.Current as App;
            app.website1 = web1TextBox.Text;
            app.website2 = web2TextBox.Text;
        }


        /// <summary>
        /// Reloads the saved addresses only after tombstoning, when this page instance is new; its
        /// constructor has already asked for the home pages, so these navigations are requested
        /// after those.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            App app = Application.Current as App;
            if (app.isTombstoned)
            {
                web1TextBox.Text = app.website1;
                loadPage1();
                web2TextBox.Text = app.website2;
                loadPage2();
            }
            // Cleared on every arrival, whether or not the page was tombstoned.
            app.isInBackground = false;
        }

        private void loadPage1()
        {
            // Subscribes before navigating so that this load's LoadCompleted is caught. The
            // subscription is added even when the box is empty or the text is rejected, and then
            // waits for the next load.
            webView1.LoadCompleted += new LoadCompletedEventHandler(web1_LoadCompleted);
            // Uri's constructor throws UriFormatException, a kind of FormatException, on text it
            // cannot parse; the catch below drops it, so a bad address leaves the browser where it
            // was.
            try
            {
                if (web1TextBox.Text != "")
                {
                    // Texts shorter than seven characters are checked whole, since Substring(0, 7)
                    // would throw on them.
                    string prefix = web1TextBox.Text.Length >= 7 ? web1TextBox.Text.Substring(0, 7) : web1TextBox.Text;
                    if (prefix.Contains("http://") || prefix.Contains("https:/"))
                    {
                        var uri = new Uri(web1TextBox.Text);
                        webView1.Navigate(uri);
                    }
                    else
                    {
                        var uri = new Uri("http://" + web1TextBox.Text);
                        webView1.Navigate(uri);
                    }

                }
            }
            catch (FormatException)
            {
            }

        }

        /// <summary>
        /// Records each finished load in the first browser's history and shows its address in the
        /// box. A load counts as new only when its address differs from the box text. A new entry
        /// goes right after counter: with sites = [A, B, C] and counter 0 after two Backs, loading
        /// D gives counter 1 and [A, D, B, C]; at the end of the list the entry is appended.
        /// </summary>
        private void web1_LoadCompleted(object sender, NavigationEventArgs e)
        {
            // Removes one subscription per completed load. An extra subscription left by a timer
            // tick lets this handler run once more for the same load.
            webView1.LoadCompleted -= new LoadCompletedEventHandler(web1_LoadCompleted);

            // Typed text without a scheme differs from the loaded Uri string and so is recorded,
            // while a history entry reloaded by Back or Next already sits in the box and usually
            // adds nothing.
            if (!web1TextBox.Text.Equals(e.Uri.ToString()))
            {
                if (counter + 1 < sites.Count)
                {
                    counter++;
                    // Insert, not overwrite, so the entries that were after counter stay in the
                    // list behind the new one.
                    sites.Insert(counter, e.Uri.ToString());
                }
                else
                {
                    counter++;
                    sites.Add(e.Uri.ToString());
                }
            }

            // The box always ends up holding the loaded address string, which the next comparison,
            // Refresh, Set Home and the tombstone save all use.
            web1TextBox.Text = e.Uri.ToString();

        }

        /// <summary>
        /// Same as loadPage1 for the second browser and its address box, including the
        /// seven-character scheme check and the silent drop of text that cannot be parsed.
        /// </summary>
        private void loadPage2()
        {
            webView2.LoadCompleted += new LoadCompletedEventHandler(web2_LoadCompleted);
            try
            {
                if (web2TextBox.Text != "")
                {
                    string prefix = web2TextBox.Text.Length >= 7 ? web2TextBox.Text.Substring(0, 7) : web2TextBox.Text;
                    if (prefix.Contains("http://") || prefix.Contains("https:/"))
                    {
                        var uri = new Uri(web2TextBox.Text);
                        webView2.Navigate(uri);
                    }
                    else
                    {
                        var uri = new Uri("http://" + web2TextBox.Text);
                        webView2.Navigate(uri);
                    }
                }
            }
            catch (FormatException)
            {
            }
        }


        /// <summary>
        /// Mirror of web1_LoadCompleted for the second browser, keeping sites2 and counter2.
        /// </summary>
        private void web2_LoadCompleted(object sender, NavigationEventArgs e)
        {
            // Each run removes one subscription; dispatcherTimer_Tick adds one back within a
            // second.
            webView2.LoadCompleted -= new LoadCompletedEventHandler(web2_LoadCompleted);

            if (!web2TextBox.Text.Equals(e.Uri.ToString()))
            {
                if (counter2 + 1 < sites2.Count)
                {
                    counter2++;
                    sites2.Insert(counter2, e.Uri.ToString());
                }
                else
                {
                    counter2++;
                    sites2.Add(e.Uri.ToString());
                }
            }
            web2TextBox.Text = e.Uri.ToString();

        }




        /// <summary>
        /// This is a helper function that will add or update
        /// </summary>
        /// <param name="Key">The Key to lookup in isolated storage.</param>
        /// <param name="value">The value to place into isolated storage.</param>
        /// <returns>True if we had to update our settings, false if we didn't change anything.</returns>        
        public bool AddOrUpdateValue(string Key, Object value)
        {
            // Reports whether the settings dictionary was changed, so the caller saves and shows
            // its message only then.
            bool valueChanged = false;

            // If the key exists
            if (settings.Contains(Key))
            {
                // If the value has changed
                if (settings[Key] != value)
                {
                    // Store the new value
                    settings[Key] = value;
                    valueChanged = true;
                }
            }
            // Otherwise create the key.
            else
            {
                // A new key is always reported as a change, even when the value is an empty
                // string.
                settings.Add(Key, value);
                valueChanged = true;
            }
            return valueChanged;
        }

        /// <summary>
        /// This is a helper function that will get a value or return the default if it was not found in isolated storage.
        /// </summary>
        /// <typeparam name="T">The type to use.</typeparam>
        /// <param name="Key">The Key to lookup in IsolatedStorageSettings.</param>
        /// <param name="defaultValue">The default value to return if the key is not found.</param>
        /// <returns>The isolated storage value for the key, or the default value if not found.</returns>
        public T GetValueOrDefault<T>(string Key, T defaultValue)
        {
            T value;
            // If the key exists, retrieve the value.
            if (settings.Contains(Key))
            {
                // The stored object is cast to T, so a value saved under this key as another type
                // throws InvalidCastException instead of falling back to the default.
                value = (T)settings[Key];
            }
            // Otherwise, use the default value.
            else
            {
                value = defaultValue;
            }

            return value;
        }

        /// <summary>
        /// This is a helper function that will try to save all isolated storage settings to persistent isolated storage.
        /// </summary>
        public void Save()
        {
            // Called from SetHomePageButton_Click right after a change, so a new home page is
            // written to storage at once.
            settings.Save();
        }

        private void LoadHomePage()
        {
            // An unset key gives the default home page; a saved empty string gives an empty box,
            // and loadPage1 then navigates nowhere.
            web1TextBox.Text = GetValueOrDefault<string>(Web1HomePageSettingKeyName, Web1HomePageSettingDefault);
            loadPage1();
        }

        private void LoadHomePage2()
        {
            web2TextBox.Text = GetValueOrDefault<string>(Web2HomePageSettingKeyName, Web2HomePageSettingDefault);
            loadPage2();
        }

        private void WebTexBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts a navigation.
            if (e.Key == Key.Enter)
            {
                // Always loads into the first browser, whatever the focus flags say.
                loadPage1();
            }
        }

        private void Web2TexBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter in the second box always loads into the second browser, whatever the focus
                // flags say.
                loadPage2();
            }
        }

        /// <summary>
        /// Steps back in the history of whichever browser was tapped last. At the start of the
        /// history the counter is held where it was and nothing reloads.
        /// </summary>
        private void BackAppBarButton_Click(object sender, System.EventArgs e)
        {
            if (Web1IsFocus)
            {
                // Example: counter 2 over [A, B, C] becomes 1 and B is loaded into the box and
                // browser again.
                counter--;
                if (counter < 0)
                {
                    counter++;
                }
                else
                {
                    web1TextBox.Text = sites[counter];
                    loadPage1();
                }
            }
            else if (Web2IsFocus)
            {
                counter2--;
                if (counter2 < 0)
                {
                    counter2++;
                }
                else
                {
                    web2TextBox.Text = sites2[counter2];
                    loadPage2();
                }
            }
        }
        /// <summary>
        /// Re-navigates the focused browser to its address box text, which the last load set to the
        /// loaded address; before any tap nothing happens.
        /// </summary>
        private void RefreshAppBarButton_Click(object sender, System.EventArgs e)
        {
            if (Web1IsFocus)
            {
                loadPage1();
            }
            else if (Web2IsFocus)
            {
                loadPage2();
            }


        }
        /// <summary>
        /// Steps forward in the focused browser's history. Past the end the counter is pulled back
        /// and nothing reloads: with three entries, counter 2 becomes 3 and then 2 again.
        /// </summary>
        private void NextAppBarButton_Click(object sender, System.EventArgs e)
        {
            if (Web1IsFocus)
            {
                counter++;
                if (counter >= sites.Count)
                {
                    // With an empty list this takes the counter from 0 back to -1, the
                    // empty-history value.
                    counter = sites.Count - 1;
                }
                else
                {
                    web1TextBox.Text = sites[counter];
                    loadPage1();
                }
            }
            else if (Web2IsFocus)
            {
                counter2++;
                if (counter2 >= sites2.Count)
                {
                    counter2 = sites2.Count - 1;
                }
                else
                {
                    web2TextBox.Text = sites2[counter2];
                    loadPage2();
                }
            }
        }

        /// <summary>
        /// Tapping either a browser or its address box makes that browser the target of the toolbar
        /// buttons; each of the four tap handlers sets one flag and clears the other.
        /// </summary>
        private void webView1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = true;
            Web2IsFocus = false;
        }

        private void webView2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = false;
            Web2IsFocus = true;
        }

        private void web1TextBox_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = true;
            Web2IsFocus = false;
        }

        private void web2TextBox_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = false;
            Web2IsFocus = true;
        }

        /// <summary>
        /// Loads the focused browser's stored home page, or its default if none was saved, through
        /// LoadHomePage or LoadHomePage2.
        /// </summary>
        private void HomePageButton_Click(object sender, System.EventArgs e)
        {
            if (Web1IsFocus)
            {
                LoadHomePage();
            }
            else if (Web2IsFocus)
            {
                LoadHomePage2();
            }

        }

        /// <summary>
        /// Stores the focused browser's box text as its home page. That text is normally the full
        /// loaded address written by a LoadCompleted handler, so a later Home opens it with its
        /// scheme.
        /// </summary>
        private void SetHomePageButton_Click(object sender, System.EventArgs e)
        {
            if (Web1IsFocus)
            {
                // Save and the message happen only when AddOrUpdateValue reports a change.
                if (AddOrUpdateValue(Web1HomePageSettingKeyName, web1TextBox.Text))
                {
                    Save();
                    MessageBox.Show("Saved HomePage 1"); //Give feedback to the user      
                }
            }
            else if (Web2IsFocus)
            {
                if (AddOrUpdateValue(Web2HomePageSettingKeyName, web2TextBox.Text))
                {
                    Save();
                    MessageBox.Show("Saved HomePage 2"); //Give feedback to the user      
                }
            }
        }

        /// <summary>
        /// Switches between normal and doubled sizes in the current orientation. Portrait doubles
        /// or halves heights and landscape doubles or halves widths, with browser sizes taken from
        /// their actual size at the click, so a 280-high browser goes to 560 and back to 280. The
        /// fullscreen flag flips after the storyboard starts, so a later orientation change uses
        /// the matching sizes.
        /// </summary>
        private void ResizeButton_Click(object sender, System.EventArgs e)
        {
            if (!fullscreen)
            {
                if (!landscape)
                {
                    mainLayoutHeight = mainlayout.ActualHeight;
                    mainLayoutWidth = mainlayout.ActualWidth;

                    scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

                    // In portrait the second address bar and browser go below the first browser,
                    // whose height will be doubled.
                    web2TextBox.Margin = new Thickness(0, 750, 0, 0);
                    webView2.Margin = new Thickness(0, 815, 0, 0);

                    // Five animations here, not eight: layout height, both browser heights, and
                    // both address box widths set to the portrait 456.
                    var storyboard1 = new Storyboard();
                    storyboard1.Duration = TimeSpan.FromSeconds(0.5);

                    var animation1 = new DoubleAnimation();
                    animation1.Duration = TimeSpan.FromSeconds(0.5);
                    var animation2 = new DoubleAnimation();
                    animation2.Duration = TimeSpan.FromSeconds(0.5);
                    var animation3 = new DoubleAnimation();
                    animation3.Duration = TimeSpan.FromSeconds(0.5);
                    var animation4 = new DoubleAnimation();
                    animation4.Duration = TimeSpan.FromSeconds(0.5);
                    var animation5 = new DoubleAnimation();
                    animation5.Duration = TimeSpan.FromSeconds(0.5);

                    storyboard1.Children.Add(animation1);
                    storyboard1.Children.Add(animation2);
                    storyboard1.Children.Add(animation3);
                    storyboard1.Children.Add(animation4);
                    storyboard1.Children.Add(animation5);

                    Storyboard.SetTarget(animation1, mainlayout);
                    Storyboard.SetTarget(animation2, webView1);
                    Storyboard.SetTarget(animation3, webView2);
                    Storyboard.SetTarget(animation4, web1TextBox);
                    Storyboard.SetTarget(animation5, web2TextBox);


                    Storyboard.SetTargetProperty(animation1, new PropertyPath("(Height)"));
                    animation1.From = 696;
                    animation1.To = 1380;

                    Storyboard.SetTargetProperty(animation2, new PropertyPath("(Height)"));
                    // The current height doubled, 280 → 560, the same height the orientation
                    // handler uses for doubled portrait.
                    animation2.From = webView1.ActualHeight;
                    animation2.To = webView1.ActualHeight * 2;

                    Storyboard.SetTargetProperty(animation3, new PropertyPath("(Height)"));
                    animation3.From = webView2.ActualHeight;
                    animation3.To = webView2.ActualHeight * 2;

                    Storyboard.SetTargetProperty(animation4, new PropertyPath("(Width)"));
                    animation4.To = 456;

                    Storyboard.SetTargetProperty(animation5, new PropertyPath("(Width)"));
                    animation5.To = 456;


                    storyboard1.Begin();

                    
                }
                else
                {
                    mainLayoutHeight = mainlayout.ActualHeight;
                    mainLayoutWidth = mainlayout.ActualWidth;

                    // Doubled landscape: scrolling across is turned on, the second pair moves to x
                    // = 640, the layout widens from 696 to 1260, browser widths double from their
                    // current value (310 → 620) and the address boxes become 600 wide; heights
                    // stay as they are.
                    scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;

                    webView2.Margin = new Thickness(640, 65, 0, 0);
                    web2TextBox.Margin = new Thickness(640, -1, 0, 0);

                    var storyboard1 = new Storyboard();
                    storyboard1.Duration = TimeSpan.FromSeconds(0.5);

                    var animation1 = new DoubleAnimation();
                    animation1.Duration = TimeSpan.FromSeconds(0.5);
                    var animation2 = new DoubleAnimation();
                    animation2.Duration = TimeSpan.FromSeconds(0.5);
                    var animation3 = new DoubleAnimation();
                    animation3.Duration = TimeSpan.FromSeconds(0.5);
                    var animation4 = new DoubleAnimation();
                    animation4.Duration = TimeSpan.FromSeconds(0.5);
                    var animation5 = new DoubleAnimation();
                    animation5.Duration = TimeSpan.FromSeconds(0.5);
                    storyboard1.Children.Add(animation1);
                    storyboard1.Children.Add(animation2);
                    storyboard1.Children.Add(animation3);
                    storyboard1.Children.Add(animation4);
                    storyboard1.Children.Add(animation5);


                    Storyboard.SetTarget(animation1, mainlayout);
                    Storyboard.SetTarget(animation2, webView1);
                    Storyboard.SetTarget(animation3, webView2);
                    Storyboard.SetTarget(animation4, web1TextBox);
                    Storyboard.SetTarget(animation5, web2TextBox);

                    Storyboard.SetTargetProperty(animation1, new PropertyPath("(Width)"));
                    animation1.From = 696;
                    animation1.To = 1260;

                    Storyboard.SetTargetProperty(animation2, new PropertyPath("(Width)"));
                    animation2.From = webView1.ActualWidth;
                    animation2.To = webView1.ActualWidth * 2;

                    Storyboard.SetTargetProperty(animation3, new PropertyPath("(Width)"));
                    animation3.From = webView2.ActualWidth;
                    animation3.To = webView2.ActualWidth * 2;

                    Storyboard.SetTargetProperty(animation4, new PropertyPath("(Width)"));
                    animation4.To = 600;

                    Storyboard.SetTargetProperty(animation5, new PropertyPath("(Width)"));
                    animation5.To = 600;


                    storyboard1.Begin();
                }


                // Set once for both orientations, after the storyboard has started.
                fullscreen = true;
            }
            else
            {
                if (!landscape)
                {

                    mainLayoutHeight = mainlayout.ActualHeight;
                    mainLayoutWidth = mainlayout.ActualWidth;

                    scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

                    // This restores the second address bar to about where the XAML places it
                    // (345), and the second browser to where it places it.
                    web2TextBox.Margin = new Thickness(0, 343, 0, 0);
                    webView2.Margin = new Thickness(0, 410, 0, 0);

                    // Reverses the portrait doubling: layout height 1380 → 694 and each browser
                    // height halved from its current value, 560 → 280, with the address boxes kept
                    // 456 wide.
                    var storyboard1 = new Storyboard();
                    storyboard1.Duration = TimeSpan.FromSeconds(0.5);

                    var animation1 = new DoubleAnimation();
                    animation1.Duration = TimeSpan.FromSeconds(0.5);
                    var animation2 = new DoubleAnimation();
                    animation2.Duration = TimeSpan.FromSeconds(0.5);
                    var animation3 = new DoubleAnimation();
                    animation3.Duration = TimeSpan.FromSeconds(0.5);
                    var animation4 = new DoubleAnimation();
                    animation4.Duration = TimeSpan.FromSeconds(0.5);
                    var animation5 = new DoubleAnimation();
                    animation5.Duration = TimeSpan.FromSeconds(0.5);

                    storyboard1.Children.Add(animation1);
                    storyboard1.Children.Add(animation2);
                    storyboard1.Children.Add(animation3);
                    storyboard1.Children.Add(animation4);
                    storyboard1.Children.Add(animation5);

                    Storyboard.SetTarget(animation1, mainlayout);
                    Storyboard.SetTarget(animation2, webView1);
                    Storyboard.SetTarget(animation3, webView2);
                    Storyboard.SetTarget(animation4, web1TextBox);
                    Storyboard.SetTarget(animation5, web2TextBox);


                    Storyboard.SetTargetProperty(animation1, new PropertyPath("(Height)"));
                    animation1.From = 1380;
                    animation1.To = 694;

                    Storyboard.SetTargetProperty(animation2, new PropertyPath("(Height)"));
                    animation2.From = webView1.ActualHeight;
                    animation2.To = webView1.ActualHeight / 2;

                    Storyboard.SetTargetProperty(animation3, new PropertyPath("(Height)"));
                    animation3.From = webView2.ActualHeight;
                    animation3.To = webView2.ActualHeight / 2;

                    Storyboard.SetTargetProperty(animation4, new PropertyPath("(Width)"));
                    animation4.To = 456;

                    Storyboard.SetTargetProperty(animation5, new PropertyPath("(Width)"));
                    animation5.To = 456;


                    storyboard1.Begin();

                }
                else
                {
                    mainLayoutHeight = mainlayout.ActualHeight;
                    mainLayoutWidth = mainlayout.ActualWidth;

                    scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

                    // Reverses the landscape doubling: layout width 1260 → 696, browser widths
                    // halved (620 → 310) and address boxes back to 310, with scrolling across
                    // turned off.
                    var storyboard1 = new Storyboard();
                    storyboard1.Duration = TimeSpan.FromSeconds(0.5);

                    var animation1 = new DoubleAnimation();
                    animation1.Duration = TimeSpan.FromSeconds(0.5);
                    var animation2 = new DoubleAnimation();
                    animation2.Duration = TimeSpan.FromSeconds(0.5);
                    var animation3 = new DoubleAnimation();
                    animation3.Duration = TimeSpan.FromSeconds(0.5);
                    var animation4 = new DoubleAnimation();
                    animation4.Duration = TimeSpan.FromSeconds(0.5);
                    var animation5 = new DoubleAnimation();
                    animation5.Duration = TimeSpan.FromSeconds(0.5);

                    storyboard1.Children.Add(animation1);
                    storyboard1.Children.Add(animation2);
                    storyboard1.Children.Add(animation3);
                    storyboard1.Children.Add(animation4);
                    storyboard1.Children.Add(animation5);

                    Storyboard.SetTarget(animation1, mainlayout);
                    Storyboard.SetTarget(animation2, webView1);
                    Storyboard.SetTarget(animation3, webView2);
                    Storyboard.SetTarget(animation4, web1TextBox);
                    Storyboard.SetTarget(animation5, web2TextBox);

                    Storyboard.SetTargetProperty(animation1, new PropertyPath("(Width)"));
                    animation1.From = 1260;
                    animation1.To = 696;

                    Storyboard.SetTargetProperty(animation2, new PropertyPath("(Width)"));
                    animation2.From = webView1.ActualWidth;
                    animation2.To = webView1.ActualWidth / 2;

                    Storyboard.SetTargetProperty(animation3, new PropertyPath("(Width)"));
                    animation3.From = webView2.ActualWidth;
                    animation3.To = webView2.ActualWidth / 2;

                    Storyboard.SetTargetProperty(animation4, new PropertyPath("(Width)"));
                    animation4.To = 310;

                    Storyboard.SetTargetProperty(animation5, new PropertyPath("(Width)"));
                    animation5.To = 310;


                    storyboard1.Begin();


                    // The second pair returns to x = 320, where the normal landscape branch of the
                    // orientation handler puts it.
                    webView2.Margin = new Thickness(320, 65, 0, 0);
                    web2TextBox.Margin = new Thickness(320, -1, 0, 0);
                }

                // Cleared in both orientations, so the next click doubles again and the
                // orientation handler goes back to the normal sizes.
                fullscreen = false;

            }
        }
    }
}
