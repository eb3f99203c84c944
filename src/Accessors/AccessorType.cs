/*
 * Tells a recorded access apart as a read or a write.
 */
namespace Garretor.Comms.Accessors
{
    public enum AccessorType
    {
        Read,

        Write
    }
}
