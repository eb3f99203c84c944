/*
 * Gives a call outcome as an error flag, a short error code and an exception.
 */
using System;

namespace Garretor.Comms.CCLink
{
    /// <summary>
    /// CCLink返回结果接口
    /// </summary>
    public interface ICCLinkResult
    {
        bool IsError();

        short ErrCode { get; }

        Exception Exception { get; }
    }
}
