/*
 * Acts as a menu page. Its three click handlers each navigate to a different page given as a
 * relative URI, and the constructor only loads the page's controls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace _4BrowsersWinPhone
{
    public partial class MainPage : PhoneApplicationPage
    {

        public MainPage()
        {
            InitializeComponent();
        }


        private void FourWebButton_Click(object sender, RoutedEventArgs e)
        {
            // Navigate places this page on the back stack, so the phone's Back button returns here
            // from the opened page.
            NavigationService.Navigate(new Uri("/FourWebPage.xaml", UriKind.Relative));

        }

        private void SingleWebButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/SingleWebPage.xaml", UriKind.Relative));
        }

        private void TwoWebButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/TwoWebPage.xaml", UriKind.Relative));
        }

    }
}
