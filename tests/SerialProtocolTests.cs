/*
 * Checks the serial helpers without a link: the data checksum, padding of hex fields, validation
 * of a reply against the frame sent, and text for library error codes.
 */
using SerialFunctions;
using Xunit;

namespace Tests
{
    public class SerialProtocolTests
    {
        [Fact]
        public void ChecksumIsTwosComplementOfTheTwoDataBytes()
        {
            // 0x12 + 0x34 = 0x46 and 0x100 − 0x46 = 0xBA. 0x80 + 0x80 wraps to 00. 0xFF + 0xFF =
            // 0x1FE, whose low byte FE gives 02.
            Assert.Equal("ba", strings.checksum("1234"));
            Assert.Equal("00", strings.checksum("8080"));
            Assert.Equal("02", strings.checksum("FFFF"));
        }

        [Fact]
        public void PaddingKeepsFourAndTwoCharacters()
        {
            Assert.Equal("000A", strings.Make_4("A"));
            // Longer input keeps its last characters; shorter or empty input is left-padded with
            // zeros.
            Assert.Equal("2345", strings.Make_4("12345"));
            Assert.Equal("0000", strings.Make_4(""));
            Assert.Equal("0F", strings.Make_2("F"));
            Assert.Equal("45", strings.Make_2("345"));
        }

        static int Parse(string reply, string sent)
        {
            // The reply is both loaded into the shared receive buffer and passed as the argument.
            Global.var.receivestring.Clear().Append(reply);
            return strings.parseRecievedPacket(reply, sent);
        }

        [Fact]
        public void ReplyCheckAcceptsGoodReplyAndRejectsBadEchoOrChecksum()
        {
            string sent = "{r0300" + "1234" + strings.checksum("1234") + "}";
            // A reply with R in upper case is accepted. An echoed address of 0301 for 0300 gives
            // -6, a checksum of 00 instead of the data's gives -1, and the non-hex zz gives -2.
            Assert.Equal(0, Parse("{R0300ABCD" + strings.checksum("ABCD") + "}", sent));
            Assert.Equal(-6, Parse("{r0301ABCD" + strings.checksum("ABCD") + "}", sent));
            Assert.Equal(-1, Parse("{r0300ABCD00}", sent));
            Assert.Equal(-2, Parse("{r0300ABCDzz}", sent));
        }

        [Fact]
        public void ErrorParseNamesTheLibraryError()
        {
            Assert.Contains("Timeout", CameraLinkSerial.clErrorParse(-10004));
            Assert.Contains("Baud Rate Not Supported", CameraLinkSerial.clErrorParse(-10008));
            Assert.EndsWith("Unknown error", CameraLinkSerial.clErrorParse(-1));
        }
    }
}
