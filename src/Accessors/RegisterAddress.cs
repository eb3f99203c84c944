/*
 * Wraps an int address with value equality: any int converts to it implicitly, and two instances
 * are equal when their Values match. Because it is a struct, default has Value 0.
 */
namespace Garretor.Comms.Accessors
{
    public struct RegisterAddress
    {
        public int Value { get; }

        public RegisterAddress(int value)
        {
            Value = value;
        }

        public static implicit operator RegisterAddress(int value) => new RegisterAddress(value);

        public static bool operator ==(RegisterAddress left, RegisterAddress right) => left.Value == right.Value;

        public static bool operator !=(RegisterAddress left, RegisterAddress right) => left.Value != right.Value;

        public override bool Equals(object obj) => obj is RegisterAddress address && Value == address.Value;

        /// <summary>
        /// Equal addresses share the same Value as their hash, so hashing agrees with Equals.
        /// </summary>
        public override int GetHashCode() => Value;

        /// <summary>
        /// Uses uppercase hexadecimal: 102 prints as 0x66, and -1 as 0xFFFFFFFF.
        /// </summary>
        public override string ToString() => $"0x{Value:X}";
    }
}
