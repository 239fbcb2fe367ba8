// Stand-in for the network units on this machine, so the setting tool has something to find and
// set. It plays the units' side of the RM / SM exchange only; it is not the units' firmware.
//
//   UnitStandIn.exe USER PASSWORD UNIT [UNIT ...]
//   UNIT = MAC,IP,MASK,GATEWAY,DNS,PORT  e.g. 00:1A:2B:3C:4D:5E,192.168.0.10,255.255.255.0,192.168.0.1,0.0.0.0,80
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ChoyStick2IpSetting;

namespace UnitStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string user = args[0];
            string password = args[1];
            var units = new List<clsUnitSettngParam>();
            foreach (string unit in args.Skip(2))
            {
                string[] part = unit.Split(',');
                units.Add(new clsUnitSettngParam(part[0].Split(':').Select(h => Convert.ToByte(h, 16)).ToArray(),
                    clsChoyStickCommand.getIpv4(part[1]), clsChoyStickCommand.getIpv4(part[2]),
                    clsChoyStickCommand.getIpv4(part[3]), clsChoyStickCommand.getIpv4(part[4]), int.Parse(part[5])));
            }

            var socket = new UdpClient(50127) { EnableBroadcast = true };
            var sender = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] frame = socket.Receive(ref sender);
                var pc = new IPEndPoint(sender.Address, clsChoyStickCommand.pcFromUnitPort);
                if (frame.Length != 256)
                    continue;

                if (frame[0] == 'R' && frame[1] == 'M')
                {
                    foreach (clsUnitSettngParam unit in units)
                    {
                        Send(socket, pc, InfoFrame(unit));
                        Console.WriteLine("rm to {0}: {1}", pc, unit);
                    }
                }
                else if (frame[0] == 'S' && frame[1] == 'M')
                {
                    clsUnitSettngParam unit = units.FirstOrDefault(
                        u => u.getMacAddr().SequenceEqual(Part(frame, clsChoyStickCommand.indexMacAddr, clsChoyStickCommand.MacAddrLen)));
                    if (unit == null)
                        continue;
                    char code = Set(unit, frame, user, password);
                    var answer = new byte[256];
                    answer[0] = (byte)'s';
                    answer[1] = (byte)'m';
                    answer[clsChoyStickCommand.indexErrorCode] = (byte)code;
                    Send(socket, pc, answer);
                    Console.WriteLine("sm to {0}: code '{1}' {2}", pc, code == '\0' ? "\\0" : code.ToString(), unit);
                }
            }
        }

        /// <summary>Checks the SM frame's checksum and credentials, then takes its values.</summary>
        static char Set(clsUnitSettngParam unit, byte[] frame, string user, string password)
        {
            if (CheckSum(frame) != frame[255])
                return clsChoyStickCommand.ChecksumErrorCode;

            byte[] nonce = Part(frame, clsChoyStickCommand.indexNonce, clsChoyStickCommand.NonceLen);
            var account = new clsUnitPassword(user, password,
                (uint)(nonce[0] << 24 | nonce[1] << 16 | nonce[2] << 8 | nonce[3]), unit.MacAddrStrNoColon);
            if (!account.isAuth(Text(frame, clsChoyStickCommand.indexUserId, clsChoyStickCommand.UserIdLen),
                                Text(frame, clsChoyStickCommand.indexPassword, clsChoyStickCommand.PasswordLen)))
                return clsChoyStickCommand.PasswordErrorCode;

            var sent = new clsUnitSettngParam(unit.getMacAddr(),
                Part(frame, clsChoyStickCommand.indexIpAddr, clsChoyStickCommand.IpAddrLen),
                Part(frame, clsChoyStickCommand.indexSubnet, clsChoyStickCommand.SubnetLen),
                Part(frame, clsChoyStickCommand.indexGateway, clsChoyStickCommand.GatewayLen),
                Part(frame, clsChoyStickCommand.indexDns, clsChoyStickCommand.DnsLen),
                frame[clsChoyStickCommand.indexWebPort] * 256 + frame[clsChoyStickCommand.indexWebPort + 1]);
            bool network = sent.IpAddress != unit.IpAddress || sent.SubnetMask != unit.SubnetMask ||
                           sent.Gateway != unit.Gateway || sent.DnsAddr != unit.DnsAddr;
            unit.updateParameter(sent);
            return network ? clsChoyStickCommand.NoErrorRebootCode : clsChoyStickCommand.NoErrorCode;
        }

        static byte[] InfoFrame(clsUnitSettngParam unit)
        {
            var frame = new byte[256];
            frame[0] = (byte)'r';
            frame[1] = (byte)'m';
            unit.getMacAddr().CopyTo(frame, clsChoyStickCommand.indexMacAddr);
            frame[clsChoyStickCommand.indexWebPort] = (byte)(unit.WebPort / 256);
            frame[clsChoyStickCommand.indexWebPort + 1] = (byte)unit.WebPort;
            clsChoyStickCommand.getIpv4(unit.IpAddress).CopyTo(frame, clsChoyStickCommand.indexIpAddr);
            clsChoyStickCommand.getIpv4(unit.SubnetMask).CopyTo(frame, clsChoyStickCommand.indexSubnet);
            clsChoyStickCommand.getIpv4(unit.Gateway).CopyTo(frame, clsChoyStickCommand.indexGateway);
            clsChoyStickCommand.getIpv4(unit.DnsAddr).CopyTo(frame, clsChoyStickCommand.indexDns);
            return frame;
        }

        static void Send(UdpClient socket, IPEndPoint pc, byte[] frame)
        {
            frame[255] = CheckSum(frame);
            socket.Send(frame, frame.Length, pc);
        }

        static byte CheckSum(byte[] frame)
        {
            byte sum = 0;
            for (int i = 0; i < 255; i++)
                sum ^= frame[i];
            return sum;
        }

        static byte[] Part(byte[] frame, int index, int length)
        {
            var part = new byte[length];
            Array.Copy(frame, index, part, 0, length);
            return part;
        }

        /// <summary>A zero-padded text field, up to its first zero byte.</summary>
        static string Text(byte[] frame, int index, int length)
        {
            byte[] part = Part(frame, index, length);
            int end = Array.IndexOf(part, (byte)0);
            return Encoding.UTF8.GetString(part, 0, end < 0 ? length : end);
        }
    }
}
