/*
 * Accessor for boolean signals; ReadBools asks for count bits starting at address.
 */
namespace Garretor.Comms.Accessors
{
    public interface ISignalAccessor<TAddress> : IClassificationAccessor<TAddress, bool>
    {
        ExecuteResult<bool[]> ReadBools(TAddress address, int count);
    }
}
