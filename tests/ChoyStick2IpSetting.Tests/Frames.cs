/*
 * Builds 256-byte replies as a unit sends them. Each has a two-letter type, a code byte at offset
 * 2 and, for info replies, the MAC, port, address, mask and gateway at fixed offsets. Every frame
 * is sealed with an XOR checksum in its last byte.
 */
using System.Net;

namespace ChoyStick2IpSetting.Tests
{
    /// <summary>256-byte frames as a unit sends them, for the tests to answer with.</summary>
    static class Frames
    {
        /// <summary>
        /// Byte 255 is zeroed before the XOR of bytes 0 to 254 is taken, so its old value does not
        /// matter; UnitTests relies on this when it reseals a copy of a received frame to check the
        /// window's checksum.
        /// </summary>
        public static byte[] Sealed(byte[] frame)
        {
            frame[255] = 0;
            for (int i = 0; i < 255; i++)
                frame[255] ^= frame[i];
            return frame;
        }

        public static byte[] Setting(char code)
        {
            var frame = new byte[256];
            frame[0] = (byte)'s';
            frame[1] = (byte)'m';
            frame[2] = (byte)code;
            return Sealed(frame);
        }

        /// <summary>An "rm" answer from MAC 02:00:00:00:00:last in 192.168.0.0/24.</summary>
        public static byte[] Info(byte last, string ip, int port, char code = '\0')
        {
            var frame = new byte[256];
            frame[0] = (byte)'r';
            frame[1] = (byte)'m';
            frame[2] = (byte)code;
            new byte[] { 2, 0, 0, 0, 0, last }.CopyTo(frame, 8);
            frame[14] = (byte)(port >> 8);
            frame[15] = (byte)port;
            IPAddress.Parse(ip).GetAddressBytes().CopyTo(frame, 16);
            new byte[] { 255, 255, 255, 0 }.CopyTo(frame, 20);
            new byte[] { 192, 168, 0, 1 }.CopyTo(frame, 24);
            return Sealed(frame);
        }
    }
}
