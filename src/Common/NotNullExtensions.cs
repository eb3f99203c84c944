/*
 * Throws ArgumentNullException carrying name when value is null, and otherwise returns value, so
 * the call can wrap an assignment.
 */
using System;

namespace Garretor
{
    public static class NotNullExtensions
    {
        public static T NotNull<T>(this T value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }

            return value;
        }
    }
}
