using System.Timers;

namespace Garretor
{
    /// <summary>
    /// 单次执行定时器：上一次Elapsed处理完成后才开始下一次计时
    /// </summary>
    public class SingleExecutionTimer : ISingleExecutionTimer
    {
        public event ElapsedEventHandler Elapsed;

        public bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                _timer.Enabled = value;
            }
        }

        private readonly Timer _timer;

        private readonly object _lock = new object();

        private volatile bool _enabled;

        public SingleExecutionTimer(double interval)
        {
            _timer = new Timer(interval) { AutoReset = false };
            _timer.Elapsed += Timer_Elapsed;
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (_lock)
            {
                Elapsed?.Invoke(this, e);
            }

            if (_enabled)
            {
                _timer.Start();
            }
        }

        public void Dispose()
        {
            _enabled = false;
            _timer.Dispose();
        }
    }
}
