/*
 * Unit tests for the shared socket helpers: a CAPTCHA code checks out only against the server
 * string and count it was made from, a header decodes from raw bytes, socket data copies only the
 * header's length, and user tokens keep the buffer offset they were built with.
 */
using SocketShared;
using Xunit;

namespace Tests
{
    public class CaptchaTests
    {
        [Fact]
        public void CodeChecksOnlyForItsCountAndServer()
        {
            // The code is made from the server string "4711" and the count 3, so changing either
            // one must make the check fail.
            int code = CAPTCHA.CAPTCHA.EncodeCaptcha("4711", 3);
            Assert.True(CAPTCHA.CAPTCHA.CheckCAPTCHA("4711", 3, code));
            Assert.False(CAPTCHA.CAPTCHA.CheckCAPTCHA("4711", 4, code));
            Assert.False(CAPTCHA.CAPTCHA.CheckCAPTCHA("4711", 3, code + 1));
        }
    }

    public class SocketTests
    {
        [Fact]
        public void HeaderReadsLengthThenMessage()
        {
            // The first two bytes (3, 0) read little-endian as length 3, and the next four (4, 3,
            // 2, 1) read as msg 0x01020304.
            SocketHeader header = new SocketHeader(new byte[] { 3, 0, 4, 3, 2, 1 });
            Assert.Equal(3, header.length);
            Assert.Equal(0x01020304u, header.msg);
        }

        [Fact]
        public void DataCopiesLengthBytesAndClonesApart()
        {
            // The header says length 2, so only 7 and 8 are copied and the third byte is dropped.
            SocketData data = new SocketData(new SocketHeader(2, 9), new byte[] { 7, 8, 9 });
            Assert.Equal(new byte[] { 7, 8 }, data.data);

            // Changing the clone's bytes and header must leave the original alone, so Clone copies
            // both of them apart.
            SocketData copy = (SocketData)data.Clone();
            copy.data[0] = 1;
            copy.header.msg = 10;
            Assert.Equal(7, data.data[0]);
            Assert.Equal(9u, data.header.msg);
        }

        [Fact]
        public void TokensKeepTheirOffsets()
        {
            // Reset must go back to the offset given to the constructor (64), not to zero, and it
            // clears the count of bytes still expected.
            ReceiveUserToken receive = new ReceiveUserToken(64);
            receive.buffer_offset = 80;
            receive.left_received_length = 12;
            receive.Reset();
            Assert.Equal(64, receive.buffer_offset);
            Assert.Equal(0, receive.left_received_length);

            Assert.Equal(128, new SendUserToken(128).bufferOffsetSend);
        }
    }
}
