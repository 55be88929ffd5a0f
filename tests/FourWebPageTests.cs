using Microsoft.Phone.Controls;
using Xunit;

namespace _4BrowsersWinPhone.Tests
{
    public class FourWebPageTests : PhoneTest
    {
        /// <summary>
        /// xUnit makes a new instance for each fact, so every test begins on the four-pane page
        /// after this tap.
        /// </summary>
        public FourWebPageTests()
        {
            phone.Tap("4 Browsers");
        }

        [Fact]
        public void EachPaneOpensOnItsDefaultHomePage()
        {
            AssertShows("http://www.google.com/", "web1TextBox", "webView1");
            AssertShows("http://www.google.com/", "web2TextBox", "webView2");
            AssertShows("http://www.yahoo.com/", "web3TextBox", "webView3");
            AssertShows("http://www.facebook.com/", "web4TextBox", "webView4");
        }

        [Fact]
        public void TheAppBarDoesNothingBeforeAPaneIsTapped()
        {
            // No pane has been tapped yet, so typing and the bar's buttons leave pane 3 on its
            // home page, and set home page shows no message.
            phone.Type("web3TextBox", "example.org");
            phone.Bar("refresh");
            phone.Bar("home");
            phone.Bar("set home page");
            Assert.Equal("http://www.yahoo.com/", Address("webView3"));
            Assert.DoesNotContain("message", phone.Screen());
        }

        [Fact]
        public void TheAppBarActsOnTheTappedPaneOnly()
        {
            // Tapping a browser makes its pane the one the application bar acts on.
            phone.Tap("webView3");
            Go("web3TextBox", "example.org");
            AssertShows("http://example.org/", "web3TextBox", "webView3");
            Assert.Equal("http://www.google.com/", Address("webView1"));

            phone.Bar("back");
            AssertShows("http://www.yahoo.com/", "web3TextBox", "webView3");
            phone.Bar("next");
            AssertShows("http://example.org/", "web3TextBox", "webView3");
            phone.Type("web3TextBox", "example.net");
            // Refresh loads the address now in the box, not the page last shown.
            phone.Bar("refresh");
            AssertShows("http://example.net/", "web3TextBox", "webView3");
            phone.Bar("home");
            AssertShows("http://www.yahoo.com/", "web3TextBox", "webView3");

            // Tapping a pane's text box also selects that pane, and back then leaves pane 3 where
            // it was.
            phone.Tap("web1TextBox");
            Go("web1TextBox", "example.com");
            phone.Bar("back");
            AssertShows("http://www.google.com/", "web1TextBox", "webView1");
            AssertShows("http://www.yahoo.com/", "web3TextBox", "webView3");
        }

        [Fact]
        public void SetHomePageSavesTheFocusedPaneForTheNextStart()
        {
            phone.Tap("web4TextBox");
            Go("web4TextBox", "example.org");
            phone.Bar("set home page");
            Assert.Contains("message: Saved HomePage 4", phone.Screen());

            StartApp();
            phone.Tap("4 Browsers");
            AssertShows("http://example.org/", "web4TextBox", "webView4");
            Assert.Equal("http://www.yahoo.com/", Address("webView3"));
        }

        [Fact]
        public void ResizeTogglesTheEnlargedLayout()
        {
            phone.Bar("resize");
            // The first resize doubles a pane from 228x280 to 456x560, and the second brings it
            // back.
            Assert.Equal("456x560", Size("webView1"));
            Assert.Equal("920x1380", Size("mainlayout"));
            phone.Bar("resize");
            Assert.Equal("228x280", Size("webView4"));
            Assert.Equal("460x696", Size("mainlayout"));
        }

        [Fact]
        public void TurningThePhoneKeepsTheNormalOrEnlargedLayout()
        {
            phone.Rotate(PageOrientation.LandscapeLeft);
            Assert.Equal("310x170", Size("webView2"));
            phone.Bar("resize");
            Assert.Equal("620x410", Size("webView2"));

            // Turning back to portrait keeps the enlarged layout: 456x560 rather than the normal
            // 228x280.
            phone.Rotate(PageOrientation.PortraitUp);
            Assert.Equal("456x560", Size("webView2"));
            Assert.Equal(125, ((System.Windows.FrameworkElement)phone.Page.FindName("web2TextBox")).Margin.Top);
            phone.Bar("resize");
            Assert.Equal("228x280", Size("webView2"));

            phone.Bar("resize");
            phone.Rotate(PageOrientation.LandscapeRight);
            Assert.Equal("620x410", Size("webView3"));
            phone.Bar("resize");
            Assert.Equal("310x170", Size("webView3"));
        }

        [Fact]
        public void ALinkFollowedInAPaneIsRecordedInItsHistory()
        {
            // Two seconds pass first, so a running DispatcherTimer with an interval of up to two
            // seconds has ticked before the link is followed.
            phone.Wait(2);
            phone.Link("webView2", "http://example.net/");
            AssertShows("http://example.net/", "web2TextBox", "webView2");

            // The link was not requested by the app but must still enter pane 2's history, so back
            // returns to Google.
            phone.Tap("webView2");
            phone.Bar("back");
            AssertShows("http://www.google.com/", "web2TextBox", "webView2");
        }
    }
}
