/*
 * Pairs a header with a payload array whose size is the header's length. Each constructor stores
 * its own copy of the header, so later changes to the caller's header do not reach it.
 */
using System;

namespace SocketShared
{
    public class SocketData : ICloneable
    {
        public byte[] data;
        public SocketHeader header = new SocketHeader();
        public SocketData(SocketHeader header)
        {
            this.header = (SocketHeader)header.Clone();
            this.data = new byte[this.header.length];
        }
        public SocketData(SocketHeader header, byte[] packet_data)
        {
            this.header = (SocketHeader)header.Clone();
            this.data = new byte[this.header.length];
            // packet_data must hold at least header.length bytes, or BlockCopy throws.
            Buffer.BlockCopy(packet_data, 0, this.data, 0, this.header.length);
        }
        public object Clone()
        {
            return new SocketData(this.header, this.data);
        }
    }
}
