/*
 * Wraps a signal accessor and a data accessor behind one object, forwards their Error and Resume
 * events, and polls two status bits to track whether the input and output links are connected. A
 * derived class must assign SignalAccessor and DataAccessor and call Init before it sets
 * OpendSucceed, because that setter uses the timer that Init creates. Polling runs only while
 * OpendSucceed is true. An accessor error turns polling off, and the first resume after that error
 * turns it back on. Connection events fire only when a polled bit changes the stored state.
 */
using System;
using System.Timers;

namespace Garretor.Comms.Accessors
{
    public abstract class CCLinkAccessorBase<TConfig> : IAccessor<CCLinkAddress, short, TConfig>, IDisposable, ICCLinkAccessor
    {
        public event EventHandler<Exception> Error;

        public event EventHandler Resume;

        public event EventHandler<ConnectStatusChangedEventArgs> InputConnectStatusChanged;

        public event EventHandler<ConnectStatusChangedEventArgs> OutputConnectStatusChanged;

        public TConfig Config { get; protected set; }

        public bool OpendSucceed
        {
            get => _openSucceed;
            // Setting this starts or stops the polling timer, so it throws if used before Init has
            // created _timer.
            protected set
            {
                _openSucceed = value;
                _timer.Enabled = _openSucceed;
            }
        }

        public ISignalAccessor<CCLinkAddress> SignalAccessor { get; protected set; }

        public IDataAccessor<CCLinkAddress, short> DataAccessor { get; protected set; }

        public bool IsInputConnected { get; private set; }

        public bool IsOutputConnected { get; private set; }

        private readonly CCLinkAddress _inputAddress = new CCLinkAddress(AreaType.SB, 0x66);

        private ISingleExecutionTimer _timer;

        private bool _openSucceed = false;

        private bool _hadError;

        protected CCLinkAccessorBase()
        {
        }

        /// <summary>
        /// Requires SignalAccessor and DataAccessor to be non-null, since both are subscribed to
        /// the same error and resume handlers here.
        /// </summary>
        protected void Init()
        {
            SignalAccessor.Error += AccessorError;
            DataAccessor.Error += AccessorError;

            SignalAccessor.Resume += AccessorResume;
            DataAccessor.Resume += AccessorResume;

            _timer = new SingleExecutionTimer(20);
            _timer.Elapsed += Timer_Elapsed;
        }

        /// <summary>
        /// An error from either accessor stops polling and marks _hadError, so the next resume
        /// restores OpendSucceed.
        /// </summary>
        private void AccessorError(object sender, Exception e)
        {
            _hadError = true;

            OpendSucceed = false;

            Error?.Invoke(this, e);
        }

        /// <summary>
        /// Resume is raised only for the first success after an error; a resume with no prior error
        /// just clears the flag and leaves polling as it was.
        /// </summary>
        private void AccessorResume(object sender, EventArgs e)
        {
            if (_hadError)
            {
                OpendSucceed = true;

                Resume?.Invoke(this, EventArgs.Empty);
            }

            _hadError = false;
        }

        /// <summary>
        /// Reads two consecutive bits from _inputAddress: index 0 is the input link and index 1 the
        /// output link, and a set bit means disconnected. For example, if IsInputConnected is false
        /// and bit 0 reads false, it becomes true and the event fires with true. A failed read
        /// leaves both states unchanged.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var readResult = SignalAccessor.ReadBools(_inputAddress, 2);

            if (readResult.Code == ExecuteCode.Successded)
            {
                if (IsInputConnected)
                {
                    if (readResult.Result[0])
                    {
                        IsInputConnected = false;

                        InputConnectStatusChanged?.Invoke(this, new ConnectStatusChangedEventArgs(false));
                    }
                }
                else
                {
                    if (!readResult.Result[0])
                    {
                        IsInputConnected = true;

                        InputConnectStatusChanged?.Invoke(this, new ConnectStatusChangedEventArgs(true));
                    }
                }

                if (IsOutputConnected)
                {
                    if (readResult.Result[1])
                    {
                        IsOutputConnected = false;

                        OutputConnectStatusChanged?.Invoke(this, new ConnectStatusChangedEventArgs(false));
                    }
                }
                else
                {
                    if (!readResult.Result[1])
                    {
                        IsOutputConnected = true;

                        OutputConnectStatusChanged?.Invoke(this, new ConnectStatusChangedEventArgs(true));
                    }
                }
            }
        }

        /// <summary>
        /// Only the timer is released here; the two accessors are not disposed.
        /// </summary>
        public virtual void Dispose()
        {
            _timer?.Dispose();
        }
    }
}
