/*
 * A timer whose Elapsed handlers never overlap. The inner timer fires once each time it is armed
 * and is re-armed after each handler only while Enabled is still true, so the next tick comes one
 * interval after the handler ends.
 */
using System.Timers;

namespace Garretor
{
    public class SingleExecutionTimer : ISingleExecutionTimer
    {
        public event ElapsedEventHandler Elapsed;

        public bool Enabled
        {
            get => _enabled;
            set => _timer.Enabled = _enabled = value;
        }

        private readonly Timer _timer;

        private volatile bool _enabled;

        public SingleExecutionTimer(double interval)
        {
            _timer = new Timer(interval) { AutoReset = false };
            _timer.Elapsed += Timer_Elapsed;
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // If Enabled is turned on while a handler is running, a new tick can fire early; the
            // lock makes it wait for the running handler.
            lock (_timer)
            {
                Elapsed?.Invoke(this, e);
            }

            // _enabled is read after the handler runs, so a handler that sets Enabled to false
            // stops the cycle.
            _timer.Enabled = _enabled;
        }

        public void Dispose()
        {
            _enabled = false;
            _timer.Dispose();
        }
    }
}
