/*
 * Identifies a CC-Link location by area and register address, with value equality so that equal
 * addresses compare and hash alike.
 */
namespace Garretor.Comms.Accessors
{
    public class CCLinkAddress
    {
        public CCLinkAddress()
        {
        }
        public CCLinkAddress(AreaType area, int address)
        {
            Area = area;
            Address = address;
        }
        public AreaType Area { get; set; }

        public RegisterAddress Address { get; set; }

        public override string ToString()
        {
            return $"{nameof(CCLinkAddress)}:{Area}/{Address}";
        }

        /// <summary>
        /// Hashes the same pair that Equals compares, so equal addresses give equal hashes and work
        /// as dictionary keys.
        /// </summary>
        public override int GetHashCode()
        {
            return (Area, Address).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // A null or non-address object is never equal.
            if (!(obj is CCLinkAddress address))
                return false;

            return Area == address.Area && Address == address.Address;
        }
    }
}
