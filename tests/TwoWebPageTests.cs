/*
 * Checks the two-browser page. The app bar acts only on the pane last tapped. Resize toggles the
 * browsers between normal and doubled size. Rotation stacks them in portrait and puts them side by
 * side in landscape. Each test starts with google.com in the first pane and yahoo.com in the
 * second.
 */
using Microsoft.Phone.Controls;
using Xunit;

namespace _4BrowsersWinPhone.Tests
{
    public class TwoWebPageTests : PhoneTest
    {
        public TwoWebPageTests()
        {
            phone.Tap("2 Browsers");
        }

        [Fact]
        public void TheAppBarActsOnTheTappedPaneOnly()
        {
            AssertShows("http://www.google.com/", "web1TextBox", "webView1");
            AssertShows("http://www.yahoo.com/", "web2TextBox", "webView2");
            phone.Type("web1TextBox", "example.org");
            phone.Bar("refresh");
            // Before any pane is tapped, refresh leaves the first browser on google.com even with
            // text in its box.
            Assert.Equal("http://www.google.com/", Address("webView1"));

            phone.Tap("web2TextBox");
            Go("web2TextBox", "example.org");
            phone.Bar("back");
            AssertShows("http://www.yahoo.com/", "web2TextBox", "webView2");
            phone.Bar("next");
            AssertShows("http://example.org/", "web2TextBox", "webView2");
            // This page's bar labels differ from the single page: "set home page" and "home", and
            // the message names pane 2.
            phone.Bar("set home page");
            Assert.Contains("message: Saved HomePage 2", phone.Screen());
            phone.Bar("home");
            AssertShows("http://example.org/", "web2TextBox", "webView2");
            Assert.Equal("http://www.google.com/", Address("webView1"));

            // Tapping the first browser makes it the pane the bar acts on, so refresh now loads
            // the example.org typed earlier.
            phone.Tap("webView1");
            phone.Bar("refresh");
            AssertShows("http://example.org/", "web1TextBox", "webView1");

            phone.Back();
            phone.Tap("2 Browsers");
            // Reopening the page from the menu shows example.org in the second pane, matching the
            // homepage saved above.
            AssertShows("http://example.org/", "web2TextBox", "webView2");
        }

        [Fact]
        public void ResizeDoublesAndHalvesTheBrowsersInPortrait()
        {
            phone.Bar("resize");
            // Each resize toggles both heights between 280 and 560, and the second browser's top
            // moves with them, from 410 to 815.
            Assert.Equal("456x560", Size("webView1"));
            Assert.Equal("456x560", Size("webView2"));
            Assert.Equal(815, Top("webView2"));
            phone.Bar("resize");
            Assert.Equal("456x280", Size("webView1"));
            Assert.Equal("456x280", Size("webView2"));
            Assert.Equal(410, Top("webView2"));
        }

        [Fact]
        public void TurningThePhonePutsTheBrowsersSideBySideInLandscape()
        {
            phone.Rotate(PageOrientation.LandscapeLeft);
            // In landscape the panes sit side by side, 310 wide, with the second starting at left
            // 320.
            Assert.Equal("310x420", Size("webView1"));
            Assert.Equal("310x420", Size("webView2"));
            Assert.Equal(320, Left("webView2"));

            phone.Bar("resize");
            // Resize doubles the width to 620 and shifts the second pane's left to 640.
            Assert.Equal("620x420", Size("webView2"));
            Assert.Equal(640, Left("webView2"));
            // The doubled state survives rotation: portrait shows the doubled height of 560, and
            // landscape shows the doubled width of 620 again.
            phone.Rotate(PageOrientation.PortraitUp);
            Assert.Equal("456x560", Size("webView1"));
            Assert.Equal(815, Top("webView2"));
            phone.Rotate(PageOrientation.LandscapeLeft);
            Assert.Equal("620x420", Size("webView1"));

            phone.Bar("resize");
            Assert.Equal("310x420", Size("webView2"));
            Assert.Equal(320, Left("webView2"));
            phone.Rotate(PageOrientation.PortraitUp);
            Assert.Equal("456x280", Size("webView1"));
            // Back in portrait at normal size, the second browser's left margin returns to 0, so
            // the landscape offset does not carry over.
            Assert.Equal(0, Left("webView2"));
        }
    }
}
