/*
 * The two outcomes an accessor call reports through ExecuteResult.
 */
namespace Garretor.Comms.Accessors
{
    public enum ExecuteCode
    {
        Successded,

        Failure
    }
}
