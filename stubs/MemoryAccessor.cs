// 替身：MemoryBoard上的CC-Link访问器
using Garretor.Recorders;
using Microsoft.Extensions.Logging;

namespace Garretor.Comms.Accessors
{
    public class MemoryAccessor : CCLinkAccessorBase<MemoryBoard>
    {
        private readonly ILogger _logger;

        public MemoryAccessor(MemoryBoard board, IRecorder recorder, ILoggerFactory loggerFactory)
        {
            Config = board;
            SignalAccessor = new MemorySignalAccessor(board, recorder, loggerFactory.CreateLogger<ClassificationAccessor<bool, MemoryBoard, MemoryResult>>());
            DataAccessor = new MemoryDataAccessor(board, recorder, loggerFactory.CreateLogger<ClassificationAccessor<short, MemoryBoard, MemoryResult>>());
            _logger = loggerFactory.CreateLogger<MemoryAccessor>();
            Init();
        }

        public ExecuteResult Open()
        {
            var result = ExecuteResultHelper.HandleResult(Config.Open(), _logger);
            OpendSucceed = result.Code == ExecuteCode.Successded;
            return result;
        }
    }
}
