/*
 * Runs four web views side by side, each paired with an address text box, its own history list and
 * index, a home-page setting and a focus flag. A tap on a view or its box sets that pane's flag,
 * and the app-bar handlers (back, next, refresh, home, set home) act on the first pane whose flag
 * is set. Navigation starts in a loadPage method, which attaches the pane's load handler and
 * navigates. The handler then records the loaded address in the pane's history unless it equals
 * the box text, so moves back and forward through history are not recorded again. Page navigation
 * events copy the four box texts to the App object and reload them after tombstoning, and home
 * pages go through a key-value settings store.
 */
namespace _4BrowsersWinPhone
{
    using System;
    using System.Linq;
    using System.IO.IsolatedStorage;
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Phone.Controls;

    public partial class FourWebPage : PhoneApplicationPage
    {
        /// <summary>
        /// Re-attaches all four load handlers, because each handler detaches itself after one load.
        /// Without this, loads that loadPage did not start would not be recorded in history. Each
        /// tick first removes the one it attached before, so ticks do not pile handlers up.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // A delegate built here equals one built earlier for the same method on this page, so
            // -= finds and removes that one; when none is attached, -= does nothing.
            webView1.LoadCompleted -= new System.Windows.Navigation.LoadCompletedEventHandler(web1_LoadCompleted);
            webView1.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(web1_LoadCompleted);
            webView2.LoadCompleted -= new System.Windows.Navigation.LoadCompletedEventHandler(web2_LoadCompleted);
            webView2.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(web2_LoadCompleted);
            webView3.LoadCompleted -= new System.Windows.Navigation.LoadCompletedEventHandler(web3_LoadCompleted);
            webView3.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(web3_LoadCompleted);
            webView4.LoadCompleted -= new System.Windows.Navigation.LoadCompletedEventHandler(web4_LoadCompleted);
            webView4.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(web4_LoadCompleted);
        }
      



        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // Pass value to PhoneApplication's Properties dictionary.
            App app = Application.Current as App;
            // Only the four box texts are handed over; the history lists and counters are not.
            app.website1 = web1TextBox.Text;
            app.website2 = web2TextBox.Text;
            app.website3 = web3TextBox.Text;
            app.website4 = web4TextBox.Text;
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            App app = Application.Current as App;
            // Boxes are refilled and reloaded only when the App reports tombstoning; on any other
            // arrival the boxes and views are left as they are.
            if (app.isTombstoned)
            {
                // Retrieve the value from the PhoneApplication's Properties dictionary.
                web1TextBox.Text = app.website1;
                // Each box is filled before its loadPage call, because loadPage reads the address
                // from the box.
                loadPage1();
                web2TextBox.Text = app.website2;
                loadPage2();
                web3TextBox.Text = app.website3;
                loadPage3();
                web4TextBox.Text = app.website4;
                loadPage4();
            }
            // Cleared on every arrival, tombstoned or not.
            app.isInBackground = false;
        }
        private void loadPage1()
        {
            // Attached before navigating so the coming load is caught; the handler detaches itself
            // when it runs. It is attached even when the box is empty or the text fails to parse,
            // so it then waits for whatever load comes next.
            webView1.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(web1_LoadCompleted);
            // Uri throws UriFormatException, a FormatException, for text it cannot parse; that is
            // swallowed below, so a bad address leaves the view on its current page with no
            // message.
            try
            {
                if (web1TextBox.Text != "")
                {
                    string prefix = web1TextBox.Text.Length >= 7 ? web1TextBox.Text.Substring(0, 7) : web1TextBox.Text;
                    if (prefix.Contains("http://") || prefix.Contains("https:/"))
                    {
                        // Build a domain. 
                        Uri uri = new Uri(web1TextBox.Text);
                        webView1.Navigate(uri);
                    }
                    else
                    {
                        // Build a domain. 
                        Uri uri = new Uri("http://" + web1TextBox.Text);
                        webView1.Navigate(uri);
                    }
                }
            }
            catch (FormatException)
            {
            }
        }
        private void web1_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            webView1.LoadCompleted -= new System.Windows.Navigation.LoadCompletedEventHandler(web1_LoadCompleted);
            if (web1TextBox.Text.Equals(e.Uri.ToString())) { return; }//This is not an OnClick Event because it is an OnLoad webpage load event
    
            // If the index is before the last entry, the new address goes right after it and later
            // entries shift up; otherwise it is appended. Example: with three entries and the
            // counter at 0, a new load sets the counter to 1 and makes the list four long, with
            // the old entries now at 0, 2 and 3.
            if (counter + 1 < sites.Count)
            {
                counter++;
                sites.Insert(counter, e.Uri.ToString());
            }
            else
            {
                counter++;
                sites.Add(e.Uri.ToString());
            }
            // The box now holds the address as loaded, so a refresh of this page matches it and is
            // not recorded again.
            web1TextBox.Text = e.Uri.ToString();
        }
        private void loadPage2()
        {
            // Same steps as loadPage1, for the second view.
            webView2.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(web2_LoadCompleted);
            try
            {
                if (web2TextBox.Text != "")
                {
                    string prefix = web2TextBox.Text.Length >= 7 ? web2TextBox.Text.Substring(0, 7) : web2TextBox.Text;
                    if (prefix.Contains("http://") || prefix.Contains("https:/"))
                    {
                        // Build a domain. 
                        Uri uri = new Uri(web2TextBox.Text);
                        webView2.Navigate(uri);
                    }
                    else
                    {
                        // Build a domain. 
                        Uri uri = new Uri("http://" + web2TextBox.Text);
                        webView2.Navigate(uri);
                    }
                }
            }
            catch (FormatException)
            {
            }
        }
        private void web2_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Same recording rules as web1_LoadCompleted, on sites2 and counter2.
            webView2.LoadCompleted -= new System.Windows.Navigation.LoadCompletedEventHandler(web2_LoadCompleted);
            if (web2TextBox.Text.Equals(e.Uri.ToString())) { return; }//This is not an OnClick Event because it is an OnLoad webpage load event

            if (counter2 + 1 < sites2.Count)
            {
                counter2++;
                sites2.Insert(counter2, e.Uri.ToString());
            }
            else
            {
                counter2++;
                sites2.Add(e.Uri.ToString());
            }
            web2TextBox.Text = e.Uri.ToString();
        }

        private void loadPage3()
        {
            // Same steps as loadPage1, for the third view.
            webView3.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(web3_LoadCompleted);
            try
            {
                if (web3TextBox.Text != "")
                {
                    string prefix = web3TextBox.Text.Length >= 7 ? web3TextBox.Text.Substring(0, 7) : web3TextBox.Text;
                    if (prefix.Contains("http://") || prefix.Contains("https:/"))
                    {
                        // Build a domain. 
                        Uri uri = new Uri(web3TextBox.Text);
                        webView3.Navigate(uri);
                    }
                    else
                    {
                        // Build a domain. 
                        Uri uri = new Uri("http://" + web3TextBox.Text);
                        webView3.Navigate(uri);
                    }
                }
            }
            catch (FormatException)
            {
            }
        }
        private void web3_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Same recording rules as web1_LoadCompleted, on sites3 and counter3.
            webView3.LoadCompleted -= new System.Windows.Navigation.LoadCompletedEventHandler(web3_LoadCompleted);
            if (web3TextBox.Text.Equals(e.Uri.ToString())) { return; }//This is not an OnClick Event because it is an OnLoad webpage load event

            if (counter3 + 1 < sites3.Count)
            {
                counter3++;
                sites3.Insert(counter3, e.Uri.ToString());
            }
            else
            {
                counter3++;
                sites3.Add(e.Uri.ToString());
            }
            web3TextBox.Text = e.Uri.ToString();
        }

        private void loadPage4()
        {
            // Same steps as loadPage1, for the fourth view.
            webView4.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(web4_LoadCompleted);
            try
            {
                if (web4TextBox.Text != "")
                {
                    string prefix = web4TextBox.Text.Length >= 7 ? web4TextBox.Text.Substring(0, 7) : web4TextBox.Text;
                    if (prefix.Contains("http://") || prefix.Contains("https:/"))
                    {
                        // Build a domain. 
                        Uri uri = new Uri(web4TextBox.Text);
                        webView4.Navigate(uri);
                    }
                    else
                    {
                        // Build a domain. 
                        Uri uri = new Uri("http://" + web4TextBox.Text);
                        webView4.Navigate(uri);
                    }
                }
            }
            catch (FormatException)
            {
            }
        }
        private void web4_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Same recording rules as web1_LoadCompleted, on sites4 and counter4.
            webView4.LoadCompleted -= new System.Windows.Navigation.LoadCompletedEventHandler(web4_LoadCompleted);
            if (web4TextBox.Text.Equals(e.Uri.ToString())) { return; }//This is not an OnClick Event because it is an OnLoad webpage load event

            if (counter4 + 1 < sites4.Count)
            {
                counter4++;
                sites4.Insert(counter4, e.Uri.ToString());
            }
            else
            {
                counter4++;
                sites4.Add(e.Uri.ToString());
            }
            web4TextBox.Text = e.Uri.ToString();
        }
    
        /// <summary>
        /// Returns true when the key was added or its value replaced, and false otherwise;
        /// SetHomePageButton_Click saves and shows its message only on true.
        /// </summary>
        public bool AddOrUpdateValue(string Key, Object value)
        {
            bool valueChanged = false;

            // If the key exists
            if (settings.Contains(Key))
            {
                // If the value has changed
                if (settings[Key] != value)
                {
                    // Store the new value
                    settings[Key] = value;
                    valueChanged = true;
                }
            }
            // Otherwise create the key.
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

            // If the key exists, retrieve the value.
            if (settings.Contains(Key))
            {
                // The stored value must be a T, or this cast throws InvalidCastException.
                value = (T)settings[Key];
            }
            // Otherwise, use the default value.
            else
            {
                value = defaultValue;
            }

            return value;
        }

        public void Save()
        {
            // Called only by SetHomePageButton_Click, and only after AddOrUpdateValue reports a
            // change.
            settings.Save();
        }
        private void LoadHomePage()
        {
            // Uses the default when no home page was saved for pane 1, then loads it like a typed
            // address. The load is recorded in history unless the stored text equals the loaded
            // address exactly.
            web1TextBox.Text = GetValueOrDefault<string>(Web1HomePageSettingKeyName, Web1HomePageSettingDefault);
            loadPage1();
        }

        private void LoadHomePage2()
        {
            // Same as LoadHomePage, for pane 2's key and default.
            web2TextBox.Text = GetValueOrDefault<string>(Web2HomePageSettingKeyName, Web2HomePageSettingDefault);
            loadPage2();
        }

        private void LoadHomePage3()
        {
            // Same as LoadHomePage, for pane 3's key and default.
            web3TextBox.Text = GetValueOrDefault<string>(Web3HomePageSettingKeyName, Web3HomePageSettingDefault);
            loadPage3();
        }

        private void LoadHomePage4()
        {
            // Same as LoadHomePage, for pane 4's key and default.
            web4TextBox.Text = GetValueOrDefault<string>(Web4HomePageSettingKeyName, Web4HomePageSettingDefault);
            loadPage4();
        }


        private void WebTexBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter loads whatever the first box holds; other keys only edit the text.
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                loadPage1();
            }
        }

        private void Web2TexBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter in the second box loads pane 2.
                loadPage2();
            }
        }

        /// <summary>
        /// Steps one entry back in the tapped view's history. At index 0 (or with no history), the
        /// counter stays where it was and no navigation starts.
        /// </summary>
        private void BackAppBarButton_Click(object sender, EventArgs e)
        {
            // Only the first pane whose flag is set is acted on; if no flag is set, the button
            // does nothing.
            if (Web1IsFocus)
            {
                // Decrement first and undo it if the counter went below zero. Example: with the
                // counter at 2, it becomes 1 and sites[1] loads. That load equals the box text, so
                // it is not recorded, and the counter stays at 1.
                counter--;
                if (counter < 0)
                {
                    counter++;
                    return;
                }
                // The entry goes through the box because loadPage reads its address from there.
                web1TextBox.Text = sites[counter];
                loadPage1();
            }
            else if (Web2IsFocus)
            {
                counter2--;
                if (counter2 < 0)
                {
                    counter2++;
                    return;
                }
                web2TextBox.Text = sites2[counter2];
                loadPage2();
            }
            else if (Web3IsFocus)
            {
                counter3--;
                if (counter3 < 0)
                {
                    counter3++;
                    return;
                }
                web3TextBox.Text = sites3[counter3];
                loadPage3();
            }
            else if (Web4IsFocus)
            {
                counter4--;
                if (counter4 < 0)
                {
                    counter4++;
                    return;
                }
                web4TextBox.Text = sites4[counter4];
                loadPage4();
            }
        }


        private void RefreshAppBarButton_Click(object sender, EventArgs e)
        {
            if (Web1IsFocus)
            {
                // Reloads the box text, which may differ from the shown page if the user edited
                // the box without pressing Enter.
                loadPage1();
            }
            else if (Web2IsFocus)
            {
                loadPage2();
            }
            else if (Web3IsFocus)
            {
                loadPage3();
            }
            else if (Web4IsFocus)
            {
                loadPage4();
            }
        }

        private void NextAppBarButton_Click(object sender, EventArgs e)
        {
            if (Web1IsFocus)
            {
                // Past the end, the counter is clamped to the last index and nothing loads.
                // Example: with three entries at index 2, the counter goes to 3 and is set back to
                // 2. With an empty list it ends at -1.
                counter++;

                if (counter >= sites.Count)
                {
                    counter = sites.Count - 1;
                    return;
                }
                web1TextBox.Text = sites[counter];
                loadPage1();
            }
            else if (Web2IsFocus)
            {
                counter2++;

                if (counter2 >= sites2.Count)
                {
                    counter2 = sites2.Count - 1;
                    return;
                }
                web2TextBox.Text = sites2[counter2];
                loadPage2();
            }
            else if (Web3IsFocus)
            {
                counter3++;

                if (counter3 >= sites3.Count)
                {
                    counter3 = sites3.Count - 1;
                    return;
                }
                web3TextBox.Text = sites3[counter3];
                loadPage3();
            }
            else if (Web4IsFocus)
            {
                counter4++;

                if (counter4 >= sites4.Count)
                {
                    counter4 = sites4.Count - 1;
                    return;
                }
                web4TextBox.Text = sites4[counter4];
                loadPage4();
            }
        }


        private void webView1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Tapping a view and tapping its box both make that pane the target of the app-bar
            // buttons. Each tap handler sets one flag and clears the other three.
            Web1IsFocus = true;
            Web2IsFocus = false;
            Web3IsFocus = false;
            Web4IsFocus = false;
        }

        private void webView2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = false;
            Web2IsFocus = true;
            Web3IsFocus = false;
            Web4IsFocus = false;
        }

        private void web1TextBox_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = true;
            Web2IsFocus = false;
            Web3IsFocus = false;
            Web4IsFocus = false;
        }

        private void web2TextBox_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = false;
            Web2IsFocus = true;
            Web3IsFocus = false;
            Web4IsFocus = false;
        }

        private void Web3TexBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter in the third box loads pane 3.
                loadPage3();
            }
        }

        private void web3TextBox_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = false;
            Web2IsFocus = false;
            Web3IsFocus = true;
            Web4IsFocus = false;
        }

        private void webView3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = false;
            Web2IsFocus = false;
            Web3IsFocus = true;
            Web4IsFocus = false;
        }

        private void Web4TexBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter in the fourth box loads pane 4.
                loadPage4();
            }
        }

        private void web4TextBox_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = false;
            Web2IsFocus = false;
            Web3IsFocus = false;
            Web4IsFocus = true;
        }

        private void webView4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Web1IsFocus = false;
            Web2IsFocus = false;
            Web3IsFocus = false;
            Web4IsFocus = true;
        }



        private void HomePageButton_Click(object sender, EventArgs e)
        {
            // Loads the saved home page, or the default, into the focused pane.
            if (Web1IsFocus)
            {
                LoadHomePage();
            }
            else if (Web2IsFocus)
            {
                LoadHomePage2();
            }
            else if (Web3IsFocus)
            {
                LoadHomePage3();
            }
            else if (Web4IsFocus)
            {
                LoadHomePage4();
            }
        }

        private void SetHomePageButton_Click(object sender, EventArgs e)
        {
            if (Web1IsFocus)
            {
                // Stores the box text as it stands, which may be typed text that was never loaded.
                // When AddOrUpdateValue returns false, nothing is saved and no message is shown.
                if (AddOrUpdateValue(Web1HomePageSettingKeyName, web1TextBox.Text))
                {
                    Save();
                    MessageBox.Show("Saved HomePage 1");
                }
            }
            else if (Web2IsFocus)
            {
                if (AddOrUpdateValue(Web2HomePageSettingKeyName, web2TextBox.Text))
                {
                    Save();
                    MessageBox.Show("Saved HomePage 2");
                }
            }
            else if (Web3IsFocus)
            {
                if (AddOrUpdateValue(Web3HomePageSettingKeyName, web3TextBox.Text))
                {
                    Save();
                    MessageBox.Show("Saved HomePage 3");
                }
            }
            else if (Web4IsFocus)
            {
                if (AddOrUpdateValue(Web4HomePageSettingKeyName, web4TextBox.Text))
                {
                    Save();
                    MessageBox.Show("Saved HomePage 4");
                }
            }
        }
    }
}
