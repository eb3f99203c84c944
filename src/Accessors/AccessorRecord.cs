/*
 * Holds one read or write access as its address, its kind and its value, set once and passed to an
 * IRecorder.
 */
namespace Garretor.Comms.Accessors
{
    public class AccessorRecord<TAddress, TValue>
    {
        public TAddress Address { get; }

        public AccessorType AccessorType { get; }

        public TValue Value { get; }

        public AccessorRecord(TAddress address, AccessorType accessorType, TValue value)
        {
            Address = address;
            AccessorType = accessorType;
            Value = value;
        }
    }
}
