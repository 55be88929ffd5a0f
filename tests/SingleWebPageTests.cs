/*
 * Drives the one-browser page by taps, typing, keys and app-bar buttons, and checks that its
 * address box and browser agree after each step. The tests cover menu navigation, address entry
 * with http put in front, the back and next history, refresh, saving and loading a homepage, sizes
 * on rotation and links followed inside the browser. The constructor opens the page from the menu,
 * so each test starts on google.com with one history entry and a fresh storage.
 */
using System.Windows.Input;
using Microsoft.Phone.Controls;
using Xunit;

namespace _4BrowsersWinPhone.Tests
{
    public class SingleWebPageTests : PhoneTest
    {
        public SingleWebPageTests()
        {
            phone.Tap("1 Browser");
        }

        [Fact]
        public void MenuOpensEachPageAndTheBackKeyReturnsToIt()
        {
            Assert.IsType<SingleWebPage>(phone.Page);
            phone.Back();
            Assert.IsType<MainPage>(phone.Page);
            // Screen() is matched as text, so this checks the button's name and caption as the
            // screen reports them.
            Assert.Contains("web2Button: [2 Browsers]", phone.Screen());
            phone.Tap("2 Browsers");
            Assert.IsType<TwoWebPage>(phone.Page);
            phone.Back();
            phone.Tap("4 Browsers");
            Assert.IsType<FourWebPage>(phone.Page);
        }

        [Fact]
        public void OpensOnTheDefaultHomePage()
        {
            AssertShows("http://www.google.com/", "webTextBox", "webView");
        }

        [Fact]
        public void EnterGoesToTheAddressPuttingHttpInFrontOnlyWhenMissing()
        {
            Go("webTextBox", "example.org");
            AssertShows("http://example.org/", "webTextBox", "webView");

            Go("webTextBox", "https://example.com/a");
            // Only the browser is asserted here: an https address loads as typed, showing http is
            // added only when no scheme is present.
            Assert.Equal("https://example.com/a", Address("webView"));
        }

        [Fact]
        public void AnEmptyBoxAnInvalidAddressOrAnotherKeyLoadsNothing()
        {
            // Each case below leaves the browser on the start page: an empty box, text that is not
            // an address, and a key other than Enter after typing.
            Go("webTextBox", "");
            Assert.Equal("http://www.google.com/", Address("webView"));

            Go("webTextBox", "not an address");
            Assert.Equal("http://www.google.com/", Address("webView"));

            phone.Type("webTextBox", "example.org");
            phone.Key("webTextBox", Key.Space);
            Assert.Equal("http://www.google.com/", Address("webView"));
        }

        [Fact]
        public void BackAndNextWalkTheHistoryAndStopAtEitherEnd()
        {
            Go("webTextBox", "example.org");
            phone.Bar("back");
            AssertShows("http://www.google.com/", "webTextBox", "webView");
            // A second back at the oldest entry stays put instead of failing.
            phone.Bar("back");
            AssertShows("http://www.google.com/", "webTextBox", "webView");

            phone.Bar("next");
            AssertShows("http://example.org/", "webTextBox", "webView");
            // Likewise a second next at the newest entry keeps example.org.
            phone.Bar("next");
            AssertShows("http://example.org/", "webTextBox", "webView");
            phone.Bar("back");
            AssertShows("http://www.google.com/", "webTextBox", "webView");
        }

        [Fact]
        public void APageOpenedInTheMiddleOfTheHistoryGoesRightAfterTheCurrentEntry()
        {
            Go("webTextBox", "a.example");
            Go("webTextBox", "b.example");
            phone.Bar("back");
            phone.Bar("back");
            // After two backs the history is google, a, b with google current; c goes right after
            // google, giving google, c, a, b. So two nexts reach a then b, and two backs from b
            // return to c.
            Go("webTextBox", "c.example");

            phone.Bar("next");
            AssertShows("http://a.example/", "webTextBox", "webView");
            phone.Bar("next");
            AssertShows("http://b.example/", "webTextBox", "webView");
            phone.Bar("back");
            phone.Bar("back");
            AssertShows("http://c.example/", "webTextBox", "webView");
        }

        [Fact]
        public void RefreshLoadsWhatIsInTheBox()
        {
            phone.Type("webTextBox", "example.org");
            // Refresh takes the box's text without Enter, so the typed address loads rather than
            // the browser's current page.
            phone.Bar("refresh");
            AssertShows("http://example.org/", "webTextBox", "webView");
        }

        [Fact]
        public void SetHomepageSavesTheBoxAndHomepageLoadsIt()
        {
            Go("webTextBox", "example.org");
            phone.Bar("set homepage");
            Assert.Contains("message: Saved Homepage", phone.Screen());

            Go("webTextBox", "example.net");
            // The saved homepage wins over the current example.net.
            phone.Bar("homepage");
            AssertShows("http://example.org/", "webTextBox", "webView");
        }

        [Fact]
        public void HomepageWithoutASavedOneLoadsTheDefault()
        {
            Go("webTextBox", "example.org");
            // Nothing was saved in this test's fresh storage, so homepage falls back to
            // google.com.
            phone.Bar("homepage");
            AssertShows("http://www.google.com/", "webTextBox", "webView");
        }

        [Fact]
        public void TurningThePhoneResizesTheBrowserAndTheBox()
        {
            phone.Rotate(PageOrientation.LandscapeLeft);
            // Sizes read as width x height; a NaN height means the box's Height is unset, so it
            // sizes itself.
            Assert.Equal("667x384", Size("webView"));
            Assert.Equal("600xNaN", Size("webTextBox"));

            phone.Rotate(PageOrientation.PortraitUp);
            Assert.Equal("456x597", Size("webView"));
            Assert.Equal("456xNaN", Size("webTextBox"));
        }

        [Fact]
        public void ALinkFollowedInTheBrowserIsRecordedOnceTheTimerHasTicked()
        {
            phone.Link("webView", "http://example.net/");
            // A link before the timer has ticked is not recorded, so the box still shows
            // google.com.
            Assert.Equal("http://www.google.com/", Box("webTextBox"));

            // After the wait the second link is recorded, and back returns to google.com, not
            // example.net, showing the first link never entered the history.
            phone.Wait(1);
            phone.Link("webView", "http://example.com/");
            AssertShows("http://example.com/", "webTextBox", "webView");
            phone.Bar("back");
            AssertShows("http://www.google.com/", "webTextBox", "webView");
        }
    }
}
