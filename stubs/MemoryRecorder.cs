// 替身：代替程序的记录器
using Garretor.Recorders;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Garretor.Comms.Accessors
{
    public class MemoryRecorder : IRecorder
    {
        public ConcurrentQueue<object> Records { get; } = new ConcurrentQueue<object>();

        public Task RecordAsync(object record)
        {
            Records.Enqueue(record);
            return Task.CompletedTask;
        }
    }
}
