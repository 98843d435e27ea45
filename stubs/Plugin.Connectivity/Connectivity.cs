// Stand-in for Xam.Plugin.Connectivity: CrossConnectivity.Current reads the Android device's network state and raises
// ConnectivityChanged (on the UI thread) when it changes, as `network on|off` does.
using System;
using Android.App;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }

    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);

    public interface IConnectivity
    {
        bool IsConnected { get; }
        event ConnectivityChangedEventHandler ConnectivityChanged;
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new DeviceConnectivity();

        class DeviceConnectivity : IConnectivity
        {
            public DeviceConnectivity() { Device.NetworkChanged += on => ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = on }); }
            public bool IsConnected => Device.NetworkOn;
            public event ConnectivityChangedEventHandler ConnectivityChanged;
        }
    }
}
