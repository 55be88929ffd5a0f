/*
 * Checks how the app comes back after the phone leaves it. After a tombstone, a new page object
 * must show each pane's last address. After a plain leave, the same page object keeps its address
 * and history. A homepage saved from the app bar is what a fresh start opens.
 */
using System.Windows.Controls;
using Xunit;

namespace _4BrowsersWinPhone.Tests
{
    public class LeavingTests : PhoneTest
    {
        [Fact]
        public void AfterTombstoningTheNewPageRefillsEachBoxFromApp()
        {
            phone.Tap("4 Browsers");
            phone.Tap("webView2");
            Go("web2TextBox", "example.org");
            // Kept so the page after returning can be compared by reference.
            Page before = phone.Page;

            phone.Tombstone();
            phone.Return();

            // NotSame proves the page was rebuilt, so the addresses below cannot be left over in
            // the old page's controls.
            Assert.NotSame(before, phone.Page);
            AssertShows("http://www.google.com/", "web1TextBox", "webView1");
            AssertShows("http://example.org/", "web2TextBox", "webView2");
            AssertShows("http://www.yahoo.com/", "web3TextBox", "webView3");
            AssertShows("http://www.facebook.com/", "web4TextBox", "webView4");
            phone.Back();
            Assert.IsType<MainPage>(phone.Page);

            // The two-browser page still opens on its own two defaults after the restore.
            phone.Tap("2 Browsers");
            AssertShows("http://www.google.com/", "web1TextBox", "webView1");
            AssertShows("http://www.yahoo.com/", "web2TextBox", "webView2");
        }

        [Fact]
        public void AfterAPauseThePageKeepsItsStateAndHistory()
        {
            phone.Tap("1 Browser");
            Go("webTextBox", "example.org");
            Page before = phone.Page;

            phone.Leave();
            phone.Return();

            Assert.Same(before, phone.Page);
            AssertShows("http://example.org/", "webTextBox", "webView");
            phone.Bar("back");
            AssertShows("http://www.google.com/", "webTextBox", "webView");
        }

        [Fact]
        public void ASavedHomepageIsWhereTheNextStartOpens()
        {
            phone.Tap("1 Browser");
            Go("webTextBox", "example.org");
            phone.Bar("set homepage");

            // StartApp builds a new Phone and App on the same storage folder, so only what was
            // saved there can carry example.org into the new start.
            StartApp();
            phone.Tap("1 Browser");
            AssertShows("http://example.org/", "webTextBox", "webView");
        }
    }
}
