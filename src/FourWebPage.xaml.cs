/*
 * Drives a page of four web browsers, each with its own home page saved under a settings key and a
 * fallback host name. load_data_to_browsers reads the four home pages from isolated storage
 * settings, navigates each browser to one of them and seeds that browser's history list and
 * counter. Because of this, settings and the four lists must be set up before it runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Threading;
using System.Collections.Generic;
using System.IO.IsolatedStorage;


namespace _4BrowsersWinPhone
{
	public partial class FourWebPage : PhoneApplicationPage
	{
		private const string Web1HomePageSettingKeyName = "Web1HomePage";
		private const string Web2HomePageSettingKeyName = "Web2HomePage";
		private const string Web3HomePageSettingKeyName = "Web3HomePage";
		private const string Web4HomePageSettingKeyName = "Web4HomePage";

		private const string Web1HomePageSettingDefault = "www.google.com";
		private const string Web2HomePageSettingDefault = "www.google.com";
		private const string Web3HomePageSettingDefault = "www.yahoo.com";
		private const string Web4HomePageSettingDefault = "www.facebook.com";

		private DispatcherTimer dispatcherTimer;
		/// <summary>
		/// Each sitesN list and counterN pair tracks one browser's visited addresses. The counter
		/// rises with every add, so after loading it is 1.
		/// </summary>
		private List<string> sites;
		private int counter = 0;
		private List<string> sites2;
		private int counter2 = 0;
		private List<string> sites3;
		private int counter3 = 0;
		private List<string> sites4;
		private int counter4 = 0;
		private IsolatedStorageSettings settings;

		//Variables for if the webpage is currently focused, currently used for determining which page to update with pull down refresh
		private bool Web1IsFocus;
		private bool Web2IsFocus;
		private bool Web3IsFocus;
		private bool Web4IsFocus;
		//Variable for if the website is currently full screen

		private bool fullscreen;

		//Variables for determining the orientation of the device and the initial width and height of the layout relative to its parents
		private bool landscape;
		private double mainLayoutWidth;
		private double mainLayoutHeight;

		//Controls of the page layout
		internal Grid LayoutRoot;
		internal Grid ContentPanel;
		internal ScrollViewer scrollView;
		internal Grid mainlayout;
		internal Grid web1Layout;
		internal TextBox web1TextBox;
		internal WebBrowser webView1;
		internal Grid web3Layout;
		internal TextBox web3TextBox;
		internal WebBrowser webView3;
		internal Grid web2Layout;
		internal TextBox web2TextBox;
		internal WebBrowser webView2;
		internal Grid web4Layout;
		internal TextBox web4TextBox;
		internal WebBrowser webView4;

		private void load_data_to_browsers()
		{
			// Reads through the indexer, so each key must already be stored. The as cast gives
			// null for a non-string value.
			string home = settings[FourWebPage.Web1HomePageSettingKeyName] as string;
			this.webView1.Navigate(new Uri("http://" + home));

			string home2 = settings[FourWebPage.Web2HomePageSettingKeyName] as string;
			this.webView2.Navigate(new Uri("http://" + home2));

			string home3 = settings[FourWebPage.Web3HomePageSettingKeyName] as string;
			this.webView3.Navigate(new Uri("http://" + home3));

			string home4 = settings[FourWebPage.Web4HomePageSettingKeyName] as string;
			this.webView4.Navigate(new Uri("http://" + home4));

			this.sites.Add(home);
			this.counter++;

			this.sites2.Add(home2);
			this.counter2++;

			this.sites3.Add(home3);
			this.counter3++;

			this.sites4.Add(home4);
			this.counter4++;
		
		}

	}
}
