/*
 * The Error and Resume events shared by the signal and data accessor interfaces.
 */
using System;

namespace Garretor.Comms.Accessors
{
    public interface IClassificationAccessor<TAddress, TEle>
    {
        event EventHandler<Exception> Error;

        event EventHandler Resume;
    }
}
