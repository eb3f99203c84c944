/*
 * Marker for accessors of data values; it adds no members of its own.
 */
namespace Garretor.Comms.Accessors
{
    public interface IDataAccessor<TAddress, TValue> : IClassificationAccessor<TAddress, TValue>
    {
    }
}
