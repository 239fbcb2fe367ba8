/*
 * Checks how clsChoyStickCommand classifies and parses the 256-byte unit replies built by Frames,
 * and how a parsed unit reads a setting reply. A 255-byte array is not classed as any reply.
 */
using Xunit;

namespace ChoyStick2IpSetting.Tests
{
    public class FrameTests
    {
        [Fact]
        public void ResponsesNeedFullLengthAndChecksum()
        {
            Assert.Equal(clsChoyStickCommand.responseType.UnitInfoResponse,
                clsChoyStickCommand.getResponseType(Frames.Info(1, "192.168.0.10", 80)));
            Assert.Equal(clsChoyStickCommand.responseType.UnitSettingResponse,
                clsChoyStickCommand.getResponseType(Frames.Setting('r')));
            Assert.Equal(clsChoyStickCommand.responseType.Invaild_Data,
                clsChoyStickCommand.getResponseType(new byte[255]));

            // Flipping one bit of the checksum byte is enough for the reply to be classed
            // Invaild_Data and for createUnitSettingParam to return null.
            byte[] broken = Frames.Info(1, "192.168.0.10", 80);
            broken[255] ^= 1;
            Assert.Equal(clsChoyStickCommand.responseType.Invaild_Data, clsChoyStickCommand.getResponseType(broken));
            Assert.Null(clsChoyStickCommand.createUnitSettingParam(broken));
        }

        [Fact]
        public void UnitInfoIsReadWithBigEndianPort()
        {
            // Frames writes 8080 as 0x1F then 0x90 at offsets 14 and 15, so reading back 8080
            // shows that the high byte comes first.
            clsUnitSettngParam unit = clsChoyStickCommand.createUnitSettingParam(Frames.Info(0xAB, "192.168.0.10", 8080));
            Assert.Equal(8080, unit.WebPort);
            Assert.Equal("02:00:00:00:00:AB / 192.168.0.10 / 255.255.255.0 / 192.168.0.1", unit.ToString());
            Assert.Equal("0200000000AB", unit.MacAddrStrNoColon);
            Assert.Equal("0.0.0.0", unit.DnsAddr);
        }

        [Fact]
        public void SettingResultIsReadFromTheAnswerOrTimesOut()
        {
            clsUnitSettngParam unit = clsChoyStickCommand.createUnitSettingParam(Frames.Info(1, "192.168.0.10", 80));
            // A null reply and an info reply in place of a setting reply both give the timeout
            // code 't'.
            Assert.Equal('t', unit.receiveUnitSettingResponse(null));
            Assert.Equal('t', unit.receiveUnitSettingResponse(Frames.Info(1, "192.168.0.10", 80)));
            Assert.Equal('p', unit.receiveUnitSettingResponse(Frames.Setting('p')));
        }
    }
}
