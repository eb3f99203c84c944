/*
 * Names the CC-Link memory areas an address can refer to.
 */
namespace Garretor.Comms.Accessors
{
    public enum AreaType
    {
        B,

        W,

        ZR,

        SB
    }
}
