/*
 * Switches four web panels between a normal size and an enlarged, roughly doubled size, animating
 * every affected element over half a second. The sizes fit two panels across and two down: in
 * portrait, 2 × 228 panels sit inside a 460-wide outer layout. One click handler picks one of four
 * fixed size tables from two shared flags: fullscreen, which it flips, and landscape, which it
 * only reads. Each branch records the outer layout's rendered size in shared fields, sets the
 * scroll bar and a few margins directly, then starts one storyboard of twenty-two parallel
 * animations. Those animations set the height and width of the outer layout, each web view and
 * each web layout, and the width of each text box.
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
        #region total fullscreen button feature
        /// <summary>
        /// Handles the resize button. The outer check chooses enlarge or restore from fullscreen,
        /// and the inner check chooses the portrait or landscape table from landscape; sender and e
        /// are not read. The flag flips as soon as the storyboard starts, not when it finishes. A
        /// second tap during the half-second animation therefore goes straight to the opposite
        /// branch and starts a new storyboard from whatever sizes are current at that moment.
        /// </summary>
        private void ResizeButton_Click(object sender, EventArgs e)
        {
            // Not enlarged yet, so this path enlarges. Both orientations below end by setting
            // fullscreen to true, so the next tap restores.
            if (!fullscreen)
            {
                // Portrait enlarge. This method reads landscape but never writes it. If the flag
                // changes between the enlarge tap and the restore tap, the restore uses the other
                // orientation's table.
                if (!landscape)
                {
                    // Stores the outer layout's rendered size in the shared fields before this
                    // branch changes anything. ActualHeight and ActualWidth come from the last
                    // layout pass, so these are the on-screen values, not the animation targets.
                    mainLayoutHeight = this.mainlayout.ActualHeight;
                    mainLayoutWidth = this.mainlayout.ActualWidth;

                    // The outer layout grows to 920 wide, so horizontal scrolling is set to Auto
                    // to let the scroll view pan across the enlarged panels. Both restore branches
                    // set it back to Disabled.
                    scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                    // Pushes the second and fourth text boxes down by 125 in the enlarged portrait
                    // layout. The portrait restore puts them back at -1, and the landscape
                    // branches use zero. Only the top margin changes; left, right and bottom stay
                    // zero.
                    this.web2TextBox.Margin = new Thickness(0, 125, 0, 0);
                    this.web4TextBox.Margin = new Thickness(0, 125, 0, 0);

                    //total fullscreen1 animation
                    DoubleAnimation ani2_1 = new DoubleAnimation();
                    // Every animation in all four branches lasts 0.5 s, the same as its
                    // storyboard's duration, so all twenty-two sizes move together and finish at
                    // the same moment. No easing function is set, so each value changes linearly.
                    ani2_1.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_2 = new DoubleAnimation();
                    ani2_2.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_3 = new DoubleAnimation();
                    ani2_3.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_4 = new DoubleAnimation();
                    ani2_4.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_5 = new DoubleAnimation();
                    ani2_5.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_6 = new DoubleAnimation();
                    ani2_6.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_7 = new DoubleAnimation();
                    ani2_7.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_8 = new DoubleAnimation();
                    ani2_8.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_9 = new DoubleAnimation();
                    ani2_9.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_10 = new DoubleAnimation();
                    ani2_10.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_11 = new DoubleAnimation();
                    ani2_11.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_12 = new DoubleAnimation();
                    ani2_12.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_13 = new DoubleAnimation();
                    ani2_13.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_14 = new DoubleAnimation();
                    ani2_14.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_15 = new DoubleAnimation();
                    ani2_15.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_16 = new DoubleAnimation();
                    ani2_16.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_17 = new DoubleAnimation();
                    ani2_17.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_18 = new DoubleAnimation();
                    ani2_18.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_19 = new DoubleAnimation();
                    ani2_19.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_20 = new DoubleAnimation();
                    ani2_20.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_21 = new DoubleAnimation();
                    ani2_21.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani2_22 = new DoubleAnimation();
                    ani2_22.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                    
                    // The storyboard is a local, but once started it keeps running. Its default
                    // FillBehavior of HoldEnd keeps each final To value applied after the half
                    // second, until another animation on the same property replaces it. Setting
                    // Height or Width directly in code does not show while a value is held.
                    Storyboard sb1 = new Storyboard();
                    sb1.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                    // All children start together at time zero. The order of Add does not change
                    // the result; only the pairing of each animation with its target and property
                    // matters.
                    sb1.Children.Add(ani2_1);
                    sb1.Children.Add(ani2_2);
                    sb1.Children.Add(ani2_3);
                    sb1.Children.Add(ani2_4);
                    sb1.Children.Add(ani2_5);
                    sb1.Children.Add(ani2_6);
                    sb1.Children.Add(ani2_7);
                    sb1.Children.Add(ani2_8);
                    sb1.Children.Add(ani2_9);
                    sb1.Children.Add(ani2_10);
                    sb1.Children.Add(ani2_11);
                    sb1.Children.Add(ani2_12);
                    sb1.Children.Add(ani2_13);
                    sb1.Children.Add(ani2_14);
                    sb1.Children.Add(ani2_15);
                    sb1.Children.Add(ani2_16);
                    sb1.Children.Add(ani2_17);
                    sb1.Children.Add(ani2_18);
                    sb1.Children.Add(ani2_19);
                    sb1.Children.Add(ani2_20);
                    sb1.Children.Add(ani2_21);
                    sb1.Children.Add(ani2_22);

                    // Targets come in pairs, height first and then width: the outer layout, the
                    // four web views and the four web layouts. Each of the four text boxes gets a
                    // single width animation. Adding an element means adding an animation, a
                    // Children.Add, a SetTarget and a SetTargetProperty, and keeping the numbering
                    // in step.
                    Storyboard.SetTarget(ani2_1, mainlayout);
                    Storyboard.SetTarget(ani2_2, mainlayout);
                    Storyboard.SetTarget(ani2_3, webView1);
                    Storyboard.SetTarget(ani2_4, webView1);
                    Storyboard.SetTarget(ani2_5, webView2);
                    Storyboard.SetTarget(ani2_6, webView2);
                    Storyboard.SetTarget(ani2_7, webView3);
                    Storyboard.SetTarget(ani2_8, webView3);
                    Storyboard.SetTarget(ani2_9, webView4);
                    Storyboard.SetTarget(ani2_10, webView4);
                    Storyboard.SetTarget(ani2_11, web1Layout);
                    Storyboard.SetTarget(ani2_12, web1Layout);
                    Storyboard.SetTarget(ani2_13, web2Layout);
                    Storyboard.SetTarget(ani2_14, web2Layout);
                    Storyboard.SetTarget(ani2_15, web3Layout);
                    Storyboard.SetTarget(ani2_16, web3Layout);
                    Storyboard.SetTarget(ani2_17, web4Layout);
                    Storyboard.SetTarget(ani2_18, web4Layout);
                    Storyboard.SetTarget(ani2_19, web1TextBox);
                    Storyboard.SetTarget(ani2_20, web2TextBox);
                    Storyboard.SetTarget(ani2_21, web3TextBox);
                    Storyboard.SetTarget(ani2_22, web4TextBox);

                    // The outer height is the only animation in this branch with an explicit From.
                    // It always starts at 696, even if the current height differs, and grows to
                    // 1380. Every other animation here starts from the element's current value.
                    Storyboard.SetTargetProperty(ani2_1, new PropertyPath("(Height)"));
                    ani2_1.From = 696;
                    ani2_1.To = 1380;

                    // The width has no From, so it grows from the current width. After a portrait
                    // restore that is 460 growing to 920, exactly twice the narrow width.
                    Storyboard.SetTargetProperty(ani2_2, new PropertyPath("(Width)"));
                    ani2_2.To = 920;

                    // Each web view goes to 456 wide by 560 tall, double the restored 228 by 280.
                    // Two views side by side take 912 of the 920 outer width.
                    Storyboard.SetTargetProperty(ani2_3, new PropertyPath("(Height)"));
                    ani2_3.To = 560;

                    Storyboard.SetTargetProperty(ani2_4, new PropertyPath("(Width)"));
                    ani2_4.To = 456;

                    Storyboard.SetTargetProperty(ani2_5, new PropertyPath("(Height)"));
                    ani2_5.To = 560;

                    Storyboard.SetTargetProperty(ani2_6, new PropertyPath("(Width)"));
                    ani2_6.To = 456;

                    Storyboard.SetTargetProperty(ani2_7, new PropertyPath("(Height)"));
                    ani2_7.To = 560;

                    Storyboard.SetTargetProperty(ani2_8, new PropertyPath("(Width)"));
                    ani2_8.To = 456;

                    Storyboard.SetTargetProperty(ani2_9, new PropertyPath("(Height)"));
                    ani2_9.To = 560;

                    Storyboard.SetTargetProperty(ani2_10, new PropertyPath("(Width)"));
                    ani2_10.To = 456;

                    // Each web layout goes to 456 by 696, double the restored 228 by 348. 696 is
                    // also the height the outer layout starts from in this branch.
                    Storyboard.SetTargetProperty(ani2_11, new PropertyPath("(Height)"));
                    ani2_11.To = 696;

                    Storyboard.SetTargetProperty(ani2_12, new PropertyPath("(Width)"));
                    ani2_12.To = 456;

                    Storyboard.SetTargetProperty(ani2_13, new PropertyPath("(Height)"));
                    ani2_13.To = 696;

                    Storyboard.SetTargetProperty(ani2_14, new PropertyPath("(Width)"));
                    ani2_14.To = 456;

                    Storyboard.SetTargetProperty(ani2_15, new PropertyPath("(Height)"));
                    ani2_15.To = 696;

                    Storyboard.SetTargetProperty(ani2_16, new PropertyPath("(Width)"));
                    ani2_16.To = 456;

                    Storyboard.SetTargetProperty(ani2_17, new PropertyPath("(Height)"));
                    ani2_17.To = 696;

                    Storyboard.SetTargetProperty(ani2_18, new PropertyPath("(Width)"));
                    ani2_18.To = 456;

                    // The text boxes change only in width. At 456 they match the width of each web
                    // view and web layout in this table.
                    Storyboard.SetTargetProperty(ani2_19, new PropertyPath("(Width)"));
                    ani2_19.To = 456;

                    Storyboard.SetTargetProperty(ani2_20, new PropertyPath("(Width)"));
                    ani2_20.To = 456;

                    Storyboard.SetTargetProperty(ani2_21, new PropertyPath("(Width)"));
                    ani2_21.To = 456;

                    Storyboard.SetTargetProperty(ani2_22, new PropertyPath("(Width)"));
                    ani2_22.To = 456;

                    // Begin returns at once, and the sizes change over the following half second.
                    // The fullscreen flag is set before the animation has visibly advanced.
                    sb1.Begin();
                }
                else
                {
                    // The landscape enlarge records the size before animating, in the same way as
                    // the portrait branch.
                    mainLayoutHeight = this.mainlayout.ActualHeight;
                    mainLayoutWidth = this.mainlayout.ActualWidth;

                    // Same scrolling change as the portrait enlarge, because the outer layout
                    // grows to 1260 wide here.
                    scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                    // In landscape the second and fourth text boxes have a zero top margin in both
                    // states; only portrait offsets them.
                    this.web2TextBox.Margin = new Thickness(0, 0, 0, 0);
                    this.web4TextBox.Margin = new Thickness(0, 0, 0, 0);

                    //total fullscreen2 animation
                    DoubleAnimation ani3_1 = new DoubleAnimation();
                    // Same half-second timing as every other animation, so this table also runs as
                    // one simultaneous change.
                    ani3_1.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_2 = new DoubleAnimation();
                    ani3_2.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_3 = new DoubleAnimation();
                    ani3_3.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_4 = new DoubleAnimation();
                    ani3_4.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_5 = new DoubleAnimation();
                    ani3_5.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_6 = new DoubleAnimation();
                    ani3_6.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_7 = new DoubleAnimation();
                    ani3_7.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_8 = new DoubleAnimation();
                    ani3_8.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_9 = new DoubleAnimation();
                    ani3_9.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_10 = new DoubleAnimation();
                    ani3_10.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_11 = new DoubleAnimation();
                    ani3_11.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_12 = new DoubleAnimation();
                    ani3_12.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_13 = new DoubleAnimation();
                    ani3_13.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_14 = new DoubleAnimation();
                    ani3_14.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_15 = new DoubleAnimation();
                    ani3_15.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_16 = new DoubleAnimation();
                    ani3_16.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_17 = new DoubleAnimation();
                    ani3_17.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_18 = new DoubleAnimation();
                    ani3_18.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_19 = new DoubleAnimation();
                    ani3_19.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_20 = new DoubleAnimation();
                    ani3_20.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_21 = new DoubleAnimation();
                    ani3_21.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani3_22 = new DoubleAnimation();
                    ani3_22.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    // This storyboard matches the portrait one: the same twenty-two targets in the
                    // same order. Only the To values differ, and here the outer layout has an
                    // explicit From on both dimensions.
                    Storyboard sb2 = new Storyboard();
                    sb2.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                    sb2.Children.Add(ani3_1);
                    sb2.Children.Add(ani3_2);
                    sb2.Children.Add(ani3_3);
                    sb2.Children.Add(ani3_4);
                    sb2.Children.Add(ani3_5);
                    sb2.Children.Add(ani3_6);
                    sb2.Children.Add(ani3_7);
                    sb2.Children.Add(ani3_8);
                    sb2.Children.Add(ani3_9);
                    sb2.Children.Add(ani3_10);
                    sb2.Children.Add(ani3_11);
                    sb2.Children.Add(ani3_12);
                    sb2.Children.Add(ani3_13);
                    sb2.Children.Add(ani3_14);
                    sb2.Children.Add(ani3_15);
                    sb2.Children.Add(ani3_16);
                    sb2.Children.Add(ani3_17);
                    sb2.Children.Add(ani3_18);
                    sb2.Children.Add(ani3_19);
                    sb2.Children.Add(ani3_20);
                    sb2.Children.Add(ani3_21);
                    sb2.Children.Add(ani3_22);

                    // The target pairs are the same as in the portrait enlarge. Each sequence
                    // number names the same element and property in all four branches.
                    Storyboard.SetTarget(ani3_1, mainlayout);
                    Storyboard.SetTarget(ani3_2, mainlayout);
                    Storyboard.SetTarget(ani3_3, webView1);
                    Storyboard.SetTarget(ani3_4, webView1);
                    Storyboard.SetTarget(ani3_5, webView2);
                    Storyboard.SetTarget(ani3_6, webView2);
                    Storyboard.SetTarget(ani3_7, webView3);
                    Storyboard.SetTarget(ani3_8, webView3);
                    Storyboard.SetTarget(ani3_9, webView4);
                    Storyboard.SetTarget(ani3_10, webView4);
                    Storyboard.SetTarget(ani3_11, web1Layout);
                    Storyboard.SetTarget(ani3_12, web1Layout);
                    Storyboard.SetTarget(ani3_13, web2Layout);
                    Storyboard.SetTarget(ani3_14, web2Layout);
                    Storyboard.SetTarget(ani3_15, web3Layout);
                    Storyboard.SetTarget(ani3_16, web3Layout);
                    Storyboard.SetTarget(ani3_17, web4Layout);
                    Storyboard.SetTarget(ani3_18, web4Layout);
                    Storyboard.SetTarget(ani3_19, web1TextBox);
                    Storyboard.SetTarget(ani3_20, web2TextBox);
                    Storyboard.SetTarget(ani3_21, web3TextBox);
                    Storyboard.SetTarget(ani3_22, web4TextBox);

                    Storyboard.SetTargetProperty(ani3_1, new PropertyPath("(Height)"));
                    // The landscape enlarge starts the outer layout height at the normal 480 and
                    // grows it to 960.
                    ani3_1.From = 480;
                    ani3_1.To = 960;

                    // Width also has an explicit From, so it always runs 630 to 1260, a doubling,
                    // whatever the current width. With From on both outer dimensions, the
                    // landscape enlarge always restarts from the normal size, even if an earlier
                    // storyboard left the layout at a partial size.
                    Storyboard.SetTargetProperty(ani3_2, new PropertyPath("(Width)"));
                    ani3_2.From = 630;
                    ani3_2.To = 1260;

                    // Each web view goes to 620 wide by 410 tall. From the restored 310 by 170,
                    // the width exactly doubles, while the height grows by more than double (2 ×
                    // 170 = 340).
                    Storyboard.SetTargetProperty(ani3_3, new PropertyPath("(Height)"));
                    ani3_3.To = 410;

                    Storyboard.SetTargetProperty(ani3_4, new PropertyPath("(Width)"));
                    ani3_4.To = 620;

                    Storyboard.SetTargetProperty(ani3_5, new PropertyPath("(Height)"));
                    ani3_5.To = 410;

                    Storyboard.SetTargetProperty(ani3_6, new PropertyPath("(Width)"));
                    ani3_6.To = 620;

                    Storyboard.SetTargetProperty(ani3_7, new PropertyPath("(Height)"));
                    ani3_7.To = 410;

                    Storyboard.SetTargetProperty(ani3_8, new PropertyPath("(Width)"));
                    ani3_8.To = 620;

                    Storyboard.SetTargetProperty(ani3_9, new PropertyPath("(Height)"));
                    ani3_9.To = 410;

                    Storyboard.SetTargetProperty(ani3_10, new PropertyPath("(Width)"));
                    ani3_10.To = 620;

                    // Each web layout goes to 640 by 480. Two stacked give 960, which matches the
                    // outer height target.
                    Storyboard.SetTargetProperty(ani3_11, new PropertyPath("(Height)"));
                    ani3_11.To = 480;

                    Storyboard.SetTargetProperty(ani3_12, new PropertyPath("(Width)"));
                    ani3_12.To = 640;

                    Storyboard.SetTargetProperty(ani3_13, new PropertyPath("(Height)"));
                    ani3_13.To = 480;

                    Storyboard.SetTargetProperty(ani3_14, new PropertyPath("(Width)"));
                    ani3_14.To = 640;

                    Storyboard.SetTargetProperty(ani3_15, new PropertyPath("(Height)"));
                    ani3_15.To = 480;

                    Storyboard.SetTargetProperty(ani3_16, new PropertyPath("(Width)"));
                    ani3_16.To = 640;

                    Storyboard.SetTargetProperty(ani3_17, new PropertyPath("(Height)"));
                    ani3_17.To = 480;

                    Storyboard.SetTargetProperty(ani3_18, new PropertyPath("(Width)"));
                    ani3_18.To = 640;

                    // The text boxes reach 600 wide, 20 narrower than the web views and 40
                    // narrower than the web layouts. In portrait all three share one width.
                    Storyboard.SetTargetProperty(ani3_19, new PropertyPath("(Width)"));
                    ani3_19.To = 600;

                    Storyboard.SetTargetProperty(ani3_20, new PropertyPath("(Width)"));
                    ani3_20.To = 600;

                    Storyboard.SetTargetProperty(ani3_21, new PropertyPath("(Width)"));
                    ani3_21.To = 600;

                    Storyboard.SetTargetProperty(ani3_22, new PropertyPath("(Width)"));
                    ani3_22.To = 600;

                    // Starts all twenty-two landscape enlarge animations at once.
                    sb2.Begin();
                    // ActualHeight and ActualWidth only change after a layout pass, which does not
                    // run inside this handler. These reads therefore return the same values read
                    // at the top of this branch.
                    mainLayoutHeight = this.mainlayout.ActualHeight;
                    mainLayoutWidth = this.mainlayout.ActualWidth;
                }
                // Set for both orientations once the enlarge storyboard has started, so the next
                // tap takes the restore path.
                fullscreen = true;
            }
            else
            {
                // Restore path. As with enlarging, the table comes from the current landscape
                // value, not from the orientation used at the enlarge.
                if (!landscape)
                {
                    // Recorded before shrinking. Once the enlarge animation has finished, these
                    // fields receive the enlarged size; if it is still running, they get the
                    // partial size shown at this moment.
                    mainLayoutHeight = this.mainlayout.ActualHeight;
                    mainLayoutWidth = this.mainlayout.ActualWidth;

                    // The outer layout shrinks back to 460 wide, so horizontal panning is turned
                    // off again.
                    scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                    // In normal portrait the second and fourth text boxes get a top margin of -1,
                    // against 125 when enlarged.
                    this.web2TextBox.Margin = new Thickness(0, -1, 0, 0);
                    this.web4TextBox.Margin = new Thickness(0, -1, 0, 0);

                    // Only the portrait restore sets these margins, a top of 64 on the first and
                    // third web views. No enlarge branch resets them, so they remain 64 through
                    // later enlarges in either orientation.
                    this.webView1.Margin = new Thickness(0, 64, 0, 0);
                    this.webView3.Margin = new Thickness(0, 64, 0, 0);
                    //portrait mode animation

                    DoubleAnimation ani_1 = new DoubleAnimation();
                    // Same half-second timing as the enlarge, so shrinking takes as long as
                    // growing.
                    ani_1.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_2 = new DoubleAnimation();
                    ani_2.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_3 = new DoubleAnimation();
                    ani_3.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_4 = new DoubleAnimation();
                    ani_4.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_5 = new DoubleAnimation();
                    ani_5.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_6 = new DoubleAnimation();
                    ani_6.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_7 = new DoubleAnimation();
                    ani_7.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_8 = new DoubleAnimation();
                    ani_8.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_9 = new DoubleAnimation();
                    ani_9.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_10 = new DoubleAnimation();
                    ani_10.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_11 = new DoubleAnimation();
                    ani_11.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_12 = new DoubleAnimation();
                    ani_12.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_13 = new DoubleAnimation();
                    ani_13.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_14 = new DoubleAnimation();
                    ani_14.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_15 = new DoubleAnimation();
                    ani_15.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_16 = new DoubleAnimation();
                    ani_16.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_17 = new DoubleAnimation();
                    ani_17.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_18 = new DoubleAnimation();
                    ani_18.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_19 = new DoubleAnimation();
                    ani_19.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_20 = new DoubleAnimation();
                    ani_20.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_21 = new DoubleAnimation();
                    ani_21.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani_22 = new DoubleAnimation();
                    ani_22.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                    
                    // No animation in this storyboard has a From, so each property moves from its
                    // current value. After a completed enlarge that is the held enlarged value; if
                    // the enlarge is still running, it is the partial value shown at that moment.
                    Storyboard sb = new Storyboard();
                    sb.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                    sb.Children.Add(ani_1);
                    sb.Children.Add(ani_2);
                    sb.Children.Add(ani_3);
                    sb.Children.Add(ani_4);
                    sb.Children.Add(ani_5);
                    sb.Children.Add(ani_6);
                    sb.Children.Add(ani_7);
                    sb.Children.Add(ani_8);
                    sb.Children.Add(ani_9);
                    sb.Children.Add(ani_10);
                    sb.Children.Add(ani_11);
                    sb.Children.Add(ani_12);
                    sb.Children.Add(ani_13);
                    sb.Children.Add(ani_14);
                    sb.Children.Add(ani_15);
                    sb.Children.Add(ani_16);
                    sb.Children.Add(ani_17);
                    sb.Children.Add(ani_18);
                    sb.Children.Add(ani_19);
                    sb.Children.Add(ani_20);
                    sb.Children.Add(ani_21);
                    sb.Children.Add(ani_22);
                    
                    // Same target order as both enlarge branches.
                    Storyboard.SetTarget(ani_1, mainlayout);
                    Storyboard.SetTarget(ani_2, mainlayout);
                    Storyboard.SetTarget(ani_3, webView1);
                    Storyboard.SetTarget(ani_4, webView1);
                    Storyboard.SetTarget(ani_5, webView2);
                    Storyboard.SetTarget(ani_6, webView2);
                    Storyboard.SetTarget(ani_7, webView3);
                    Storyboard.SetTarget(ani_8, webView3);
                    Storyboard.SetTarget(ani_9, webView4);
                    Storyboard.SetTarget(ani_10, webView4);
                    Storyboard.SetTarget(ani_11, web1Layout);
                    Storyboard.SetTarget(ani_12, web1Layout);
                    Storyboard.SetTarget(ani_13, web2Layout);
                    Storyboard.SetTarget(ani_14, web2Layout);
                    Storyboard.SetTarget(ani_15, web3Layout);
                    Storyboard.SetTarget(ani_16, web3Layout);
                    Storyboard.SetTarget(ani_17, web4Layout);
                    Storyboard.SetTarget(ani_18, web4Layout);
                    Storyboard.SetTarget(ani_19, web1TextBox);
                    Storyboard.SetTarget(ani_20, web2TextBox);
                    Storyboard.SetTarget(ani_21, web3TextBox);
                    Storyboard.SetTarget(ani_22, web4TextBox);

                    Storyboard.SetTargetProperty(ani_1, new PropertyPath("(Height)"));
                    // The outer height returns to 696, the same value the portrait enlarge uses as
                    // its From. An enlarge after this restore therefore starts without a jump in
                    // height.
                    ani_1.To = 696;

                    // The outer width returns to 460, half of the enlarged 920.
                    Storyboard.SetTargetProperty(ani_2, new PropertyPath("(Width)"));
                    ani_2.To = 460;

                    // Each web view returns to 228 by 280. For example, 456 halves to 228 and 560
                    // halves to 280.
                    Storyboard.SetTargetProperty(ani_3, new PropertyPath("(Height)"));
                    ani_3.To = 280;

                    Storyboard.SetTargetProperty(ani_4, new PropertyPath("(Width)"));
                    ani_4.To = 228;

                    Storyboard.SetTargetProperty(ani_5, new PropertyPath("(Height)"));
                    ani_5.To = 280;

                    Storyboard.SetTargetProperty(ani_6, new PropertyPath("(Width)"));
                    ani_6.To = 228;

                    Storyboard.SetTargetProperty(ani_7, new PropertyPath("(Height)"));
                    ani_7.To = 280;

                    Storyboard.SetTargetProperty(ani_8, new PropertyPath("(Width)"));
                    ani_8.To = 228;

                    Storyboard.SetTargetProperty(ani_9, new PropertyPath("(Height)"));
                    ani_9.To = 280;

                    Storyboard.SetTargetProperty(ani_10, new PropertyPath("(Width)"));
                    ani_10.To = 228;

                    // The web layouts return to 228 by 348, so two stacked layouts fill the 696
                    // outer height exactly.
                    Storyboard.SetTargetProperty(ani_11, new PropertyPath("(Height)"));
                    ani_11.To = 348;

                    Storyboard.SetTargetProperty(ani_12, new PropertyPath("(Width)"));
                    ani_12.To = 228;

                    Storyboard.SetTargetProperty(ani_13, new PropertyPath("(Height)"));
                    ani_13.To = 348;

                    Storyboard.SetTargetProperty(ani_14, new PropertyPath("(Width)"));
                    ani_14.To = 228;

                    Storyboard.SetTargetProperty(ani_15, new PropertyPath("(Height)"));
                    ani_15.To = 348;

                    Storyboard.SetTargetProperty(ani_16, new PropertyPath("(Width)"));
                    ani_16.To = 228;

                    Storyboard.SetTargetProperty(ani_17, new PropertyPath("(Height)"));
                    ani_17.To = 348;

                    Storyboard.SetTargetProperty(ani_18, new PropertyPath("(Width)"));
                    ani_18.To = 228;

                    // The text boxes return to 228, the shared column width of the normal portrait
                    // table.
                    Storyboard.SetTargetProperty(ani_19, new PropertyPath("(Width)"));
                    ani_19.To = 228;

                    Storyboard.SetTargetProperty(ani_20, new PropertyPath("(Width)"));
                    ani_20.To = 228;

                    Storyboard.SetTargetProperty(ani_21, new PropertyPath("(Width)"));
                    ani_21.To = 228;

                    Storyboard.SetTargetProperty(ani_22, new PropertyPath("(Width)"));
                    ani_22.To = 228;

                    // Starts the portrait shrink. fullscreen is cleared right after this branch,
                    // before the animation has finished.
                    sb.Begin();
                }
                else
                {
                    // The landscape restore records the current size first, as the portrait
                    // restore does.
                    mainLayoutHeight = this.mainlayout.ActualHeight;
                    mainLayoutWidth = this.mainlayout.ActualWidth;

                    // Horizontal panning is turned off again for the 630-wide landscape layout.
                    scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                    // Landscape keeps zero margins on these text boxes in both states. The web
                    // view margins set by the portrait restore are not changed here.
                    this.web2TextBox.Margin = new Thickness(0, 0, 0, 0);
                    this.web4TextBox.Margin = new Thickness(0, 0, 0, 0);
                    
                    //landscape mode animation
                    DoubleAnimation ani1_1 = new DoubleAnimation();
                    // Same half-second timing as the other three tables.
                    ani1_1.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_2 = new DoubleAnimation();
                    ani1_2.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_3 = new DoubleAnimation();
                    ani1_3.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_4 = new DoubleAnimation();
                    ani1_4.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_5 = new DoubleAnimation();
                    ani1_5.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_6 = new DoubleAnimation();
                    ani1_6.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_7 = new DoubleAnimation();
                    ani1_7.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_8 = new DoubleAnimation();
                    ani1_8.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_9 = new DoubleAnimation();
                    ani1_9.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_10 = new DoubleAnimation();
                    ani1_10.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_11 = new DoubleAnimation();
                    ani1_11.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_12 = new DoubleAnimation();
                    ani1_12.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_13 = new DoubleAnimation();
                    ani1_13.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_14 = new DoubleAnimation();
                    ani1_14.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_15 = new DoubleAnimation();
                    ani1_15.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_16 = new DoubleAnimation();
                    ani1_16.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_17 = new DoubleAnimation();
                    ani1_17.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_18 = new DoubleAnimation();
                    ani1_18.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_19 = new DoubleAnimation();
                    ani1_19.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_20 = new DoubleAnimation();
                    ani1_20.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_21 = new DoubleAnimation();
                    ani1_21.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    DoubleAnimation ani1_22 = new DoubleAnimation();
                    ani1_22.Duration = new Duration(TimeSpan.FromSeconds(0.5));

                    // The name sb1 is reused from the portrait enlarge. The two are separate
                    // locals in different blocks and never exist at the same time.
                    Storyboard sb1 = new Storyboard();
                    sb1.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                    sb1.Children.Add(ani1_1);
                    sb1.Children.Add(ani1_2);
                    sb1.Children.Add(ani1_3);
                    sb1.Children.Add(ani1_4);
                    sb1.Children.Add(ani1_5);
                    sb1.Children.Add(ani1_6);
                    sb1.Children.Add(ani1_7);
                    sb1.Children.Add(ani1_8);
                    sb1.Children.Add(ani1_9);
                    sb1.Children.Add(ani1_10);
                    sb1.Children.Add(ani1_11);
                    sb1.Children.Add(ani1_12);
                    sb1.Children.Add(ani1_13);
                    sb1.Children.Add(ani1_14);
                    sb1.Children.Add(ani1_15);
                    sb1.Children.Add(ani1_16);
                    sb1.Children.Add(ani1_17);
                    sb1.Children.Add(ani1_18);
                    sb1.Children.Add(ani1_19);
                    sb1.Children.Add(ani1_20);
                    sb1.Children.Add(ani1_21);
                    sb1.Children.Add(ani1_22);
                    
                    // Same target order as the other branches, so ani_N, ani1_N, ani2_N and ani3_N
                    // each address the same element and property.
                    Storyboard.SetTarget(ani1_1, mainlayout);
                    Storyboard.SetTarget(ani1_2, mainlayout);
                    Storyboard.SetTarget(ani1_3, webView1);
                    Storyboard.SetTarget(ani1_4, webView1);
                    Storyboard.SetTarget(ani1_5, webView2);
                    Storyboard.SetTarget(ani1_6, webView2);
                    Storyboard.SetTarget(ani1_7, webView3);
                    Storyboard.SetTarget(ani1_8, webView3);
                    Storyboard.SetTarget(ani1_9, webView4);
                    Storyboard.SetTarget(ani1_10, webView4);
                    Storyboard.SetTarget(ani1_11, web1Layout);
                    Storyboard.SetTarget(ani1_12, web1Layout);
                    Storyboard.SetTarget(ani1_13, web2Layout);
                    Storyboard.SetTarget(ani1_14, web2Layout);
                    Storyboard.SetTarget(ani1_15, web3Layout);
                    Storyboard.SetTarget(ani1_16, web3Layout);
                    Storyboard.SetTarget(ani1_17, web4Layout);
                    Storyboard.SetTarget(ani1_18, web4Layout);
                    Storyboard.SetTarget(ani1_19, web1TextBox);
                    Storyboard.SetTarget(ani1_20, web2TextBox);
                    Storyboard.SetTarget(ani1_21, web3TextBox);
                    Storyboard.SetTarget(ani1_22, web4TextBox);

                    Storyboard.SetTargetProperty(ani1_1, new PropertyPath("(Height)"));
                    // The landscape shrink starts the outer layout height from the enlarged 960
                    // and takes it down to 480.
                    ani1_1.From = 960;
                    ani1_1.To = 480;

                    // Width also has an explicit From. It always starts at 1260 and ends at 630,
                    // even if the current width is different, which exactly reverses the landscape
                    // enlarge.
                    Storyboard.SetTargetProperty(ani1_2, new PropertyPath("(Width)"));
                    ani1_2.From = 1260;
                    ani1_2.To = 630;

                    // Each web view shrinks to 310 by 170, half the enlarged width but less than
                    // half the enlarged 410 height.
                    Storyboard.SetTargetProperty(ani1_3, new PropertyPath("(Height)"));
                    ani1_3.To = 170;

                    Storyboard.SetTargetProperty(ani1_4, new PropertyPath("(Width)"));
                    ani1_4.To = 310;

                    Storyboard.SetTargetProperty(ani1_5, new PropertyPath("(Height)"));
                    ani1_5.To = 170;

                    Storyboard.SetTargetProperty(ani1_6, new PropertyPath("(Width)"));
                    ani1_6.To = 310;

                    Storyboard.SetTargetProperty(ani1_7, new PropertyPath("(Height)"));
                    ani1_7.To = 170;

                    Storyboard.SetTargetProperty(ani1_8, new PropertyPath("(Width)"));
                    ani1_8.To = 310;

                    Storyboard.SetTargetProperty(ani1_9, new PropertyPath("(Height)"));
                    ani1_9.To = 170;

                    Storyboard.SetTargetProperty(ani1_10, new PropertyPath("(Width)"));
                    ani1_10.To = 310;

                    // Each web layout shrinks to 310 by 240. Two stacked give 480, which matches
                    // the outer height target.
                    Storyboard.SetTargetProperty(ani1_11, new PropertyPath("(Height)"));
                    ani1_11.To = 240;

                    Storyboard.SetTargetProperty(ani1_12, new PropertyPath("(Width)"));
                    ani1_12.To = 310;

                    Storyboard.SetTargetProperty(ani1_13, new PropertyPath("(Height)"));
                    ani1_13.To = 240;

                    Storyboard.SetTargetProperty(ani1_14, new PropertyPath("(Width)"));
                    ani1_14.To = 310;

                    Storyboard.SetTargetProperty(ani1_15, new PropertyPath("(Height)"));
                    ani1_15.To = 240;

                    Storyboard.SetTargetProperty(ani1_16, new PropertyPath("(Width)"));
                    ani1_16.To = 310;

                    Storyboard.SetTargetProperty(ani1_17, new PropertyPath("(Height)"));
                    ani1_17.To = 240;

                    Storyboard.SetTargetProperty(ani1_18, new PropertyPath("(Width)"));
                    ani1_18.To = 310;

                    // The text boxes return to 310, the same width as the web views and web
                    // layouts in normal landscape. When enlarged they are narrower than those, at
                    // 600.
                    Storyboard.SetTargetProperty(ani1_19, new PropertyPath("(Width)"));
                    ani1_19.To = 310;

                    Storyboard.SetTargetProperty(ani1_20, new PropertyPath("(Width)"));
                    ani1_20.To = 310;

                    Storyboard.SetTargetProperty(ani1_21, new PropertyPath("(Width)"));
                    ani1_21.To = 310;

                    Storyboard.SetTargetProperty(ani1_22, new PropertyPath("(Width)"));
                    ani1_22.To = 310;

                    // Starts the landscape shrink; Begin returns before any size has changed.
                    sb1.Begin();
                }
                // Cleared in both restore branches, so the next tap enlarges again, using
                // whichever orientation is current at that time.
                fullscreen = false;
            }
        }
        #endregion
    }
}
