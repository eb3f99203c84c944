/*
 * Exposes input and output link states and the events raised when either one changes.
 */
using System;

namespace Garretor.Comms.Accessors
{
    public interface ICCLinkAccessor
    {
        bool IsInputConnected { get; }

        bool IsOutputConnected { get; }

        event EventHandler<ConnectStatusChangedEventArgs> InputConnectStatusChanged;

        event EventHandler<ConnectStatusChangedEventArgs> OutputConnectStatusChanged;
    }
}
