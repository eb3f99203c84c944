using Garretor.Comms.Accessors;
using System.Collections.Generic;
using Xunit;

namespace Garretor.Comms.Tests
{
    public class CCLinkAddressTests
    {
        [Fact]
        public void SameAreaAndNumberAreOneKey()
        {
            var set = new HashSet<CCLinkAddress> { new CCLinkAddress(AreaType.SB, 0x66) };

            Assert.Contains(new CCLinkAddress(AreaType.SB, 0x66), set);
            Assert.DoesNotContain(new CCLinkAddress(AreaType.B, 0x66), set);
            Assert.DoesNotContain(new CCLinkAddress(AreaType.SB, 0x67), set);
            Assert.Equal("CCLinkAddress:SB/0x66", new CCLinkAddress(AreaType.SB, 0x66).ToString());
        }
    }
}
