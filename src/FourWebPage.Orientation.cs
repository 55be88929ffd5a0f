/*
 * Resizes the four webView controls and the elements around them when the phone turns, by
 * animating them toward one of four fixed size sets. The set is chosen from the new orientation
 * and the page's fullscreen flag. The handler reads fullscreen and the page's landscape flag, then
 * flips landscape, so a second event within the same landscape or portrait family changes nothing.
 * Each branch builds 22 half-second DoubleAnimations for height and width, puts them in a new
 * Storyboard, binds each to an element and a dependency property, then calls Begin. Scroll-bar
 * mode and some top margins are set directly just before the animation starts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace _4BrowsersWinPhone
{
    public partial class FourWebPage : PhoneApplicationPage
    {
        /// <summary>
        /// Orientation-change handler; of its arguments only e.Orientation is read. The result
        /// depends on three inputs: whether the new value is one of the three landscape values,
        /// this.fullscreen, and this.landscape as left by the previous call. Work happens only when
        /// the orientation family differs from what the landscape flag records. Fullscreen picks
        /// the larger of the two size sets for that family.
        /// </summary>
        private void orientation(object s, OrientationChangedEventArgs e)
        {
            // Plain equality against the three landscape values. Any other PageOrientation value,
            // including every portrait value, falls to the outer else and is treated as portrait.
            if (e.Orientation == PageOrientation.LandscapeLeft || e.Orientation == PageOrientation.LandscapeRight || e.Orientation == PageOrientation.Landscape)
            {
                // fullscreen is only read in this file, never written. The non-fullscreen
                // landscape sizes come first; the larger fullscreen ones are in the else block
                // below.
                if (!this.fullscreen)
                {
                    // Guard on the page's landscape flag. Turning straight from LandscapeLeft to
                    // LandscapeRight finds landscape already true and skips the whole block, so
                    // nothing is re-animated.
                    if (!this.landscape)
                    {
                        // Horizontal scrolling is switched off with the small landscape sizes.
                        // Both fullscreen paths set it to Auto instead, alongside a much wider
                        // mainlayout (1260 or 920).
                        this.scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        // Thickness arguments are left, top, right, bottom. Zeroing these two
                        // margins removes the 125 top offset that the fullscreen portrait path
                        // puts on web2TextBox and web4TextBox.
                        this.web2TextBox.Margin = new Thickness(0, 0, 0, 0);
                        this.web4TextBox.Margin = new Thickness(0, 0, 0, 0);
                        //animate horizontal
                        DoubleAnimation mainLayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 480.0
                        };

                        // Together with the 480 height animation just above, this takes mainlayout
                        // to 630 wide by 480 tall. No From is given, so the animation starts from
                        // whatever value the property holds when Begin runs, whether it comes from
                        // markup or from an earlier storyboard.
                        DoubleAnimation mainLayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 630.0
                        };
                        // Each webView is sized 310 by 170 on this path. The 170 height is 70 less
                        // than the 240 height given to the web1Layout to web4Layout elements
                        // below.
                        DoubleAnimation webview1HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 170.0
                        };
                        // The 310 width matches the widths set for web1Layout and web1TextBox on
                        // this path, so all three end up equally wide.
                        DoubleAnimation webview1WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };

                        // webView2 gets the same 310 by 170 target as webView1. The four views are
                        // kept identical in every branch, so one size change means editing four
                        // pairs of animations per branch.
                        DoubleAnimation webview2HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 170.0
                        };
                        // Same 310 width as the other views. The 0.5 s Duration is repeated on
                        // every animation and must stay equal to the storyboard's own Duration set
                        // further down.
                        DoubleAnimation webview2WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };

                        // webView3 height, again 170, so each of the four views gets the same
                        // landscape height.
                        DoubleAnimation webview3HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 170.0
                        };
                        DoubleAnimation webview3WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };

                        // webView4 completes the set of eight view animations: four heights of 170
                        // and four widths of 310.
                        DoubleAnimation webview4HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 170.0
                        };
                        DoubleAnimation webview4WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };

                        // The layout elements go to 310 by 240. Their height is 70 more than the
                        // views' 170; the text boxes get no height animation anywhere in this
                        // method and keep their own height.
                        DoubleAnimation web1LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 240.0
                        };
                        // Layout width 310, identical to the view width, unlike the fullscreen
                        // landscape path where layouts are 640 and views 620.
                        DoubleAnimation web1LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };

                        DoubleAnimation web2LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 240.0
                        };
                        DoubleAnimation web2LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };

                        // web3Layout matches the other three layouts; the four layout pairs differ
                        // only in their target element.
                        DoubleAnimation web3LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 240.0
                        };
                        DoubleAnimation web3LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };

                        // Last layout pair; with these, all eight layout animations (four heights
                        // of 240, four widths of 310) are defined.
                        DoubleAnimation web4LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 240.0
                        };
                        DoubleAnimation web4LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };
                        // Text boxes get a width-only animation. Here their 310 target equals the
                        // layout width; in fullscreen landscape they get 600, which is 40 under
                        // the 640 layout width.
                        DoubleAnimation textView1WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };
                        DoubleAnimation textView2WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };
                        DoubleAnimation textView3WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };
                        // Fourth text-box width. These four animations are the only ones on this
                        // path that set no height.
                        DoubleAnimation textView4WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 310.0
                        };

                        // The storyboard's own Duration equals its children's. If it were set
                        // below 0.5 s, the children would be cut off before reaching their To
                        // values. A fresh storyboard is built on every call, and this method keeps
                        // no reference to it after Begin.
                        Storyboard sb = new Storyboard()
                        {
                            Duration = TimeSpan.FromSeconds(0.5)
                        };

                        // Adding to Children only groups the animations. Which element and
                        // property each one drives is set further down, and both must be set
                        // before Begin.
                        sb.Children.Add(mainLayoutHeightOanimation);
                        sb.Children.Add(mainLayoutWidthOanimation);

                        // Order in Children does not matter here: every child has the default
                        // begin time, so all 22 start together at Begin and run for the same 0.5
                        // s.
                        sb.Children.Add(webview1HeightOanimation);
                        sb.Children.Add(webview1WidthOanimation);

                        sb.Children.Add(webview2HeightOanimation);
                        sb.Children.Add(webview2WidthOanimation);

                        sb.Children.Add(webview3HeightOanimation);
                        sb.Children.Add(webview3WidthOanimation);

                        sb.Children.Add(webview4HeightOanimation);
                        sb.Children.Add(webview4WidthOanimation);

                        // Layout animations join the same storyboard as the views, so layouts and
                        // views resize in step rather than one after another.
                        sb.Children.Add(web1LayoutHeightOanimation);
                        sb.Children.Add(web1LayoutWidthOanimation);

                        sb.Children.Add(web2LayoutHeightOanimation);
                        sb.Children.Add(web2LayoutWidthOanimation);

                        sb.Children.Add(web3LayoutHeightOanimation);
                        sb.Children.Add(web3LayoutWidthOanimation);

                        sb.Children.Add(web4LayoutHeightOanimation);
                        sb.Children.Add(web4LayoutWidthOanimation);

                        // Four width-only entries close the list, giving 2 + 8 + 8 + 4 = 22
                        // children.
                        sb.Children.Add(textView1WidthOanimation);
                        sb.Children.Add(textView2WidthOanimation);
                        sb.Children.Add(textView3WidthOanimation);
                        sb.Children.Add(textView4WidthOanimation);

                        // SetTarget binds an animation to an element instance directly. mainlayout
                        // takes both of its animations; they drive different properties, so they
                        // don't compete.
                        Storyboard.SetTarget(mainLayoutHeightOanimation, mainlayout);
                        Storyboard.SetTarget(mainLayoutWidthOanimation, mainlayout);

                        // Each webView index receives its own pair, webView1 with the webview1
                        // animations and so on. Crossing indices would not change the outcome on
                        // this path because all four pairs share the same values, but it would in
                        // a branch that gave them different values.
                        Storyboard.SetTarget(webview1HeightOanimation, webView1);
                        Storyboard.SetTarget(webview1WidthOanimation, webView1);

                        Storyboard.SetTarget(webview2HeightOanimation, webView2);
                        Storyboard.SetTarget(webview2WidthOanimation, webView2);

                        Storyboard.SetTarget(webview3HeightOanimation, webView3);
                        Storyboard.SetTarget(webview3WidthOanimation, webView3);

                        Storyboard.SetTarget(webview4HeightOanimation, webView4);
                        Storyboard.SetTarget(webview4WidthOanimation, webView4);

                        // web1Layout to web4Layout are bound the same way, one height and one
                        // width animation each.
                        Storyboard.SetTarget(web1LayoutHeightOanimation, web1Layout);
                        Storyboard.SetTarget(web1LayoutWidthOanimation, web1Layout);

                        Storyboard.SetTarget(web2LayoutHeightOanimation, web2Layout);
                        Storyboard.SetTarget(web2LayoutWidthOanimation, web2Layout);

                        Storyboard.SetTarget(web3LayoutHeightOanimation, web3Layout);
                        Storyboard.SetTarget(web3LayoutWidthOanimation, web3Layout);

                        Storyboard.SetTarget(web4LayoutHeightOanimation, web4Layout);
                        Storyboard.SetTarget(web4LayoutWidthOanimation, web4Layout);

                        // The text-box animations are bound by index: textView1 to web1TextBox
                        // through textView4 to web4TextBox.
                        Storyboard.SetTarget(textView1WidthOanimation, web1TextBox);
                        Storyboard.SetTarget(textView2WidthOanimation, web2TextBox);
                        Storyboard.SetTarget(textView3WidthOanimation, web3TextBox);
                        Storyboard.SetTarget(textView4WidthOanimation, web4TextBox);

                        // Grid.HeightProperty, WebBrowser.HeightProperty and
                        // TextBlock.WidthProperty are the inherited FrameworkElement Height and
                        // Width dependency properties reached through a derived class name. The
                        // class qualifier therefore does not restrict which element type the path
                        // applies to.
                        Storyboard.SetTargetProperty(mainLayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(mainLayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        // Each animation needs both a target element and a property path. Without
                        // the path Begin cannot tell which double to drive.
                        Storyboard.SetTargetProperty(webview1HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview1WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview2HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview2WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview3HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview3WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview4HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview4WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(web1LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web1LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web2LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web2LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web3LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web3LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web4LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web4LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        // Width is the only property path used for the text boxes on every branch.
                        Storyboard.SetTargetProperty(textView1WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView2WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView3WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView4WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        // Begin starts all 22 animations at once from their current values. Under
                        // the default HoldEnd fill behaviour the properties stay at 630, 310, 240
                        // and so on after 0.5 s, while the elements' own local values are left
                        // unchanged underneath.
                        sb.Begin();
                        // Set right after Begin rather than on completion, so a rotation back to
                        // portrait inside the 0.5 s window is acted on at once instead of being
                        // skipped by the portrait guard.
                        landscape = true;
                    }
                }
                else
                {

                    // Fullscreen landscape path, under the same guard. A further landscape event
                    // while landscape is already true leaves everything as it is.
                    if (!this.landscape)
                    {
                        // Auto lets a horizontal scroll bar appear when needed, together with the
                        // 1260-wide mainlayout set below.
                        this.scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                        // The same zero margins as the non-fullscreen landscape path. This clears
                        // the 125 top offset left by fullscreen portrait.
                        this.web2TextBox.Margin = new Thickness(0, 0, 0, 0);
                        this.web4TextBox.Margin = new Thickness(0, 0, 0, 0);
                        // The fullscreen landscape sizes are larger. This 960 height is 2 × 480,
                        // and the next animation doubles the width, 630 to 1260.
                        DoubleAnimation mainLayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 960.0
                        };

                        // Paired with 960 above, mainlayout ends at 1260 wide by 960 tall.
                        DoubleAnimation mainLayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 1260.0
                        };
                        // Views go to 620 by 410. The width is exactly twice 310, but the height
                        // is 410 rather than 2 × 170 = 340, so 70 more than a straight doubling.
                        DoubleAnimation webview1HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 410.0
                        };
                        // 620 wide. This is 20 less than the 640 layout width set below, whereas
                        // outside fullscreen the views and layouts are equally wide.
                        DoubleAnimation webview1WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 620.0
                        };

                        // webView2 height matches webView1; all four views stay identical here
                        // too.
                        DoubleAnimation webview2HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 410.0
                        };
                        DoubleAnimation webview2WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 620.0
                        };

                        DoubleAnimation webview3HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 410.0
                        };
                        DoubleAnimation webview3WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 620.0
                        };

                        // webView4 height 410. That is 70 under the 480 layout height below, the
                        // same 70 gap as the 170 and 240 pair on the small landscape path.
                        DoubleAnimation webview4HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 410.0
                        };
                        DoubleAnimation webview4WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 620.0
                        };

                        // Layouts become 640 by 480. The height is exactly 2 × 240, while the
                        // width is 640 rather than 2 × 310 = 620.
                        DoubleAnimation web1LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 480.0
                        };
                        // Layout width 640. web2Layout to web4Layout below repeat the same pair of
                        // values.
                        DoubleAnimation web1LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 640.0
                        };

                        DoubleAnimation web2LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 480.0
                        };
                        DoubleAnimation web2LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 640.0
                        };

                        DoubleAnimation web3LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 480.0
                        };
                        DoubleAnimation web3LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 640.0
                        };

                        // web4Layout takes the same 480 height; the layout heights here equal the
                        // non-fullscreen landscape mainlayout height.
                        DoubleAnimation web4LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 480.0
                        };
                        DoubleAnimation web4LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 640.0
                        };
                        // Text-box width 600 is 40 less than the 640 layout width, whereas outside
                        // fullscreen the text boxes and layouts share 310.
                        DoubleAnimation textView1WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 600.0
                        };
                        DoubleAnimation textView2WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 600.0
                        };
                        DoubleAnimation textView3WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 600.0
                        };
                        // Last of the four 600-wide text-box animations.
                        DoubleAnimation textView4WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 600.0
                        };

                        // A new storyboard again. Nothing here stops the storyboard from an
                        // earlier call, which may still be running if the orientation changed
                        // within the last 0.5 s.
                        Storyboard sb = new Storyboard()
                        {
                            Duration = TimeSpan.FromSeconds(0.5)
                        };

                        // The children list matches the non-fullscreen landscape path entry for
                        // entry; only the To values differ.
                        sb.Children.Add(mainLayoutHeightOanimation);
                        sb.Children.Add(mainLayoutWidthOanimation);

                        sb.Children.Add(webview1HeightOanimation);
                        sb.Children.Add(webview1WidthOanimation);

                        sb.Children.Add(webview2HeightOanimation);
                        sb.Children.Add(webview2WidthOanimation);

                        sb.Children.Add(webview3HeightOanimation);
                        sb.Children.Add(webview3WidthOanimation);

                        sb.Children.Add(webview4HeightOanimation);
                        sb.Children.Add(webview4WidthOanimation);

                        sb.Children.Add(web1LayoutHeightOanimation);
                        sb.Children.Add(web1LayoutWidthOanimation);

                        sb.Children.Add(web2LayoutHeightOanimation);
                        sb.Children.Add(web2LayoutWidthOanimation);

                        sb.Children.Add(web3LayoutHeightOanimation);
                        sb.Children.Add(web3LayoutWidthOanimation);

                        sb.Children.Add(web4LayoutHeightOanimation);
                        sb.Children.Add(web4LayoutWidthOanimation);

                        sb.Children.Add(textView1WidthOanimation);
                        sb.Children.Add(textView2WidthOanimation);
                        sb.Children.Add(textView3WidthOanimation);
                        sb.Children.Add(textView4WidthOanimation);

                        // The targets are the same elements as on every other path, so each path
                        // animates the same 22 properties, just toward different sizes.
                        Storyboard.SetTarget(mainLayoutHeightOanimation, mainlayout);
                        Storyboard.SetTarget(mainLayoutWidthOanimation, mainlayout);

                        Storyboard.SetTarget(webview1HeightOanimation, webView1);
                        Storyboard.SetTarget(webview1WidthOanimation, webView1);

                        Storyboard.SetTarget(webview2HeightOanimation, webView2);
                        Storyboard.SetTarget(webview2WidthOanimation, webView2);

                        Storyboard.SetTarget(webview3HeightOanimation, webView3);
                        Storyboard.SetTarget(webview3WidthOanimation, webView3);

                        Storyboard.SetTarget(webview4HeightOanimation, webView4);
                        Storyboard.SetTarget(webview4WidthOanimation, webView4);

                        Storyboard.SetTarget(web1LayoutHeightOanimation, web1Layout);
                        Storyboard.SetTarget(web1LayoutWidthOanimation, web1Layout);

                        Storyboard.SetTarget(web2LayoutHeightOanimation, web2Layout);
                        Storyboard.SetTarget(web2LayoutWidthOanimation, web2Layout);

                        Storyboard.SetTarget(web3LayoutHeightOanimation, web3Layout);
                        Storyboard.SetTarget(web3LayoutWidthOanimation, web3Layout);

                        Storyboard.SetTarget(web4LayoutHeightOanimation, web4Layout);
                        Storyboard.SetTarget(web4LayoutWidthOanimation, web4Layout);

                        Storyboard.SetTarget(textView1WidthOanimation, web1TextBox);
                        Storyboard.SetTarget(textView2WidthOanimation, web2TextBox);
                        Storyboard.SetTarget(textView3WidthOanimation, web3TextBox);
                        Storyboard.SetTarget(textView4WidthOanimation, web4TextBox);

                        // The property paths are identical to the other branches: Height and Width
                        // of FrameworkElement.
                        Storyboard.SetTargetProperty(mainLayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(mainLayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(webview1HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview1WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview2HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview2WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview3HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview3WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview4HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview4WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(web1LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web1LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web2LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web2LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web3LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web3LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web4LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web4LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(textView1WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView2WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView3WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView4WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        // Starts the 0.5 s resize toward 1260 by 960 for mainlayout and the
                        // matching sizes for the rest.
                        sb.Begin();
                        // Stores mainlayout's ActualHeight and ActualWidth into page fields. Of
                        // the four paths, only this one writes them. They are read synchronously
                        // right after Begin, not from a Completed handler.
                        this.mainLayoutHeight = this.mainlayout.ActualHeight;
                        this.mainLayoutWidth = this.mainlayout.ActualWidth;
                        // Marks the page as landscape, so further landscape events are ignored
                        // until a portrait event clears the flag.
                        landscape = true;
                    }
                }
            }
            else
            {
                // Portrait side, with the same fullscreen split. Here each block acts only when
                // landscape is set, meaning the flag last recorded a landscape change.
                if (!this.fullscreen)
                {
                    // A portrait-to-portrait change, such as PortraitUp to PortraitDown, finds
                    // landscape already false and does nothing.
                    if (this.landscape)
                    {
                        // No horizontal scrolling with the small portrait sizes, where mainlayout
                        // is 460 wide.
                        this.scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        // Gives webView1 and webView3 a top margin of 64 (Thickness is left, top,
                        // right, bottom). The two text-box margins are not changed on this path.
                        this.webView1.Margin = new Thickness(0, 64, 0, 0);
                        this.webView3.Margin = new Thickness(0, 64, 0, 0);
                        //animate vertical
                        DoubleAnimation mainLayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 696.0
                        };

                        // With the unlabelled 696 height just above, mainlayout becomes 460 wide
                        // by 696 tall. It is taller than wide, unlike the 630 by 480 landscape
                        // shape.
                        DoubleAnimation mainLayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 460.0
                        };
                        // Views become 228 wide by 280 tall. The 280 height is 68 short of the 348
                        // layout height below.
                        DoubleAnimation webview1HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 280.0
                        };
                        // 228 wide. The views, layouts and text boxes all share this width on this
                        // path.
                        DoubleAnimation webview1WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };

                        DoubleAnimation webview2HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 280.0
                        };
                        DoubleAnimation webview2WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };

                        // webView3 height again 280; all four views share one portrait size.
                        DoubleAnimation webview3HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 280.0
                        };
                        DoubleAnimation webview3WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };

                        DoubleAnimation webview4HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 280.0
                        };
                        DoubleAnimation webview4WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };

                        // Layouts 228 by 348. The non-fullscreen portrait set is the only one
                        // where views, layouts and text boxes all end at the same width.
                        DoubleAnimation web1LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 348.0
                        };
                        // Layout width 228, equal to the view width set above.
                        DoubleAnimation web1LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };

                        DoubleAnimation web2LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 348.0
                        };
                        DoubleAnimation web2LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };

                        DoubleAnimation web3LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 348.0
                        };
                        DoubleAnimation web3LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };

                        // web4Layout height 348, completing the four layout heights on this path.
                        DoubleAnimation web4LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 348.0
                        };
                        DoubleAnimation web4LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };
                        // Text-box width 228 matches both views and layouts here.
                        DoubleAnimation textView1WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };
                        DoubleAnimation textView2WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };
                        DoubleAnimation textView3WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };
                        // Last text-box width; as on every path, the text-box heights are left
                        // alone.
                        DoubleAnimation textView4WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 228.0
                        };

                        // New storyboard with the same 0.5 s length. Its children start from the
                        // values currently showing, which may be mid-animation if the previous
                        // rotation was recent.
                        Storyboard sb = new Storyboard()
                        {
                            Duration = TimeSpan.FromSeconds(0.5)
                        };

                        // The same 22 children in the same grouping as the landscape paths.
                        sb.Children.Add(mainLayoutHeightOanimation);
                        sb.Children.Add(mainLayoutWidthOanimation);

                        sb.Children.Add(webview1HeightOanimation);
                        sb.Children.Add(webview1WidthOanimation);

                        sb.Children.Add(webview2HeightOanimation);
                        sb.Children.Add(webview2WidthOanimation);

                        sb.Children.Add(webview3HeightOanimation);
                        sb.Children.Add(webview3WidthOanimation);

                        sb.Children.Add(webview4HeightOanimation);
                        sb.Children.Add(webview4WidthOanimation);

                        sb.Children.Add(web1LayoutHeightOanimation);
                        sb.Children.Add(web1LayoutWidthOanimation);

                        sb.Children.Add(web2LayoutHeightOanimation);
                        sb.Children.Add(web2LayoutWidthOanimation);

                        sb.Children.Add(web3LayoutHeightOanimation);
                        sb.Children.Add(web3LayoutWidthOanimation);

                        sb.Children.Add(web4LayoutHeightOanimation);
                        sb.Children.Add(web4LayoutWidthOanimation);

                        sb.Children.Add(textView1WidthOanimation);
                        sb.Children.Add(textView2WidthOanimation);
                        sb.Children.Add(textView3WidthOanimation);
                        sb.Children.Add(textView4WidthOanimation);

                        // Targets repeat the landscape bindings one for one, so the portrait sizes
                        // land on the same elements.
                        Storyboard.SetTarget(mainLayoutHeightOanimation, mainlayout);
                        Storyboard.SetTarget(mainLayoutWidthOanimation, mainlayout);

                        Storyboard.SetTarget(webview1HeightOanimation, webView1);
                        Storyboard.SetTarget(webview1WidthOanimation, webView1);

                        Storyboard.SetTarget(webview2HeightOanimation, webView2);
                        Storyboard.SetTarget(webview2WidthOanimation, webView2);

                        Storyboard.SetTarget(webview3HeightOanimation, webView3);
                        Storyboard.SetTarget(webview3WidthOanimation, webView3);

                        Storyboard.SetTarget(webview4HeightOanimation, webView4);
                        Storyboard.SetTarget(webview4WidthOanimation, webView4);

                        Storyboard.SetTarget(web1LayoutHeightOanimation, web1Layout);
                        Storyboard.SetTarget(web1LayoutWidthOanimation, web1Layout);

                        Storyboard.SetTarget(web2LayoutHeightOanimation, web2Layout);
                        Storyboard.SetTarget(web2LayoutWidthOanimation, web2Layout);

                        Storyboard.SetTarget(web3LayoutHeightOanimation, web3Layout);
                        Storyboard.SetTarget(web3LayoutWidthOanimation, web3Layout);

                        Storyboard.SetTarget(web4LayoutHeightOanimation, web4Layout);
                        Storyboard.SetTarget(web4LayoutWidthOanimation, web4Layout);

                        // The text-box bindings again follow the index: textView1 to web1TextBox
                        // through textView4 to web4TextBox.
                        Storyboard.SetTarget(textView1WidthOanimation, web1TextBox);
                        Storyboard.SetTarget(textView2WidthOanimation, web2TextBox);
                        Storyboard.SetTarget(textView3WidthOanimation, web3TextBox);
                        Storyboard.SetTarget(textView4WidthOanimation, web4TextBox);

                        // The property paths are unchanged from the landscape paths.
                        Storyboard.SetTargetProperty(mainLayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(mainLayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(webview1HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview1WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview2HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview2WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview3HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview3WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview4HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview4WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(web1LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web1LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web2LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web2LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web3LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web3LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web4LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web4LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(textView1WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView2WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView3WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView4WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        // Runs the resize toward 460 by 696 and the matching control sizes.
                        sb.Begin();
                        // Cleared right after Begin, so a quick turn back to landscape is handled
                        // instead of skipped.
                        this.landscape = false;

                    }
                    
                }
                else
                {
                // Fullscreen portrait, entered only while landscape is set. Otherwise a portrait
                // event in fullscreen changes nothing.
                if (this.landscape)
                    {
                        // Auto scrolling, together with the 920 by 1380 mainlayout below.
                        this.scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                        // Moves web2TextBox and web4TextBox down with a 125 top margin. Both
                        // landscape paths reset these to zero.
                        this.web2TextBox.Margin = new Thickness(0, 125, 0, 0);
                        this.web4TextBox.Margin = new Thickness(0, 125, 0, 0);
                        //animate vertical
                        DoubleAnimation mainLayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 1380.0
                        };

                        // mainlayout goes to 920 by 1380. The width is 2 × 460, but the height is
                        // 1380, which is 12 less than 2 × 696 = 1392.
                        DoubleAnimation mainLayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 920.0
                        };
                        // Views become 456 by 560, exactly twice the 228 by 280 of non-fullscreen
                        // portrait.
                        DoubleAnimation webview1HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 560.0
                        };
                        // Width 456. The views, layouts and text boxes all end at this width on
                        // this path.
                        DoubleAnimation webview1WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };

                        DoubleAnimation webview2HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 560.0
                        };
                        DoubleAnimation webview2WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };

                        DoubleAnimation webview3HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 560.0
                        };
                        DoubleAnimation webview3WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };

                        // webView4 height 560, matching the other three views.
                        DoubleAnimation webview4HeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 560.0
                        };
                        DoubleAnimation webview4WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };

                        // Layouts 456 by 696, twice 228 by 348. Their 696 height equals the
                        // mainlayout height of non-fullscreen portrait.
                        DoubleAnimation web1LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 696.0
                        };
                        // Layout width 456, identical to the view width above.
                        DoubleAnimation web1LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };

                        DoubleAnimation web2LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 696.0
                        };
                        DoubleAnimation web2LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };

                        DoubleAnimation web3LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 696.0
                        };
                        DoubleAnimation web3LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };

                        // web4Layout height 696, completing the four layouts.
                        DoubleAnimation web4LayoutHeightOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 696.0
                        };
                        DoubleAnimation web4LayoutWidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };
                        // Text-box width 456, twice the 228 of non-fullscreen portrait.
                        DoubleAnimation textView1WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };
                        DoubleAnimation textView2WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };
                        DoubleAnimation textView3WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };
                        DoubleAnimation textView4WidthOanimation = new DoubleAnimation
                        {
                            Duration = TimeSpan.FromSeconds(0.5),
                            To = 456.0
                        };

                        // Another new 0.5 s storyboard, built the same way as on the other three
                        // paths.
                        Storyboard sb = new Storyboard()
                        {
                            Duration = TimeSpan.FromSeconds(0.5)
                        };

                        // The same child grouping as before, so every path animates the same 22
                        // properties.
                        sb.Children.Add(mainLayoutHeightOanimation);
                        sb.Children.Add(mainLayoutWidthOanimation);

                        sb.Children.Add(webview1HeightOanimation);
                        sb.Children.Add(webview1WidthOanimation);

                        sb.Children.Add(webview2HeightOanimation);
                        sb.Children.Add(webview2WidthOanimation);

                        sb.Children.Add(webview3HeightOanimation);
                        sb.Children.Add(webview3WidthOanimation);

                        sb.Children.Add(webview4HeightOanimation);
                        sb.Children.Add(webview4WidthOanimation);

                        sb.Children.Add(web1LayoutHeightOanimation);
                        sb.Children.Add(web1LayoutWidthOanimation);

                        sb.Children.Add(web2LayoutHeightOanimation);
                        sb.Children.Add(web2LayoutWidthOanimation);

                        sb.Children.Add(web3LayoutHeightOanimation);
                        sb.Children.Add(web3LayoutWidthOanimation);

                        sb.Children.Add(web4LayoutHeightOanimation);
                        sb.Children.Add(web4LayoutWidthOanimation);

                        sb.Children.Add(textView1WidthOanimation);
                        sb.Children.Add(textView2WidthOanimation);
                        sb.Children.Add(textView3WidthOanimation);
                        sb.Children.Add(textView4WidthOanimation);

                        // The element bindings are the same as in the other branches.
                        Storyboard.SetTarget(mainLayoutHeightOanimation, mainlayout);
                        Storyboard.SetTarget(mainLayoutWidthOanimation, mainlayout);

                        Storyboard.SetTarget(webview1HeightOanimation, webView1);
                        Storyboard.SetTarget(webview1WidthOanimation, webView1);

                        Storyboard.SetTarget(webview2HeightOanimation, webView2);
                        Storyboard.SetTarget(webview2WidthOanimation, webView2);

                        Storyboard.SetTarget(webview3HeightOanimation, webView3);
                        Storyboard.SetTarget(webview3WidthOanimation, webView3);

                        Storyboard.SetTarget(webview4HeightOanimation, webView4);
                        Storyboard.SetTarget(webview4WidthOanimation, webView4);

                        Storyboard.SetTarget(web1LayoutHeightOanimation, web1Layout);
                        Storyboard.SetTarget(web1LayoutWidthOanimation, web1Layout);

                        Storyboard.SetTarget(web2LayoutHeightOanimation, web2Layout);
                        Storyboard.SetTarget(web2LayoutWidthOanimation, web2Layout);

                        Storyboard.SetTarget(web3LayoutHeightOanimation, web3Layout);
                        Storyboard.SetTarget(web3LayoutWidthOanimation, web3Layout);

                        Storyboard.SetTarget(web4LayoutHeightOanimation, web4Layout);
                        Storyboard.SetTarget(web4LayoutWidthOanimation, web4Layout);

                        Storyboard.SetTarget(textView1WidthOanimation, web1TextBox);
                        Storyboard.SetTarget(textView2WidthOanimation, web2TextBox);
                        Storyboard.SetTarget(textView3WidthOanimation, web3TextBox);
                        Storyboard.SetTarget(textView4WidthOanimation, web4TextBox);

                        // The same Height and Width paths as before.
                        Storyboard.SetTargetProperty(mainLayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(mainLayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(webview1HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview1WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview2HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview2WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview3HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview3WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(webview4HeightOanimation, new PropertyPath(WebBrowser.HeightProperty));
                        Storyboard.SetTargetProperty(webview4WidthOanimation, new PropertyPath(WebBrowser.WidthProperty));

                        Storyboard.SetTargetProperty(web1LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web1LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web2LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web2LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web3LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web3LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(web4LayoutHeightOanimation, new PropertyPath(Grid.HeightProperty));
                        Storyboard.SetTargetProperty(web4LayoutWidthOanimation, new PropertyPath(Grid.WidthProperty));

                        Storyboard.SetTargetProperty(textView1WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView2WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView3WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        Storyboard.SetTargetProperty(textView4WidthOanimation, new PropertyPath(TextBlock.WidthProperty));
                        // Begins the resize toward the fullscreen portrait sizes.
                        sb.Begin();
                        // Cleared right after Begin. mainLayoutHeight and mainLayoutWidth are not
                        // written here and keep the values last stored by the fullscreen landscape
                        // path.
                        this.landscape = false;
                    }
                    
                }
            }
        }
    }
}
