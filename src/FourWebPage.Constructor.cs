/*
 * Builds the four-panel page and sets how it reacts to device rotation. An OrientationChanged
 * handler picks one of four fixed size sets from two flags, fullscreen and landscape. It then
 * animates the main layout, four web views, their four layout containers and four text boxes to
 * those sizes over half a second, using one storyboard. The landscape flag records which set was
 * last applied, so repeated events of the same kind change nothing. The constructor then reads
 * application settings, creates four empty lists, starts a one-second timer and calls the four
 * home-page loaders after their lists and counters are reset.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace _4BrowsersWinPhone
{
    public partial class FourWebPage : PhoneApplicationPage
    {
        /// <summary>
        /// Runs once per page instance, on the UI thread. The orientation handler built here reads
        /// and writes the fullscreen, landscape, mainLayoutHeight and mainLayoutWidth fields, so
        /// their values here are the starting state the handler sees at the first rotation.
        /// </summary>
        public FourWebPage()
        {
            // Must come first: it creates the elements named in the page markup (mainlayout,
            // webView1 to webView4, web1Layout to web4Layout, web1TextBox to web4TextBox,
            // scrollView). Reading mainlayout.Height or building animations against these fields
            // before this call would find them null.
            InitializeComponent();
            // Starting with fullscreen false means the first rotation takes one of the two
            // non-fullscreen branches. The fullscreen branches run only after fullscreen has been
            // set true at some later point.
            fullscreen = false;
            // Reads the Height and Width set on mainlayout in markup, not the measured size. In
            // Silverlight, Height and Width are NaN when markup leaves them unset, and
            // ActualHeight and ActualWidth are still 0 before the first layout pass, so these
            // starting values are only the declared sizes.
            this.mainLayoutHeight = this.mainlayout.Height;
            this.mainLayoutWidth = this.mainlayout.Width;

            // The lambda closes over this page, so it keeps reading the current fields on every
            // event rather than copies taken at construction. The handler only starts animations
            // and flips landscape. It does not wait for the animations to finish, so a quick
            // second rotation starts a new storyboard while the previous one may still be running.
            this.OrientationChanged += (s, e) =>
                {

                    // Three of the PageOrientation values count as landscape. Every other value,
                    // including the portrait ones and None, falls through to the else branch and
                    // gets portrait sizes. A change from LandscapeLeft to LandscapeRight stays in
                    // this branch, and the landscape guard below then skips it.
                    if (e.Orientation == PageOrientation.Landscape ||
                        e.Orientation == PageOrientation.LandscapeLeft ||
                        e.Orientation == PageOrientation.LandscapeRight)
                    {
                        // Landscape mode


                        if (!fullscreen)
                        {
                            // Guard against re-running the same transition. Example: portrait to
                            // LandscapeLeft finds landscape false, animates and sets it true. A
                            // following LandscapeLeft to LandscapeRight event finds landscape true
                            // and does nothing, so the sizes already reached stay as they are.
                            if(!landscape)
                            {                               
                                // Without fullscreen the landscape sizes (630 wide layout) are
                                // meant to fit, so horizontal scrolling is switched off. The
                                // fullscreen branches switch it to Auto because their layout
                                // widths (1260 in landscape, 920 in portrait) are larger.
                                scrollView.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Disabled;
                                // Clears the top margin on the second and fourth text boxes. The
                                // fullscreen portrait branch gives them a top margin of 125, so
                                // this undoes it when the page rotates into landscape without
                                // fullscreen.
                                this.web2TextBox.Margin = new Thickness(0,0,0,0);
                                this.web4TextBox.Margin = new Thickness(0, 0, 0, 0);

                                // Twenty-two animations, one per animated property: Height and
                                // Width for the main layout, each web view and each panel layout
                                // (18 in all), plus Width only for each of the four text boxes.
                                // Each is given the same 0.5 second Duration as the storyboard, so
                                // all of them end together.
                                DoubleAnimation doubleAnimation1 = new DoubleAnimation();
                                doubleAnimation1.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation2 = new DoubleAnimation();
                                doubleAnimation2.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation3 = new DoubleAnimation();
                                doubleAnimation3.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation4 = new DoubleAnimation();
                                doubleAnimation4.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation5 = new DoubleAnimation();
                                doubleAnimation5.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation6 = new DoubleAnimation();
                                doubleAnimation6.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation7 = new DoubleAnimation();
                                doubleAnimation7.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation8 = new DoubleAnimation();
                                doubleAnimation8.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation9 = new DoubleAnimation();
                                doubleAnimation9.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation10 = new DoubleAnimation();
                                doubleAnimation10.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation11 = new DoubleAnimation();
                                doubleAnimation11.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation12 = new DoubleAnimation();
                                doubleAnimation12.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation13 = new DoubleAnimation();
                                doubleAnimation13.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation14 = new DoubleAnimation();
                                doubleAnimation14.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation15 = new DoubleAnimation();
                                doubleAnimation15.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation16 = new DoubleAnimation();
                                doubleAnimation16.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation17 = new DoubleAnimation();
                                doubleAnimation17.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation18 = new DoubleAnimation();
                                doubleAnimation18.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation19 = new DoubleAnimation();
                                doubleAnimation19.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation20 = new DoubleAnimation();
                                doubleAnimation20.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation21 = new DoubleAnimation();
                                doubleAnimation21.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation22 = new DoubleAnimation();
                                doubleAnimation22.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                // The storyboard's own Duration of 0.5 seconds matches its
                                // children. A shorter storyboard duration would cut the animations
                                // off before they reach their To values.
                                Storyboard storyboard = new Storyboard();
                                storyboard.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                                // Children order does not set timing here. All 22 animations start
                                // together when the storyboard begins, since none has a BeginTime.
                                storyboard.Children.Add(doubleAnimation1);
                                storyboard.Children.Add(doubleAnimation2);
                                storyboard.Children.Add(doubleAnimation3);
                                storyboard.Children.Add(doubleAnimation4);
                                storyboard.Children.Add(doubleAnimation5);
                                storyboard.Children.Add(doubleAnimation6);
                                storyboard.Children.Add(doubleAnimation7);
                                storyboard.Children.Add(doubleAnimation8);
                                storyboard.Children.Add(doubleAnimation9);
                                storyboard.Children.Add(doubleAnimation10);
                                storyboard.Children.Add(doubleAnimation11);
                                storyboard.Children.Add(doubleAnimation12);
                                storyboard.Children.Add(doubleAnimation13);
                                storyboard.Children.Add(doubleAnimation14);
                                storyboard.Children.Add(doubleAnimation15);
                                storyboard.Children.Add(doubleAnimation16);
                                storyboard.Children.Add(doubleAnimation17);
                                storyboard.Children.Add(doubleAnimation18);
                                storyboard.Children.Add(doubleAnimation19);
                                storyboard.Children.Add(doubleAnimation20);
                                storyboard.Children.Add(doubleAnimation21);
                                storyboard.Children.Add(doubleAnimation22);

                                // Targets are set by object reference, not by name, so the
                                // storyboard needs no name scope and is never added to the page
                                // resources. Each element gets two animations except the text
                                // boxes, which get one.
                                Storyboard.SetTarget(doubleAnimation1, this.mainlayout);                              
                                Storyboard.SetTarget(doubleAnimation2, this.mainlayout);
                                Storyboard.SetTarget(doubleAnimation3, this.webView1);
                                Storyboard.SetTarget(doubleAnimation4, this.webView1);
                                Storyboard.SetTarget(doubleAnimation5, this.webView2);
                                Storyboard.SetTarget(doubleAnimation6, this.webView2);
                                Storyboard.SetTarget(doubleAnimation7, this.webView3);
                                Storyboard.SetTarget(doubleAnimation8, this.webView3);
                                Storyboard.SetTarget(doubleAnimation9, this.webView4);
                                Storyboard.SetTarget(doubleAnimation10,this.webView4);
                                Storyboard.SetTarget(doubleAnimation11, this.web1Layout);
                                Storyboard.SetTarget(doubleAnimation12, this.web1Layout);
                                Storyboard.SetTarget(doubleAnimation13, this.web2Layout);
                                Storyboard.SetTarget(doubleAnimation14, this.web2Layout);
                                Storyboard.SetTarget(doubleAnimation15, this.web3Layout);
                                Storyboard.SetTarget(doubleAnimation16, this.web3Layout);
                                Storyboard.SetTarget(doubleAnimation17, this.web4Layout);
                                Storyboard.SetTarget(doubleAnimation18, this.web4Layout);
                                Storyboard.SetTarget(doubleAnimation19, this.web1TextBox);
                                Storyboard.SetTarget(doubleAnimation20, this.web2TextBox);
                                Storyboard.SetTarget(doubleAnimation21, this.web3TextBox);
                                Storyboard.SetTarget(doubleAnimation22, this.web4TextBox);
                                // The parenthesised property path refers to the Height property of
                                // whichever element the animation targets. From is never set on
                                // any animation, so each one starts at the property's current
                                // value, which may be a value left by an earlier storyboard.
                                Storyboard.SetTargetProperty(doubleAnimation1, new PropertyPath("(Height)"));
                                // Landscape target size for the whole layout: 480 high and 630
                                // wide.
                                doubleAnimation1.To = 480;
                                Storyboard.SetTargetProperty(doubleAnimation2, new PropertyPath("(Width)"));
                                // Worked numbers for this set: two 310-wide views add up to 620,
                                // which is inside the 630 layout width. Two 240-high panel layouts
                                // add up to 480, the layout height.
                                doubleAnimation2.To = 630;

                                Storyboard.SetTargetProperty(doubleAnimation3, new PropertyPath("(Height)"));
                                // Each web view becomes 170 high and 310 wide. Inside a 240-high
                                // panel layout this leaves 70 of height for the rest of the
                                // panel's content.
                                doubleAnimation3.To = 170;
                                Storyboard.SetTargetProperty(doubleAnimation4, new PropertyPath("(Width)"));
                                // All four web views get the same pair of values, so the four
                                // views stay the same size after rotation.
                                doubleAnimation4.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation5, new PropertyPath("(Height)"));
                                doubleAnimation5.To = 170;
                                Storyboard.SetTargetProperty(doubleAnimation6, new PropertyPath("(Width)"));
                                doubleAnimation6.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation7, new PropertyPath("(Height)"));
                                doubleAnimation7.To = 170;
                                Storyboard.SetTargetProperty(doubleAnimation8, new PropertyPath("(Width)"));
                                doubleAnimation8.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation9, new PropertyPath("(Height)"));
                                doubleAnimation9.To = 170;
                                Storyboard.SetTargetProperty(doubleAnimation10, new PropertyPath("(Width)"));
                                doubleAnimation10.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation11, new PropertyPath("(Height)"));
                                // Panel layouts web1Layout to web4Layout become 240 high and 310
                                // wide, the same width as the web views they hold.
                                doubleAnimation11.To = 240;
                                Storyboard.SetTargetProperty(doubleAnimation12, new PropertyPath("(Width)"));
                                doubleAnimation12.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation13, new PropertyPath("(Height)"));
                                doubleAnimation13.To = 240;
                                Storyboard.SetTargetProperty(doubleAnimation14, new PropertyPath("(Width)"));
                                doubleAnimation14.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation15, new PropertyPath("(Height)"));
                                doubleAnimation15.To = 240;
                                Storyboard.SetTargetProperty(doubleAnimation16, new PropertyPath("(Width)"));
                                doubleAnimation16.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation17, new PropertyPath("(Height)"));
                                doubleAnimation17.To = 240;
                                Storyboard.SetTargetProperty(doubleAnimation18, new PropertyPath("(Width)"));
                                doubleAnimation18.To = 310;

                                // The text boxes only have their width animated, to 310, matching
                                // the panel width. Their height is left as it is.
                                Storyboard.SetTargetProperty(doubleAnimation19, new PropertyPath("(Width)"));
                                doubleAnimation19.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation20, new PropertyPath("(Width)"));
                                doubleAnimation20.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation21, new PropertyPath("(Width)"));
                                doubleAnimation21.To = 310;

                                Storyboard.SetTargetProperty(doubleAnimation22, new PropertyPath("(Width)"));
                                doubleAnimation22.To = 310;

                                // Begin starts all 22 animations at once and returns at once,
                                // without waiting. With the default FillBehavior of HoldEnd, each
                                // target keeps its To value after the half second, and that
                                // animated value takes precedence over a local Height or Width set
                                // later on the same element.
                                storyboard.Begin();

                                // Set straight after Begin, not when the animation completes. A
                                // portrait event that comes before the half second is over
                                // therefore already takes the portrait path.
                                landscape = true;
                            }


                        }
                        else
                        {
                            // Same guard as the non-fullscreen case: entering landscape while in
                            // fullscreen animates only when landscape is false.
                            if(!landscape)
                            {
                                // Fullscreen landscape uses a 1260 by 960 layout, so horizontal
                                // scrolling is set to Auto to let the user scroll sideways.
                                scrollView.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
                                // Same margin reset as the non-fullscreen landscape branch,
                                // clearing the 125 top margin that fullscreen portrait sets on
                                // these two text boxes.
                                this.web2TextBox.Margin = new Thickness(0, 0, 0, 0);
                                this.web4TextBox.Margin = new Thickness(0, 0, 0, 0);

                                // The same 22 animations, each 0.5 seconds long, are built again.
                                // Only the To values below differ from the non-fullscreen
                                // landscape set.
                                DoubleAnimation doubleAnimation1 = new DoubleAnimation();
                                doubleAnimation1.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation2 = new DoubleAnimation();
                                doubleAnimation2.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation3 = new DoubleAnimation();
                                doubleAnimation3.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation4 = new DoubleAnimation();
                                doubleAnimation4.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation5 = new DoubleAnimation();
                                doubleAnimation5.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation6 = new DoubleAnimation();
                                doubleAnimation6.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation7 = new DoubleAnimation();
                                doubleAnimation7.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation8 = new DoubleAnimation();
                                doubleAnimation8.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation9 = new DoubleAnimation();
                                doubleAnimation9.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation10 = new DoubleAnimation();
                                doubleAnimation10.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation11 = new DoubleAnimation();
                                doubleAnimation11.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation12 = new DoubleAnimation();
                                doubleAnimation12.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation13 = new DoubleAnimation();
                                doubleAnimation13.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation14 = new DoubleAnimation();
                                doubleAnimation14.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation15 = new DoubleAnimation();
                                doubleAnimation15.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation16 = new DoubleAnimation();
                                doubleAnimation16.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation17 = new DoubleAnimation();
                                doubleAnimation17.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation18 = new DoubleAnimation();
                                doubleAnimation18.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation19 = new DoubleAnimation();
                                doubleAnimation19.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation20 = new DoubleAnimation();
                                doubleAnimation20.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation21 = new DoubleAnimation();
                                doubleAnimation21.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation22 = new DoubleAnimation();
                                doubleAnimation22.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                // A new storyboard is created on each transition. The earlier one
                                // is not stopped here, so the properties are taken over by
                                // whichever storyboard started last.
                                Storyboard storyboard = new Storyboard();
                                storyboard.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                                storyboard.Children.Add(doubleAnimation1);
                                storyboard.Children.Add(doubleAnimation2);
                                storyboard.Children.Add(doubleAnimation3);
                                storyboard.Children.Add(doubleAnimation4);
                                storyboard.Children.Add(doubleAnimation5);
                                storyboard.Children.Add(doubleAnimation6);
                                storyboard.Children.Add(doubleAnimation7);
                                storyboard.Children.Add(doubleAnimation8);
                                storyboard.Children.Add(doubleAnimation9);
                                storyboard.Children.Add(doubleAnimation10);
                                storyboard.Children.Add(doubleAnimation11);
                                storyboard.Children.Add(doubleAnimation12);
                                storyboard.Children.Add(doubleAnimation13);
                                storyboard.Children.Add(doubleAnimation14);
                                storyboard.Children.Add(doubleAnimation15);
                                storyboard.Children.Add(doubleAnimation16);
                                storyboard.Children.Add(doubleAnimation17);
                                storyboard.Children.Add(doubleAnimation18);
                                storyboard.Children.Add(doubleAnimation19);
                                storyboard.Children.Add(doubleAnimation20);
                                storyboard.Children.Add(doubleAnimation21);
                                storyboard.Children.Add(doubleAnimation22);

                                // Element-to-animation pairing is the same as in every other
                                // branch: animations 1 and 2 go to mainlayout, then one pair per
                                // web view, one pair per panel layout, and one animation per text
                                // box.
                                Storyboard.SetTarget(doubleAnimation1, this.mainlayout);
                                Storyboard.SetTarget(doubleAnimation2, this.mainlayout);
                                Storyboard.SetTarget(doubleAnimation3, this.webView1);
                                Storyboard.SetTarget(doubleAnimation4, this.webView1);
                                Storyboard.SetTarget(doubleAnimation5, this.webView2);
                                Storyboard.SetTarget(doubleAnimation6, this.webView2);
                                Storyboard.SetTarget(doubleAnimation7, this.webView3);
                                Storyboard.SetTarget(doubleAnimation8, this.webView3);
                                Storyboard.SetTarget(doubleAnimation9, this.webView4);
                                Storyboard.SetTarget(doubleAnimation10, this.webView4);
                                Storyboard.SetTarget(doubleAnimation11, this.web1Layout);
                                Storyboard.SetTarget(doubleAnimation12, this.web1Layout);
                                Storyboard.SetTarget(doubleAnimation13, this.web2Layout);
                                Storyboard.SetTarget(doubleAnimation14, this.web2Layout);
                                Storyboard.SetTarget(doubleAnimation15, this.web3Layout);
                                Storyboard.SetTarget(doubleAnimation16, this.web3Layout);
                                Storyboard.SetTarget(doubleAnimation17, this.web4Layout);
                                Storyboard.SetTarget(doubleAnimation18, this.web4Layout);
                                Storyboard.SetTarget(doubleAnimation19, this.web1TextBox);
                                Storyboard.SetTarget(doubleAnimation20, this.web2TextBox);
                                Storyboard.SetTarget(doubleAnimation21, this.web3TextBox);
                                Storyboard.SetTarget(doubleAnimation22, this.web4TextBox);
                                // Fullscreen landscape layout size: 960 high and 1260 wide,
                                // exactly double the non-fullscreen 480 by 630.
                                Storyboard.SetTargetProperty(doubleAnimation1, new PropertyPath("(Height)"));
                                doubleAnimation1.To = 960;
                                Storyboard.SetTargetProperty(doubleAnimation2, new PropertyPath("(Width)"));
                                doubleAnimation2.To = 1260;

                                Storyboard.SetTargetProperty(doubleAnimation3, new PropertyPath("(Height)"));
                                // Web views become 410 high and 620 wide. Compared with the
                                // non-fullscreen 170 by 310, the width is doubled but the height
                                // is more than doubled.
                                doubleAnimation3.To = 410;
                                Storyboard.SetTargetProperty(doubleAnimation4, new PropertyPath("(Width)"));
                                doubleAnimation4.To = 620;

                                Storyboard.SetTargetProperty(doubleAnimation5, new PropertyPath("(Height)"));
                                doubleAnimation5.To = 410;
                                Storyboard.SetTargetProperty(doubleAnimation6, new PropertyPath("(Width)"));
                                doubleAnimation6.To = 620;

                                Storyboard.SetTargetProperty(doubleAnimation7, new PropertyPath("(Height)"));
                                doubleAnimation7.To = 410;
                                Storyboard.SetTargetProperty(doubleAnimation8, new PropertyPath("(Width)"));
                                doubleAnimation8.To = 620;

                                Storyboard.SetTargetProperty(doubleAnimation9, new PropertyPath("(Height)"));
                                doubleAnimation9.To = 410;
                                Storyboard.SetTargetProperty(doubleAnimation10, new PropertyPath("(Width)"));
                                doubleAnimation10.To = 620;

                                Storyboard.SetTargetProperty(doubleAnimation11, new PropertyPath("(Height)"));
                                // Panel layouts become 480 high and 640 wide. Two of them total
                                // 1280 wide against the 1260 layout width and 960 high against the
                                // 960 layout height.
                                doubleAnimation11.To = 480;
                                Storyboard.SetTargetProperty(doubleAnimation12, new PropertyPath("(Width)"));
                                doubleAnimation12.To = 640;

                                Storyboard.SetTargetProperty(doubleAnimation13, new PropertyPath("(Height)"));
                                doubleAnimation13.To = 480;
                                Storyboard.SetTargetProperty(doubleAnimation14, new PropertyPath("(Width)"));
                                doubleAnimation14.To = 640;

                                Storyboard.SetTargetProperty(doubleAnimation15, new PropertyPath("(Height)"));
                                doubleAnimation15.To = 480;
                                Storyboard.SetTargetProperty(doubleAnimation16, new PropertyPath("(Width)"));
                                doubleAnimation16.To = 640;

                                Storyboard.SetTargetProperty(doubleAnimation17, new PropertyPath("(Height)"));
                                doubleAnimation17.To = 480;
                                Storyboard.SetTargetProperty(doubleAnimation18, new PropertyPath("(Width)"));
                                doubleAnimation18.To = 640;

                                // Text boxes become 600 wide, 40 less than the 640 panel width. In
                                // the non-fullscreen set they match the panel width exactly (310).
                                Storyboard.SetTargetProperty(doubleAnimation19, new PropertyPath("(Width)"));
                                doubleAnimation19.To = 600;

                                Storyboard.SetTargetProperty(doubleAnimation20, new PropertyPath("(Width)"));
                                doubleAnimation20.To = 600;

                                Storyboard.SetTargetProperty(doubleAnimation21, new PropertyPath("(Width)"));
                                doubleAnimation21.To = 600;

                                Storyboard.SetTargetProperty(doubleAnimation22, new PropertyPath("(Width)"));
                                doubleAnimation22.To = 600;

                                // Starts this fullscreen landscape storyboard. As above, it
                                // returns before any size has changed.
                                storyboard.Begin();

                                // These reads come right after Begin. ActualHeight and ActualWidth
                                // show what the last layout pass measured, so they can still
                                // reflect the sizes from before this animation. The values replace
                                // the ones set in the constructor and are read nowhere in this
                                // method.
                                mainLayoutHeight = this.mainlayout.ActualHeight;
                                mainLayoutWidth = this.mainlayout.ActualWidth;

                                // Marks landscape as applied, so a LandscapeLeft to LandscapeRight
                                // change that follows is ignored by the guard above.
                                landscape = true;
                            }

                        }                       
                    }

                    else
                    {

                        // Portrait branch. It runs for every orientation that is not one of the
                        // three landscape values.
                        if (!fullscreen)
                        {
                            // Reverse guard: portrait sizes are animated only when the page is
                            // currently marked landscape. The first portrait event after
                            // construction changes nothing if landscape is false at that time, so
                            // the layout keeps its markup sizes.
                            if(landscape)
                            {
                                // Portrait without fullscreen fits the 460-wide layout, so
                                // horizontal scrolling is turned off again.
                                scrollView.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Disabled;
                                // This branch gives webView1 and webView3 a top margin of 64 and
                                // leaves the text box margins unchanged, so web2TextBox and
                                // web4TextBox keep the zero margin set when entering landscape.
                                this.webView1.Margin = new Thickness(0, 64, 0, 0);
                                this.webView3.Margin = new Thickness(0, 64, 0, 0);

                                // Twenty-two half-second animations, matching the landscape
                                // branches one for one, so every property changed on the way into
                                // landscape is animated back.
                                DoubleAnimation doubleAnimation1 = new DoubleAnimation();
                                doubleAnimation1.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation2 = new DoubleAnimation();
                                doubleAnimation2.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation3 = new DoubleAnimation();
                                doubleAnimation3.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation4 = new DoubleAnimation();
                                doubleAnimation4.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation5 = new DoubleAnimation();
                                doubleAnimation5.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation6 = new DoubleAnimation();
                                doubleAnimation6.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation7 = new DoubleAnimation();
                                doubleAnimation7.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation8 = new DoubleAnimation();
                                doubleAnimation8.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation9 = new DoubleAnimation();
                                doubleAnimation9.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation10 = new DoubleAnimation();
                                doubleAnimation10.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation11 = new DoubleAnimation();
                                doubleAnimation11.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation12 = new DoubleAnimation();
                                doubleAnimation12.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation13 = new DoubleAnimation();
                                doubleAnimation13.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation14 = new DoubleAnimation();
                                doubleAnimation14.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation15 = new DoubleAnimation();
                                doubleAnimation15.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation16 = new DoubleAnimation();
                                doubleAnimation16.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation17 = new DoubleAnimation();
                                doubleAnimation17.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation18 = new DoubleAnimation();
                                doubleAnimation18.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation19 = new DoubleAnimation();
                                doubleAnimation19.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation20 = new DoubleAnimation();
                                doubleAnimation20.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation21 = new DoubleAnimation();
                                doubleAnimation21.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation22 = new DoubleAnimation();
                                doubleAnimation22.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                // Built, filled and targeted the same way as the landscape
                                // storyboards, and also left unstopped after it finishes.
                                Storyboard storyboard = new Storyboard();
                                storyboard.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                                storyboard.Children.Add(doubleAnimation1);
                                storyboard.Children.Add(doubleAnimation2);
                                storyboard.Children.Add(doubleAnimation3);
                                storyboard.Children.Add(doubleAnimation4);
                                storyboard.Children.Add(doubleAnimation5);
                                storyboard.Children.Add(doubleAnimation6);
                                storyboard.Children.Add(doubleAnimation7);
                                storyboard.Children.Add(doubleAnimation8);
                                storyboard.Children.Add(doubleAnimation9);
                                storyboard.Children.Add(doubleAnimation10);
                                storyboard.Children.Add(doubleAnimation11);
                                storyboard.Children.Add(doubleAnimation12);
                                storyboard.Children.Add(doubleAnimation13);
                                storyboard.Children.Add(doubleAnimation14);
                                storyboard.Children.Add(doubleAnimation15);
                                storyboard.Children.Add(doubleAnimation16);
                                storyboard.Children.Add(doubleAnimation17);
                                storyboard.Children.Add(doubleAnimation18);
                                storyboard.Children.Add(doubleAnimation19);
                                storyboard.Children.Add(doubleAnimation20);
                                storyboard.Children.Add(doubleAnimation21);
                                storyboard.Children.Add(doubleAnimation22);

                                // Target order matches the other branches, so the doubleAnimation
                                // with a given number sets the same element and property in all
                                // four branches.
                                Storyboard.SetTarget(doubleAnimation1, this.mainlayout);
                                Storyboard.SetTarget(doubleAnimation2, this.mainlayout);
                                Storyboard.SetTarget(doubleAnimation3, this.webView1);
                                Storyboard.SetTarget(doubleAnimation4, this.webView1);
                                Storyboard.SetTarget(doubleAnimation5, this.webView2);
                                Storyboard.SetTarget(doubleAnimation6, this.webView2);
                                Storyboard.SetTarget(doubleAnimation7, this.webView3);
                                Storyboard.SetTarget(doubleAnimation8, this.webView3);
                                Storyboard.SetTarget(doubleAnimation9, this.webView4);
                                Storyboard.SetTarget(doubleAnimation10, this.webView4);
                                Storyboard.SetTarget(doubleAnimation11, this.web1Layout);
                                Storyboard.SetTarget(doubleAnimation12, this.web1Layout);
                                Storyboard.SetTarget(doubleAnimation13, this.web2Layout);
                                Storyboard.SetTarget(doubleAnimation14, this.web2Layout);
                                Storyboard.SetTarget(doubleAnimation15, this.web3Layout);
                                Storyboard.SetTarget(doubleAnimation16, this.web3Layout);
                                Storyboard.SetTarget(doubleAnimation17, this.web4Layout);
                                Storyboard.SetTarget(doubleAnimation18, this.web4Layout);
                                Storyboard.SetTarget(doubleAnimation19, this.web1TextBox);
                                Storyboard.SetTarget(doubleAnimation20, this.web2TextBox);
                                Storyboard.SetTarget(doubleAnimation21, this.web3TextBox);
                                Storyboard.SetTarget(doubleAnimation22, this.web4TextBox);
                                // Portrait layout size: 696 high and 460 wide.
                                Storyboard.SetTargetProperty(doubleAnimation1, new PropertyPath("(Height)"));
                                doubleAnimation1.To = 696;
                                Storyboard.SetTargetProperty(doubleAnimation2, new PropertyPath("(Width)"));
                                // Worked numbers: two 228-wide views add up to 456, inside 460.
                                // Two 348-high panel layouts add up to 696, the layout height.
                                doubleAnimation2.To = 460;

                                Storyboard.SetTargetProperty(doubleAnimation3, new PropertyPath("(Height)"));
                                // Web views become 280 high and 228 wide, leaving 68 of the 348
                                // panel height for the rest of the panel.
                                doubleAnimation3.To = 280;
                                Storyboard.SetTargetProperty(doubleAnimation4, new PropertyPath("(Width)"));
                                doubleAnimation4.To = 228;

                                Storyboard.SetTargetProperty(doubleAnimation5, new PropertyPath("(Height)"));
                                doubleAnimation5.To = 280;
                                Storyboard.SetTargetProperty(doubleAnimation6, new PropertyPath("(Width)"));
                                doubleAnimation6.To = 228;

                                Storyboard.SetTargetProperty(doubleAnimation7, new PropertyPath("(Height)"));
                                doubleAnimation7.To = 280;
                                Storyboard.SetTargetProperty(doubleAnimation8, new PropertyPath("(Width)"));
                                doubleAnimation8.To = 228;

                                Storyboard.SetTargetProperty(doubleAnimation9, new PropertyPath("(Height)"));
                                doubleAnimation9.To = 280;
                                Storyboard.SetTargetProperty(doubleAnimation10, new PropertyPath("(Width)"));
                                doubleAnimation10.To = 228;

                                Storyboard.SetTargetProperty(doubleAnimation11, new PropertyPath("(Height)"));
                                // Panel layouts become 348 high and 228 wide, the same width as
                                // the web views.
                                doubleAnimation11.To = 348;
                                Storyboard.SetTargetProperty(doubleAnimation12, new PropertyPath("(Width)"));
                                doubleAnimation12.To = 228;

                                Storyboard.SetTargetProperty(doubleAnimation13, new PropertyPath("(Height)"));
                                doubleAnimation13.To = 348;
                                Storyboard.SetTargetProperty(doubleAnimation14, new PropertyPath("(Width)"));
                                doubleAnimation14.To = 228;

                                Storyboard.SetTargetProperty(doubleAnimation15, new PropertyPath("(Height)"));
                                doubleAnimation15.To = 348;
                                Storyboard.SetTargetProperty(doubleAnimation16, new PropertyPath("(Width)"));
                                doubleAnimation16.To = 228;

                                Storyboard.SetTargetProperty(doubleAnimation17, new PropertyPath("(Height)"));
                                doubleAnimation17.To = 348;
                                Storyboard.SetTargetProperty(doubleAnimation18, new PropertyPath("(Width)"));
                                doubleAnimation18.To = 228;

                                // All four text boxes take the panel width of 228 and keep their
                                // current height.
                                Storyboard.SetTargetProperty(doubleAnimation19, new PropertyPath("(Width)"));
                                doubleAnimation19.To = 228;

                                Storyboard.SetTargetProperty(doubleAnimation20, new PropertyPath("(Width)"));
                                doubleAnimation20.To = 228;


                                Storyboard.SetTargetProperty(doubleAnimation21, new PropertyPath("(Width)"));
                                doubleAnimation21.To = 228;


                                Storyboard.SetTargetProperty(doubleAnimation22, new PropertyPath("(Width)"));
                                doubleAnimation22.To = 228;

                                // Begins the portrait transition. Sizes move from their current,
                                // possibly animated, values to the portrait values over 0.5
                                // seconds.
                                storyboard.Begin();

                                // Cleared immediately after Begin, so the next landscape event
                                // runs the landscape animation again.
                                landscape = false;
                            }


                        }
                        else
                        {

                            // Fullscreen portrait also runs only when coming out of landscape. A
                            // second portrait event in a row does nothing.
                            if(landscape)
                            {
                                // The fullscreen portrait layout is 920 wide, so horizontal
                                // scrolling is set to Auto.
                                scrollView.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
                                // Only fullscreen portrait pushes the second and fourth text boxes
                                // down, with a top margin of 125. Both landscape branches set
                                // these margins back to zero.
                                this.web2TextBox.Margin = new Thickness(0, 125, 0, 0);
                                this.web4TextBox.Margin = new Thickness(0, 125, 0, 0);

                                // The same 22 animations again, with the fullscreen portrait
                                // values below.
                                DoubleAnimation doubleAnimation1 = new DoubleAnimation();
                                doubleAnimation1.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation2 = new DoubleAnimation();
                                doubleAnimation2.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation3 = new DoubleAnimation();
                                doubleAnimation3.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation4 = new DoubleAnimation();
                                doubleAnimation4.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation5 = new DoubleAnimation();
                                doubleAnimation5.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation6 = new DoubleAnimation();
                                doubleAnimation6.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation7 = new DoubleAnimation();
                                doubleAnimation7.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation8 = new DoubleAnimation();
                                doubleAnimation8.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation9 = new DoubleAnimation();
                                doubleAnimation9.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation10 = new DoubleAnimation();
                                doubleAnimation10.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation11 = new DoubleAnimation();
                                doubleAnimation11.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation12 = new DoubleAnimation();
                                doubleAnimation12.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation13 = new DoubleAnimation();
                                doubleAnimation13.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation14 = new DoubleAnimation();
                                doubleAnimation14.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation15 = new DoubleAnimation();
                                doubleAnimation15.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation16 = new DoubleAnimation();
                                doubleAnimation16.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation17 = new DoubleAnimation();
                                doubleAnimation17.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation18 = new DoubleAnimation();
                                doubleAnimation18.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation19 = new DoubleAnimation();
                                doubleAnimation19.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation20 = new DoubleAnimation();
                                doubleAnimation20.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation21 = new DoubleAnimation();
                                doubleAnimation21.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                DoubleAnimation doubleAnimation22 = new DoubleAnimation();
                                doubleAnimation22.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                                // Same 0.5 second storyboard pattern as in every other branch. The
                                // To values below are the only difference.
                                Storyboard storyboard = new Storyboard();
                                storyboard.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                                storyboard.Children.Add(doubleAnimation1);
                                storyboard.Children.Add(doubleAnimation2);
                                storyboard.Children.Add(doubleAnimation3);
                                storyboard.Children.Add(doubleAnimation4);
                                storyboard.Children.Add(doubleAnimation5);
                                storyboard.Children.Add(doubleAnimation6);
                                storyboard.Children.Add(doubleAnimation7);
                                storyboard.Children.Add(doubleAnimation8);
                                storyboard.Children.Add(doubleAnimation9);
                                storyboard.Children.Add(doubleAnimation10);
                                storyboard.Children.Add(doubleAnimation11);
                                storyboard.Children.Add(doubleAnimation12);
                                storyboard.Children.Add(doubleAnimation13);
                                storyboard.Children.Add(doubleAnimation14);
                                storyboard.Children.Add(doubleAnimation15);
                                storyboard.Children.Add(doubleAnimation16);
                                storyboard.Children.Add(doubleAnimation17);
                                storyboard.Children.Add(doubleAnimation18);
                                storyboard.Children.Add(doubleAnimation19);
                                storyboard.Children.Add(doubleAnimation20);
                                storyboard.Children.Add(doubleAnimation21);
                                storyboard.Children.Add(doubleAnimation22);

                                // Targets follow the same fixed pairing as in every other branch.
                                Storyboard.SetTarget(doubleAnimation1, this.mainlayout);
                                Storyboard.SetTarget(doubleAnimation2, this.mainlayout);
                                Storyboard.SetTarget(doubleAnimation3, this.webView1);
                                Storyboard.SetTarget(doubleAnimation4, this.webView1);
                                Storyboard.SetTarget(doubleAnimation5, this.webView2);
                                Storyboard.SetTarget(doubleAnimation6, this.webView2);
                                Storyboard.SetTarget(doubleAnimation7, this.webView3);
                                Storyboard.SetTarget(doubleAnimation8, this.webView3);
                                Storyboard.SetTarget(doubleAnimation9, this.webView4);
                                Storyboard.SetTarget(doubleAnimation10, this.webView4);
                                Storyboard.SetTarget(doubleAnimation11, this.web1Layout);
                                Storyboard.SetTarget(doubleAnimation12, this.web1Layout);
                                Storyboard.SetTarget(doubleAnimation13, this.web2Layout);
                                Storyboard.SetTarget(doubleAnimation14, this.web2Layout);
                                Storyboard.SetTarget(doubleAnimation15, this.web3Layout);
                                Storyboard.SetTarget(doubleAnimation16, this.web3Layout);
                                Storyboard.SetTarget(doubleAnimation17, this.web4Layout);
                                Storyboard.SetTarget(doubleAnimation18, this.web4Layout);
                                Storyboard.SetTarget(doubleAnimation19, this.web1TextBox);
                                Storyboard.SetTarget(doubleAnimation20, this.web2TextBox);
                                Storyboard.SetTarget(doubleAnimation21, this.web3TextBox);
                                Storyboard.SetTarget(doubleAnimation22, this.web4TextBox);
                                Storyboard.SetTargetProperty(doubleAnimation1, new PropertyPath("(Height)"));
                                // Fullscreen portrait layout: 1380 high and 920 wide. The width is
                                // double the 460 portrait width, but the height is less than
                                // double 696 (1392).
                                doubleAnimation1.To = 1380;
                                Storyboard.SetTargetProperty(doubleAnimation2, new PropertyPath("(Width)"));
                                doubleAnimation2.To = 920;

                                Storyboard.SetTargetProperty(doubleAnimation3, new PropertyPath("(Height)"));
                                // Web views become 560 high and 456 wide, exactly double the
                                // non-fullscreen portrait 280 by 228.
                                doubleAnimation3.To = 560;
                                Storyboard.SetTargetProperty(doubleAnimation4, new PropertyPath("(Width)"));
                                doubleAnimation4.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation5, new PropertyPath("(Height)"));
                                doubleAnimation5.To = 560;
                                Storyboard.SetTargetProperty(doubleAnimation6, new PropertyPath("(Width)"));
                                doubleAnimation6.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation7, new PropertyPath("(Height)"));
                                doubleAnimation7.To = 560;
                                Storyboard.SetTargetProperty(doubleAnimation8, new PropertyPath("(Width)"));
                                doubleAnimation8.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation9, new PropertyPath("(Height)"));
                                doubleAnimation9.To = 560;
                                Storyboard.SetTargetProperty(doubleAnimation10, new PropertyPath("(Width)"));
                                doubleAnimation10.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation11, new PropertyPath("(Height)"));
                                // Panel layouts become 696 high and 456 wide, double 348 by 228.
                                // Two of them stacked total 1392, slightly more than the 1380
                                // layout height.
                                doubleAnimation11.To = 696;
                                Storyboard.SetTargetProperty(doubleAnimation12, new PropertyPath("(Width)"));
                                doubleAnimation12.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation13, new PropertyPath("(Height)"));
                                doubleAnimation13.To = 696;
                                Storyboard.SetTargetProperty(doubleAnimation14, new PropertyPath("(Width)"));
                                doubleAnimation14.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation15, new PropertyPath("(Height)"));
                                doubleAnimation15.To = 696;
                                Storyboard.SetTargetProperty(doubleAnimation16, new PropertyPath("(Width)"));
                                doubleAnimation16.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation17, new PropertyPath("(Height)"));
                                doubleAnimation17.To = 696;
                                Storyboard.SetTargetProperty(doubleAnimation18, new PropertyPath("(Width)"));
                                doubleAnimation18.To = 456;

                                // Text boxes take the 456 panel width, as in the non-fullscreen
                                // portrait set, where they match the panel width of 228.
                                Storyboard.SetTargetProperty(doubleAnimation19, new PropertyPath("(Width)"));
                                doubleAnimation19.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation20, new PropertyPath("(Width)"));
                                doubleAnimation20.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation21, new PropertyPath("(Width)"));
                                doubleAnimation21.To = 456;

                                Storyboard.SetTargetProperty(doubleAnimation22, new PropertyPath("(Width)"));
                                doubleAnimation22.To = 456;

                                // Starts the fullscreen portrait storyboard. The held end values
                                // stay in place until a later storyboard animates the same
                                // properties.
                                storyboard.Begin();

                                // Cleared right after Begin, so the next landscape event animates
                                // into landscape again.
                                landscape = false;                                
                            }

                        }                            
                    }  
                };


            // ApplicationSettings is the app-wide key/value store in isolated storage. It is kept
            // between runs, but changes are written to disk only when Save is called or the app
            // closes normally.
            settings = System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings;


            // Four separate lists, created empty before the home-page loaders run, so those
            // loaders find empty, non-null lists.
            sites = new List<string>();
            sites2 = new List<string>();
            sites3 = new List<string>();
            sites4 = new List<string>();

            // DispatcherTimer raises Tick on the UI thread. Since this constructor also runs
            // there, no tick can fire until the constructor returns, even though the timer is
            // started before the loaders below.
            dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            // One-second interval: hours, minutes and seconds of 0, 0 and 1. Each tick calls
            // dispatcherTimer_Tick, which can touch UI elements directly because it runs on the UI
            // thread.
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1); // Time between ticks
            // The timer keeps running for as long as this page holds it. Nothing in this
            // constructor stops it.
            dispatcherTimer.Start();

            // All four counters are set to -1 before the loaders run, so any read of them inside
            // LoadHomePage to LoadHomePage4 sees -1, not a value left from an earlier state.
            counter = -1;
            counter2 = -1;
            counter3 = -1;
            counter4 = -1;

            // Called in order 1, 2, 3, 4, after the settings, lists, timer and counters are all
            // set up. Moving these calls earlier would run the loaders with null lists and unset
            // counters.
            LoadHomePage();
            LoadHomePage2();
            LoadHomePage3();
            LoadHomePage4();

            

        }
    }
}
