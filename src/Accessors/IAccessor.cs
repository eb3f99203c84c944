/*
 * Contract for a whole device accessor: its config, whether opening succeeded, the error and
 * resume events, and separate signal and data accessors.
 */
using System;

namespace Garretor.Comms.Accessors
{
    public interface IAccessor<TAddress, TValue, TConfig>
    {
        event EventHandler<Exception> Error;

        event EventHandler Resume;

        TConfig Config { get; }

        bool OpendSucceed { get; }

        ISignalAccessor<TAddress> SignalAccessor { get; }

        IDataAccessor<TAddress, TValue> DataAccessor { get; }
    }
}
