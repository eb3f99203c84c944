// 替身：MemoryBoard上的位访问器
using Garretor.Recorders;
using Microsoft.Extensions.Logging;

namespace Garretor.Comms.Accessors
{
    public class MemorySignalAccessor : ClassificationAccessor<bool, MemoryBoard, MemoryResult>, ISignalAccessor<CCLinkAddress>
    {
        public MemorySignalAccessor(MemoryBoard board, IRecorder recorder, ILogger<ClassificationAccessor<bool, MemoryBoard, MemoryResult>> logger)
            : base(board, recorder, logger)
        {
        }

        public ExecuteResult<bool[]> ReadBools(CCLinkAddress address, int count)
        {
            var values = new bool[count];
            return HandleReadResult(Config.ReadBits(address, values), address, values, false);
        }

        public ExecuteResult WriteBools(CCLinkAddress address, params bool[] values)
        {
            return HandleWriteResult(Config.WriteBits(address, values), address, values, true);
        }
    }
}
