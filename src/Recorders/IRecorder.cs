using System.Threading.Tasks;

namespace Garretor.Recorders
{
    public interface IRecorder
    {
        /// <summary>
        /// Takes any object; accessors pass AccessorRecord instances of differing generic types.
        /// </summary>
        Task RecordAsync(object record);
    }
}
