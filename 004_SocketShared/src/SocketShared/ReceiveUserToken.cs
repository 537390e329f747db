/*
 * Holds receive state for one buffer region: a fixed starting offset, a moving offset, and a
 * remaining-length counter.
 */
namespace SocketShared
{
    public class ReceiveUserToken
    {
        public object callbackObject;
        public readonly int permanentReceiveMessageOffset;
        public int buffer_base_offset;
        public int buffer_offset;
        public int left_received_length;
        public ReceiveUserToken(int offset)
        {
            this.buffer_base_offset = offset;
            this.buffer_offset = offset;
            this.permanentReceiveMessageOffset = this.buffer_offset;
        }
        /// <summary>
        /// Moves the offset back to the region start and zeroes the counter before the next
        /// message.
        /// </summary>
        public void Reset()
        {
            this.left_received_length = 0;
            this.buffer_offset = this.buffer_base_offset;
        }
    }
}
