/*
 * A one-browser phone page that loads the address typed into a text box, keeps its own back and
 * forward history, and stores a homepage in isolated storage settings. loadPage turns the text
 * into a URI and navigates webView. web1_LoadCompleted then records the loaded address in sites at
 * index counter and writes it back into the text box, and the Back and Next buttons read from
 * there. When the user leaves the page, the text box is saved into the App object, and it is
 * restored and reloaded when the app comes back from tombstoning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.IO.IsolatedStorage;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;


namespace _4BrowsersWinPhone
{
    public partial class SingleWebPage : PhoneApplicationPage
    {
	public SingleWebPage()
	{
	    InitializeComponent();

	    // In landscape, the web view grows to 667 wide and 384 high and the text box widens to
	    // 600, over half a second. Any other orientation runs the same animations in reverse. The
	    // From values are fixed, so each animation starts from those sizes whatever the controls
	    // show.
	    OrientationChanged += (s, e) =>
	    {
		if (e.Orientation == PageOrientation.LandscapeLeft ||
		    e.Orientation == PageOrientation.LandscapeRight ||
		    e.Orientation == PageOrientation.Landscape)
		{
		    DoubleAnimation myWidthDoubleAnimation = new DoubleAnimation();
		    myWidthDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.50));

		    DoubleAnimation myHeightDoubleAnimation = new DoubleAnimation();
		    myHeightDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.50));

		    DoubleAnimation myTextDoubleAnimation = new DoubleAnimation();
		    myTextDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.50));

		    Storyboard myStoryboard = new Storyboard();
		    myStoryboard.Duration = new Duration(TimeSpan.FromSeconds(0.50));
		    myStoryboard.Children.Add(myWidthDoubleAnimation);
		    myStoryboard.Children.Add(myHeightDoubleAnimation);
		    myStoryboard.Children.Add(myTextDoubleAnimation);

		    Storyboard.SetTarget(myWidthDoubleAnimation, webView);
		    Storyboard.SetTarget(myHeightDoubleAnimation, webView);
		    Storyboard.SetTarget(myTextDoubleAnimation, webTextBox);

		    Storyboard.SetTargetProperty(myWidthDoubleAnimation, new PropertyPath("(Width)"));
		    myWidthDoubleAnimation.From = 456;
		    myWidthDoubleAnimation.To = 667;

		    Storyboard.SetTargetProperty(myHeightDoubleAnimation, new PropertyPath("(Height)"));
		    myHeightDoubleAnimation.From = 597;
		    myHeightDoubleAnimation.To = 384;

		    Storyboard.SetTargetProperty(myTextDoubleAnimation, new PropertyPath("(Width)"));
		    myTextDoubleAnimation.From = 456;
		    myTextDoubleAnimation.To = 600;


		    myStoryboard.Begin();
		}
		else
		{
		    DoubleAnimation myWidthDoubleAnimation = new DoubleAnimation();
		    myWidthDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.50));

		    DoubleAnimation myHeightDoubleAnimation = new DoubleAnimation();
		    myHeightDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.50));

		    DoubleAnimation myTextDoubleAnimation = new DoubleAnimation();
		    myTextDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.50));

		    Storyboard myStoryboard = new Storyboard();
		    myStoryboard.Duration = new Duration(TimeSpan.FromSeconds(0.50));
		    myStoryboard.Children.Add(myWidthDoubleAnimation);
		    myStoryboard.Children.Add(myHeightDoubleAnimation);
		    myStoryboard.Children.Add(myTextDoubleAnimation);

		    Storyboard.SetTarget(myWidthDoubleAnimation, webView);
		    Storyboard.SetTarget(myHeightDoubleAnimation, webView);
		    Storyboard.SetTarget(myTextDoubleAnimation, webTextBox);

		    Storyboard.SetTargetProperty(myWidthDoubleAnimation, new PropertyPath("(Width)"));
		    myWidthDoubleAnimation.From = 667;
		    myWidthDoubleAnimation.To = 456;

		    Storyboard.SetTargetProperty(myHeightDoubleAnimation, new PropertyPath("(Height)"));
		    myHeightDoubleAnimation.From = 384;
		    myHeightDoubleAnimation.To = 597;

		    Storyboard.SetTargetProperty(myTextDoubleAnimation, new PropertyPath("(Width)"));
		    myTextDoubleAnimation.From = 600;
		    myTextDoubleAnimation.To = 456;

		    myStoryboard.Begin();

		}
	    };

	    // settings must be assigned before the LoadHomePage call below, which reads the homepage
	    // through GetValueOrDefault.
	    settings = IsolatedStorageSettings.ApplicationSettings;
	    sites = new List<string>();

	    // Every second the LoadCompleted handler is attached again, in place of the one the tick
	    // before attached, so it is there for loads that loadPage did not start.
	    dispatcherTimer = new DispatcherTimer();
	    dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
	    dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
	    dispatcherTimer.Start();
	    LoadHomePage();
	}

	private const string Web1HomePageSettingKeyName = "Web1HomePage";
	private const string Web1HomePageSettingDefault = "www.google.com";

	private DispatcherTimer dispatcherTimer;
	private List<string> sites;
	/// <summary>
	/// Index into sites of the page being shown. -1 means no page has been recorded yet.
	/// </summary>
	private int counter = -1;
	private IsolatedStorageSettings settings;

	void dispatcherTimer_Tick(object sender, EventArgs e)
	{
	    // Removal matches by target and method, so it takes out a copy attached earlier. The add
	    // then puts one back, which keeps the count from growing each tick.
	    webView.LoadCompleted -= new LoadCompletedEventHandler(web1_LoadCompleted);
	    webView.LoadCompleted += new LoadCompletedEventHandler(web1_LoadCompleted);
	}

	protected override void OnNavigatedFrom(NavigationEventArgs e)
	{

	    base.OnNavigatedFrom(e);
	    App app = Application.Current as App;
	    // Saved so that OnNavigatedTo can restore the address after tombstoning.
	    app.website1 = webTextBox.Text;
	}

	protected override void OnNavigatedTo(NavigationEventArgs e)
	{
	    base.OnNavigatedTo(e);

	    App app = Application.Current as App;
	    // Only a tombstoned app has lost the page's state, so only then is the address restored
	    // and reloaded.
	    if (app.isTombstoned)
	    {
		webTextBox.Text = app.website1;
		loadPage();
	    }
	    app.isInBackground = false;
	}

	private void loadPage()
	{
	    webView.LoadCompleted += new LoadCompletedEventHandler(web1_LoadCompleted);

	    // A malformed address throws UriFormatException, which derives from FormatException. The
	    // catch drops it, so nothing loads and no error is shown.
	    try
	    {
		// With empty text, nothing is navigated.
		if (webTextBox.Text != "")
		{
		    string prefix = webTextBox.Text.Length >= 7 ? webTextBox.Text.Substring(0, 7) : webTextBox.Text;

		    //Checks to see if input from text box is valid URI
		    if (prefix.Contains("http://") || prefix.Contains("https:/"))
		    {
			Uri uri = new Uri(webTextBox.Text);
			webView.Navigate(uri);
		    }
		    else
		    {
			Uri uri = new Uri("http://" + webTextBox.Text);
			webView.Navigate(uri);
		    }
		}

	    }
	    catch (FormatException)
	    {
	    }

	}

	private void web1_LoadCompleted(object sender, NavigationEventArgs e)
	{

	    // Detached so that it runs once per load, until loadPage or the timer attaches it again.
	    webView.LoadCompleted -= new LoadCompletedEventHandler(web1_LoadCompleted);

	    if (webTextBox.Text.Equals(e.Uri.ToString()))
	    {
		//Do nothing because no new page was loaded
	    }
	    else
	    {

		// Example: sites is [a,b,c] with counter 0 after two Backs. Loading d sets counter to 1
		// and sites to [a,d,b,c]. At the end of the list the address is appended instead.
		if (counter + 1 < sites.Count)
		{
		    counter += 1;
		    sites.Insert(counter, e.Uri.ToString());
		}
		else
		{
		    counter += 1;
		    sites.Add(e.Uri.ToString());
		}
		// Writing the full address back lets a Refresh, Back or Next of the same page match the
		// check above.
		webTextBox.Text = e.Uri.ToString();

	    }

	}

	public bool AddOrUpdateValue(string Key, Object value)
	{
	    bool valueChanged = false;

	    if (settings.Contains(Key))
	    {
		// Both sides are typed object, so != compares references, not string content. A new string
		// equal in value to the stored one can still count as changed.
		if (settings[Key] != value)
		{
		    settings[Key] = value;
		    valueChanged = true;
		}
	    }
	    else
	    {
		settings.Add(Key, value);
		valueChanged = true;
	    }
	    return valueChanged;
	}

	public T GetValueOrDefault<T>(string Key, T defaultValue)
	{
	    T value;

	    if (settings.Contains(Key))
	    {
		// The cast throws InvalidCastException if the stored value is not a T.
		value = (T)settings[Key];
	    }

	    else
	    {
		value = defaultValue;
	    }

	    return value;
	}

	public void Save()
	{
	    // Persists changes made through AddOrUpdateValue to isolated storage.
	    settings.Save();
	}

	private void LoadHomePage()
	{
	    webTextBox.Text = GetValueOrDefault(Web1HomePageSettingKeyName, Web1HomePageSettingDefault);
	    loadPage();
	}

	private void BackAppBarButton_Click(object sender, EventArgs e)
	{
	    // At the oldest entry (or with no history) counter stays where it was and nothing loads.
	    counter = counter - 1;
	    if (counter < 0)
	    {
		counter = counter + 1;
	    }
	    else
	    {
		webTextBox.Text = sites[counter];
		loadPage();
	    }

	}


	private void RefreshAppBarButton_Click(object sender, EventArgs e)
	{
	    loadPage();
	}

	private void NextAppBarButton_Click(object sender, EventArgs e)
	{
	    counter = counter + 1;
	    // Example: with three sites and counter 2, counter becomes 3 and is clamped back to 2, so
	    // nothing loads. With an empty list it returns to -1.
	    if (counter >= sites.Count)
	    {
		counter = sites.Count - 1;
	    }
	    else
	    {
		webTextBox.Text = sites[counter];
		loadPage();
	    }

	}

	private void WebTexBox_KeyDown(object sender, KeyEventArgs e)
	{
	    // Only the Enter key starts a load.
	    if (e.Key == Key.Enter)
	    {
		loadPage();
	    }

	}

	private void Homepage1Button_Click(object sender, EventArgs e)
	{
	    LoadHomePage();
	}

	private void SetHomepageButton_Click(object sender, EventArgs e)
	{
	    // Only a new or changed value is saved and confirmed to the user.
	    if (AddOrUpdateValue(Web1HomePageSettingKeyName, webTextBox.Text))
	    {
		Save();
		MessageBox.Show("Saved Homepage");
	    }

	}

    }
}
