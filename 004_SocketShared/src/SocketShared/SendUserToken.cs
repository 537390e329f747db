/*
 * Holds state for one send: a fixed buffer offset, the payload, and counters for bytes sent and
 * remaining.
 */
namespace SocketShared
{
    public class SendUserToken
    {
        public readonly int bufferOffsetSend;
        public int sendBytesRemaining;
        public byte[] dataToSend;
        public int bytesSentAlready;
        public SendUserToken(int offset)
        {
            this.bufferOffsetSend = offset;
        }
    }
}
