// Stand-in for the phone: Microsoft.Phone.Shell, the app's lifetime service and the application bar.
// The phone (WindowsPhone.Phone) raises Activated and Deactivated, and keeps State while the app is tombstoned.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        internal PhoneApplicationService(IDictionary<string, object> state)
        {
            State = state;
        }

        public static PhoneApplicationService Current { get; internal set; }

        public IDictionary<string, object> State { get; }

        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;

        internal void Activate(bool instancePreserved) => Activated?.Invoke(this, new ActivatedEventArgs(instancePreserved));

        internal void Deactivate() => Deactivated?.Invoke(this, new DeactivatedEventArgs());
    }

    public class ActivatedEventArgs : EventArgs
    {
        internal ActivatedEventArgs(bool isApplicationInstancePreserved)
        {
            IsApplicationInstancePreserved = isApplicationInstancePreserved;
        }

        public bool IsApplicationInstancePreserved { get; }
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ApplicationBar
    {
        public IList Buttons { get; } = new List<ApplicationBarMenuItem>();
        public IList MenuItems { get; } = new List<ApplicationBarMenuItem>();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }

        public event EventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A button of the bar is pressed by its text, as a menu item is, so here it is one.</summary>
    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
    }
}
