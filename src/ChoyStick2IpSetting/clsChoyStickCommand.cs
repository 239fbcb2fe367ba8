/*
 * Builds, broadcasts and parses the fixed 256-byte UDP frames used to query and configure units. A
 * request starts as a zeroed buffer with a two-letter tag in bytes 0 and 1, then gets its fields
 * at the fixed offsets below and an XOR checksum in the last byte. sendRequestCommand broadcasts
 * it from the IPv4 address of the static NetworkInterface, so that property must be set before any
 * send. Replies pass getResponseType before getErrorCode or createUnitSettingParam read their
 * fields, and createUnitSettingParam turns a unit-info reply into a clsUnitSettngParam.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace ChoyStick2IpSetting
{
    class clsChoyStickCommand
    {
        /// <summary>
        /// Result of getResponseType, which only ever yields Invaild_Data, UnitInfoResponse or
        /// UnitSettingResponse.
        /// </summary>
        public enum responseType
        {
            Invaild_Data,
            UnitInfoResponse,
            UnitSettingResponse,
            CameraInfoResponse,
            CameraSettingResponse
        }

        /// <summary>
        /// Codes read from byte 2 of a setting reply by getErrorCode; TimeoutErrorCode is also
        /// produced locally by receiveUnitSettingResponse when no valid reply is at hand.
        /// </summary>
        public const char NoErrorCode = (char)0x00;
        public const char NoErrorRebootCode = 'r';
        public const char PasswordErrorCode = 'p';
        public const char ChecksumErrorCode = 'c';
        public const char CameraNumErrorCode = 'e';
        public const char AdressErrorCode = 'a';
        public const char TimeoutErrorCode = 't';

        /// <summary>
        /// Every request and every accepted reply is exactly this long, with the checksum in the
        /// final byte, index 255.
        /// </summary>
        static readonly int commandLen = 256;
        static readonly UInt16 pcToUnitPort = 50127;
        public static readonly UInt16 pcFromUnitPort = 50126;

        public static readonly int indexErrorCode = 2;
        /// <summary>
        /// Offsets chain from the MAC: MAC 8-13, web port 14-15, IP 16-19, subnet 20-23, gateway
        /// 24-27, DNS 28-31, user id 32-63, nonce 64-67, password hash 68-99; the bytes from 100 up
        /// to the checksum stay zero.
        /// </summary>
        public static readonly int indexMacAddr = 8;
        public static readonly int MacAddrLen = 6;
        public static readonly int indexWebPort = indexMacAddr + MacAddrLen;
        public static readonly int WebPortLen = 2;

        public static readonly int indexIpAddr = indexWebPort + WebPortLen;
        public static readonly int IpAddrLen = 4;
        public static readonly int indexSubnet = indexIpAddr + IpAddrLen;
        public static readonly int SubnetLen = 4;
        public static readonly int indexGateway = indexSubnet + SubnetLen;
        public static readonly int GatewayLen = 4;

        public static readonly int indexDns = indexGateway + GatewayLen;
        public static readonly int DnsLen = 4;
        public static readonly int indexUserId = indexDns + DnsLen;
        public static readonly int UserIdLen = 32;
        public static readonly int indexNonce = indexUserId + UserIdLen;
        public static readonly int NonceLen = 4;
        public static readonly int indexPassword = indexNonce + NonceLen;
        public static readonly int PasswordLen = 32;

        public static NetworkInterface NetworkInterface { get; set; }
        /// <summary>
        /// Returns the first IPv4 unicast address of NetworkInterface, or null when there is none
        /// or anything throws, including NetworkInterface not being set.
        /// </summary>
        public static IPAddress getHostIPAddress()
        {
            IPAddress localipaddress = null;
            try
            {
                foreach (UnicastIPAddressInformation ipInfo
                    in NetworkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (ipInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        localipaddress = ipInfo.Address;
                        break;
                    }
                }
            }
            catch
            {
                // no action
            }

            return localipaddress;
        }

        public static void sendRequestCommand(byte[] command)
        {
            try
            {
                // Binding to the interface address makes the broadcast leave through the chosen
                // adapter. A null address makes the constructor throw, and the catch below then
                // drops the send. using closes the client, also when Connect or Send throws.
                using (UdpClient client = new UdpClient(new IPEndPoint(getHostIPAddress(), 0)))
                {
                    client.EnableBroadcast = true;


                    client.Connect(new IPEndPoint(IPAddress.Broadcast, pcToUnitPort));

                    // 送信
                    client.Send(command, command.Length);
                }
            }
            catch
            {
                // no action
            }
        }

        /// <summary>
        /// XORs bytes 0 through Length-2, leaving out the checksum slot itself. In a unit-info
        /// request only 'R' (0x52) and 'M' (0x4D) are non-zero, so the checksum is 0x1F. Both
        /// builders and getResponseType rely on this same span.
        /// </summary>
        static byte getCheckSum(byte[] command)
        {
            byte checkSum = 0;
            for (int i = 0; i < command.Length - 1; i++)
            {
                checkSum ^= command[i];
            }

            return checkSum;
        }

        public static byte[] getIpv4(string ipv4Str)
        {
            byte[] data = new byte[4];
            string[] ipv4 = ipv4Str.Split('.');
            if (ipv4.Length == 4)
            {
                data[0] = byte.Parse(ipv4[0]);
                data[1] = byte.Parse(ipv4[1]);
                data[2] = byte.Parse(ipv4[2]);
                data[3] = byte.Parse(ipv4[3]);
            }
            return data;
        }
        static byte[] getUnitInfoRequestCommand()
        {
            byte[] command = new byte[commandLen];
            command[0] = (byte)'R';
            command[1] = (byte)'M';
            command[commandLen - 1] = getCheckSum(command);
            return command;
        }

        public static void sendUnitInfoRequest()
        {
            sendRequestCommand(getUnitInfoRequestCommand());
        }

        /// <summary>
        /// Fills a setting request tagged 'S','M' from the unit's current parameters and the
        /// account. The user id is copied at its own byte length and must fit its 32-byte field,
        /// which sendUnitSetting checks before calling here. The Base64 hash is 28 bytes, within
        /// its 32-byte field.
        /// </summary>
        public static byte[] getUnitSettingRequestCommand(clsUnitSettngParam unitSetting, clsUnitPassword account)
        {
            byte[] command = new byte[commandLen];
            command[0] = (byte)'S';
            command[1] = (byte)'M';

            byte[] macAddr = unitSetting.getMacAddr();
            for( int i = 0; i < MacAddrLen; i++)
            {
                command[indexMacAddr + i] = macAddr[i];
            }
            // The web port is stored big-endian: 8080 (0x1F90) becomes 31, then 144.
            command[indexWebPort] = (byte)(unitSetting.WebPort / 256);
            command[indexWebPort + 1] = (byte)(unitSetting.WebPort);

            byte[] ipData = getIpv4(unitSetting.IpAddress);
            for (int i = 0; i < IpAddrLen; i++)
            {
                command[indexIpAddr + i] = ipData[i];
            }

            ipData = getIpv4(unitSetting.SubnetMask);
            for (int i = 0; i < SubnetLen; i++)
            {
                command[indexSubnet + i] = ipData[i];
            }

            ipData = getIpv4(unitSetting.Gateway);
            for (int i = 0; i < GatewayLen; i++)
            {
                command[indexGateway + i] = ipData[i];
            }

            ipData = getIpv4(unitSetting.DnsAddr);
            for (int i = 0; i < DnsLen; i++)
            {
                command[indexDns + i] = ipData[i];
            }

            byte[] passwordRelatedData;
            passwordRelatedData = account.getUserId();
            for (int i = 0; i < passwordRelatedData.Length; i++)
            {
                command[indexUserId + i] = passwordRelatedData[i];
            }
            passwordRelatedData = account.getNonceNumber();
            for (int i = 0; i < passwordRelatedData.Length; i++)
            {
                command[indexNonce + i] = passwordRelatedData[i];
            }
            passwordRelatedData = account.getPasswordHash();
            for (int i = 0; i < passwordRelatedData.Length; i++)
            {
                command[indexPassword + i] = passwordRelatedData[i];
            }

            // Computed only after every field is in place, because the XOR has to cover all of
            // them.
            command[commandLen - 1] = getCheckSum(command);
            return command;
        }

        /// <summary>
        /// A reply counts only if it is exactly 256 bytes and its XOR matches the last byte.
        /// Replies use lowercase tags: 'r','m' for unit info and 's','m' for setting results. A
        /// null array throws here, so callers check for null first.
        /// </summary>
        public static responseType getResponseType(byte[] response)
        {
            responseType Ret = responseType.Invaild_Data;

            if (response.Length == commandLen &&
                getCheckSum(response) == response[commandLen - 1])
            {
                if (response[0] == 'r' && response[1] == 'm')
                {
                    Ret = responseType.UnitInfoResponse;
                }
                else if (response[0] == 's' && response[1] == 'm')
                {
                    Ret = responseType.UnitSettingResponse;
                }
            }
            return Ret;
        }

        /// <summary>
        /// Reads byte 2 without any validation, so call it only after getResponseType has accepted
        /// the reply.
        /// </summary>
        public static char getErrorCode(byte[] response)
        {
            return (char)(response[indexErrorCode]);
        }

        public static clsUnitSettngParam createUnitSettingParam(byte[] resData)
        {
            clsUnitSettngParam paramData = null;
            // Returns null for anything other than a valid unit-info reply.
            if ( getResponseType(resData) == responseType.UnitInfoResponse )
            {
                byte[] macAddr = new byte[MacAddrLen];
                Array.Copy(resData, indexMacAddr, macAddr, 0, MacAddrLen);

                byte[] ip = new byte[IpAddrLen];
                Array.Copy(resData, indexIpAddr, ip, 0, IpAddrLen);

                byte[] mask = new byte[SubnetLen];
                Array.Copy(resData, indexSubnet, mask, 0, SubnetLen);

                byte[] gateway = new byte[GatewayLen];
                Array.Copy(resData, indexGateway, gateway, 0, GatewayLen);

                byte[] dns = new byte[DnsLen];
                Array.Copy(resData, indexDns, dns, 0, DnsLen);

                // Reassembles the big-endian port, e.g. bytes 31 and 144 give 31*256+144 = 8080.
                int port = resData[indexWebPort] * 256 + resData[indexWebPort + 1];

                paramData = new clsUnitSettngParam(macAddr, ip, mask, gateway, dns, port);
            }
            return paramData;
        }
    }
}
