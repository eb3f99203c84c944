/*
 * Carries the new link state for the connect-status events; true means connected.
 */
using System;

namespace Garretor.Comms.Accessors
{
    public class ConnectStatusChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }

        public ConnectStatusChangedEventArgs(bool isConnected)
        {
            IsConnected = isConnected;
        }
    }
}
