// 替身：代替CC-Link主站板卡及其驱动
using System.Collections.Concurrent;

namespace Garretor.Comms.Accessors
{
    public class MemoryBoard
    {
        public short ErrCode { get; set; }

        private readonly ConcurrentDictionary<CCLinkAddress, bool> _bits = new ConcurrentDictionary<CCLinkAddress, bool>();

        public void Set(AreaType area, int address, bool value)
        {
            _bits[new CCLinkAddress(area, address)] = value;
        }

        public int Open()
        {
            return ErrCode;
        }

        public MemoryResult ReadBits(CCLinkAddress address, bool[] values)
        {
            var errCode = ErrCode;
            for (var i = 0; errCode == 0 && i < values.Length; i++)
            {
                _bits.TryGetValue(new CCLinkAddress(address.Area, address.Address.Value + i), out values[i]);
            }

            return new MemoryResult(errCode);
        }

        public MemoryResult WriteBits(CCLinkAddress address, bool[] values)
        {
            var errCode = ErrCode;
            for (var i = 0; errCode == 0 && i < values.Length; i++)
            {
                Set(address.Area, address.Address.Value + i, values[i]);
            }

            return new MemoryResult(errCode);
        }
    }
}
