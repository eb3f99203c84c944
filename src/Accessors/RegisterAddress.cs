namespace Garretor.Comms.Accessors
{
    public struct RegisterAddress
    {
        public int Value { get; }

        public RegisterAddress(int value)
        {
            Value = value;
        }

        public static implicit operator RegisterAddress(int value)
        {
            return new RegisterAddress(value);
        }

        public static bool operator ==(RegisterAddress left, RegisterAddress right)
        {
            return left.Value == right.Value;
        }

        public static bool operator !=(RegisterAddress left, RegisterAddress right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is RegisterAddress address && this == address;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return $"0x{Value:X}";
        }
    }
}
