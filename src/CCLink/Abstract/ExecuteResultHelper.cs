/*
 * Maps an integer driver return code to an ExecuteResult: zero is success, and any other value is
 * a failure logged as a warning with that code.
 */
using Garretor.Comms.CCLink;
using Microsoft.Extensions.Logging;

namespace Garretor.Comms.Accessors
{
    public static class ExecuteResultHelper
    {
        public static ExecuteResult HandleResult(int ret, ILogger logger)
        {
            if(ret!=0)
            {
                logger.LogWarning($"CCLink访问失败,失败代码:{ret}");
            }
            return new ExecuteResult(ret== 0 ? ExecuteCode.Successded: ExecuteCode.Failure);
        }

        /// <summary>
        /// The supplied result is passed through even on failure, and it defaults to
        /// default(TResult) when omitted.
        /// </summary>
        public static ExecuteResult<TResult> HandleResult<TResult>(int ret, ILogger logger, TResult result = default)
        {
            if (ret != 0)
            {
                logger.LogWarning($"CCLink访问失败,失败代码:{ret}");
            }
            return new ExecuteResult<TResult>(ret == 0 ? ExecuteCode.Successded : ExecuteCode.Failure, result);
        }
    }
}
