/*
 * Turns raw CC-Link call results into ExecuteResult values for derived accessors. A derived class
 * makes the driver call and then passes the outcome to the write or read handler. Failures are
 * logged and raised as Error. Successes are optionally recorded, and the first success after a
 * failure raises Resume.
 */
using Garretor.Comms.CCLink;
using Garretor.Recorders;
using Microsoft.Extensions.Logging;
using System;

namespace Garretor.Comms.Accessors
{
    public abstract class ClassificationAccessor<TEle, TCCLinkConfig, TCCLinkResult> : AreaAccessorBase<CCLinkAddress, TEle>, IClassificationAccessor<CCLinkAddress, TEle>
        where TCCLinkResult : ICCLinkResult
    {
        public override event EventHandler<Exception> Error;

        public override event EventHandler Resume;

        protected TCCLinkConfig Config { get; }

        private readonly ILogger _logger;

        /// <summary>
        /// Set by a failed call and cleared by the next successful one, which raises Resume.
        /// </summary>
        private bool _hadError;

        public ClassificationAccessor(TCCLinkConfig config, IRecorder recorder, ILogger<ClassificationAccessor<TEle, TCCLinkConfig, TCCLinkResult>> logger)
            : base(recorder)
        {
            Config = config.NotNull(nameof(config));
            _logger = logger.NotNull(nameof(logger));
        }


        protected ExecuteResult HandleWriteResult<TInput>(TCCLinkResult ccLinkResult, CCLinkAddress address, TInput input, bool ifWriteAccessRecord)
        {
            HandleResult(ccLinkResult, address, input, ifWriteAccessRecord, AccessorType.Write);

            return new ExecuteResult(ccLinkResult.IsError() ? ExecuteCode.Failure : ExecuteCode.Successded);
        }

        /// <summary>
        /// The value is returned even when the call failed, so callers must check Code before using
        /// it.
        /// </summary>
        protected ExecuteResult<TResult> HandleReadResult<TResult>(TCCLinkResult ccLinkResult, CCLinkAddress address, TResult result, bool ifWriteAccessRecord)
        {
            HandleResult(ccLinkResult, address, result, ifWriteAccessRecord, AccessorType.Read);

            return new ExecuteResult<TResult>(ccLinkResult.IsError() ? ExecuteCode.Failure : ExecuteCode.Successded,
                result);
        }



        /// <summary>
        /// On error nothing is recorded, whatever ifWriteAccessRecord says. On success the value is
        /// recorded under the given access type before the error state is cleared.
        /// </summary>
        private void HandleResult<TValue>(TCCLinkResult ccLinkResult, CCLinkAddress address, TValue value, bool ifWriteAccessRecord, AccessorType accessorType)
        {
            if (ccLinkResult.IsError())
            {
                _logger.LogWarning(ccLinkResult.Exception.Message);

                _hadError = true;

                Error?.Invoke(this, ccLinkResult.Exception);
            }
            else
            {
                if (ifWriteAccessRecord)
                {
                    RecordAsync(new AccessorRecord<CCLinkAddress, TValue>(address, accessorType, value));
                }

                if (_hadError)
                {
                    Resume?.Invoke(this, EventArgs.Empty);
                }

                _hadError = false;
            }
        }
    }
}
