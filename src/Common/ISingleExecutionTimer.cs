/*
 * Contract for a timer that can be switched on and off, raises Elapsed and is disposable.
 */
using System;
using System.Timers;

namespace Garretor
{
    public interface ISingleExecutionTimer : IDisposable
    {
        bool Enabled { get; set; }

        event ElapsedEventHandler Elapsed;
    }
}
