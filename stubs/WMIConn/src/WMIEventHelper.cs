// Stand-in for WMIConn.WMIEventHelper, the firmware library's listener for the laptop's WMI events
// (hotkeys, notifications, the airplane button) in root\wmi. It watches each class with
// System.Management and raises OnNotify with the event's number split into its low and high word.
using System;
using System.Collections.Generic;
using System.Management;

namespace WMIConn
{
    public delegate void WMIEventNotifyHandler(EventArgs e);

    public class WMIEventNotificationEventArgs : EventArgs
    {
        public ushort LOWORD { get; private set; }
        public ushort HIWORD { get; private set; }

        public WMIEventNotificationEventArgs(ulong nValue)
        {
            LOWORD = (ushort)(nValue & 0xFFFF);
            HIWORD = (ushort)((nValue >> 16) & 0xFFFF);
        }
    }

    public class WMIEventHelper
    {
        public event WMIEventNotifyHandler OnNotify;
        private readonly List<ManagementEventWatcher> watchers = new List<ManagementEventWatcher>();

        public void InitListenWMIEvent(string strClassName)
        {
            ManagementEventWatcher watcher = new ManagementEventWatcher(new ManagementScope(@"root\wmi"), new WqlEventQuery("SELECT * FROM " + strClassName));
            watcher.EventArrived += OnEventArrived;
            try
            {
                watcher.Start();
                watchers.Add(watcher);
            }
            catch (ManagementException)
            {
                // A machine without this firmware event class has nothing to listen to.
            }
        }

        // The event's number is its one integer property (besides the event's TIME_CREATED).
        private void OnEventArrived(object sender, EventArrivedEventArgs e)
        {
            foreach (PropertyData property in e.NewEvent.Properties)
            {
                ulong nValue;
                if (property.Name != "TIME_CREATED" && ulong.TryParse(Convert.ToString(property.Value), out nValue))
                {
                    OnNotify?.Invoke(new WMIEventNotificationEventArgs(nValue));
                    return;
                }
            }
        }
    }
}
