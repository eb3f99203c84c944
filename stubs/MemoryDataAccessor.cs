// 替身：MemoryBoard上的数据访问器
using Garretor.Recorders;
using Microsoft.Extensions.Logging;

namespace Garretor.Comms.Accessors
{
    public class MemoryDataAccessor : ClassificationAccessor<short, MemoryBoard, MemoryResult>, IDataAccessor<CCLinkAddress, short>
    {
        public MemoryDataAccessor(MemoryBoard board, IRecorder recorder, ILogger<ClassificationAccessor<short, MemoryBoard, MemoryResult>> logger)
            : base(board, recorder, logger)
        {
        }
    }
}
