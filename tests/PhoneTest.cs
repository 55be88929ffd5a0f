using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;
using WindowsPhone;
using Xunit;

// The phone and the app keep their state in statics (Application.Current, the settings, the timers).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _4BrowsersWinPhone.Tests
{
    /// <summary>Each test starts the app on the menu, in a phone whose isolated storage is empty.</summary>
    public abstract class PhoneTest : IDisposable
    {
        protected readonly string storage = Path.Combine(Path.GetTempPath(), "4browsers-" + Guid.NewGuid());
        protected Phone phone;

        protected PhoneTest()
        {
            StartApp();
        }

        public void Dispose()
        {
            if (Directory.Exists(storage))
            {
                Directory.Delete(storage, true);
            }
        }

        /// <summary>Starts the app afresh, on the same isolated storage.</summary>
        protected void StartApp()
        {
            phone = new Phone(() => new App(), storage);
            phone.Start("/MainPage.xaml");
        }

        protected string Box(string name) => ((TextBox)phone.Page.FindName(name)).Text;

        protected string Address(string browser) => ((WebBrowser)phone.Page.FindName(browser)).Source.ToString();

        protected string Size(string name)
        {
            FrameworkElement element = (FrameworkElement)phone.Page.FindName(name);
            return element.Width + "x" + element.Height;
        }

        protected double Left(string name) => ((FrameworkElement)phone.Page.FindName(name)).Margin.Left;

        protected double Top(string name) => ((FrameworkElement)phone.Page.FindName(name)).Margin.Top;

        protected void Go(string box, string text)
        {
            phone.Type(box, text);
            phone.Key(box, Key.Enter);
        }

        /// <summary>The box and its browser both show the address.</summary>
        protected void AssertShows(string address, string box, string browser)
        {
            Assert.Equal(address, Box(box));
            Assert.Equal(address, Address(browser));
        }
    }
}
