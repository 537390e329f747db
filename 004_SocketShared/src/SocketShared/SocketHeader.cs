/*
 * Represents the 6-byte header that precedes each message: a 16-bit length followed by a 32-bit
 * msg value, parsed with BitConverter in the machine's byte order.
 */
using System;

namespace SocketShared
{
    public class SocketHeader : ICloneable
    {
        public static readonly int Size = 6; // 헤더의 총 바이트 (2바이트 길이 + 4바이트 메시지)
        public ushort length = 0;
        public uint msg = 0;

        public SocketHeader()
        {
            this.length = 0;
            this.msg = 0;
        }
        public SocketHeader(byte[] packetHeader)
        {
            // Bytes 0–1 become length and bytes 2–5 become msg, so the array must hold at least
            // Size bytes.
            this.length = BitConverter.ToUInt16(packetHeader, 0);
            this.msg = BitConverter.ToUInt32(packetHeader, 2);
        }
        public SocketHeader(ushort length, uint msg)
        {
            this.length = length;
            this.msg = msg;
        }
        public object Clone()
        {
            SocketHeader pHead = new SocketHeader();
            pHead.length = this.length;
            pHead.msg = this.msg;
            return pHead;
        }

    }
}
