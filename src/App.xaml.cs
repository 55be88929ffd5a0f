using System.Collections.Generic;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace _4BrowsersWinPhone
{
    public partial class App : Application
    {
        /// <summary>
        /// The root frame of the phone application: the phone shows it and it holds the pages.
        /// </summary>
        public static PhoneApplicationFrame RootFrame { get; private set; }

        // Each page copies its address boxes here when it is left, and refills them from here
        // after the app was tombstoned.
        public string website1;
        public string website2;
        public string website3;
        public string website4;
        public bool isInBackground;
        private bool wasTombstoned;

        // True only until the page shown on the return from tombstoning clears isInBackground.
        public bool isTombstoned { get { return wasTombstoned && isInBackground; } }

        public App()
        {
            RootFrame = new PhoneApplicationFrame();
            RootVisual = RootFrame;
            PhoneApplicationService.Current.Activated += Application_Activated;
            PhoneApplicationService.Current.Deactivated += Application_Deactivated;
        }

        // The app comes back to the foreground. When the phone discarded it meanwhile, this is a
        // new App and the addresses come back from the service's State.
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            isInBackground = true;
            wasTombstoned = !e.IsApplicationInstancePreserved;
            if (wasTombstoned)
            {
                IDictionary<string, object> state = PhoneApplicationService.Current.State;
                website1 = state["website1"] as string;
                website2 = state["website2"] as string;
                website3 = state["website3"] as string;
                website4 = state["website4"] as string;
            }
        }

        // The app is sent to the background, and may be tombstoned: only State is kept then.
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
            isInBackground = true;
            IDictionary<string, object> state = PhoneApplicationService.Current.State;
            state["website1"] = website1;
            state["website2"] = website2;
            state["website3"] = website3;
            state["website4"] = website4;
        }
    }
}
