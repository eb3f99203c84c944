/*
 * Base for accessors of one area. It requires a recorder when constructed and throws
 * ArgumentNullException if that recorder is null. Each record goes straight to the recorder, and
 * the recorder's task is returned unawaited. Subclasses supply the Error and Resume events.
 */
using Garretor.Recorders;
using System;
using System.Threading.Tasks;

namespace Garretor.Comms.Accessors
{
    public abstract class AreaAccessorBase<TAddress, TEle>
    {
        public abstract event EventHandler<Exception> Error;

        public abstract event EventHandler Resume;

        private readonly IRecorder _recorder;

        protected AreaAccessorBase(IRecorder recorder)
        {
            _recorder = recorder.NotNull(nameof(recorder));
        }

        protected Task RecordAsync<TValue>(AccessorRecord<TAddress, TValue> record)
        {
            return _recorder.RecordAsync(record);
        }
    }
}
