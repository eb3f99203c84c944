// 替身：MemoryBoard的访问结果
using Garretor.Comms.CCLink;
using System;

namespace Garretor.Comms.Accessors
{
    public class MemoryResult : ICCLinkResult
    {
        public short ErrCode { get; }

        public Exception Exception => IsError() ? new Exception($"CCLink访问失败,失败代码:{ErrCode}") : null;

        public MemoryResult(short errCode)
        {
            ErrCode = errCode;
        }

        public bool IsError()
        {
            return ErrCode != 0;
        }
    }
}
