/*
 * Holds one unit's network settings as display strings plus its raw MAC bytes, built either from a
 * unit-info reply or by copying another instance. sendUnitSetting checks the account input and
 * broadcasts a setting request built from these values. receiveUnitSettingResponse maps the reply
 * to an error code, and updateParameter takes the editable fields from newer data for the same
 * unit.
 */
using System;
using System.Net.Sockets;

namespace ChoyStick2IpSetting
{
    class clsUnitSettngParam
    {
        public string IpAddress { get; set; }
        public string SubnetMask { get; set; }
        public string Gateway { get; set; }
        /// <summary>
        /// Set only by the constructors, so a unit's MAC strings stay fixed after creation;
        /// updateParameter matches units on MacAddrStr.
        /// </summary>
        public string MacAddrStr { get; private set;  }
        public string MacAddrStrNoColon { get; private set; }
        public string DnsAddr { get; set; }
        public Int32 WebPort { get; set; }

        private byte[] macAddr = new byte[clsChoyStickCommand.MacAddrLen];

        /// <summary>
        /// Returns the object's own array, not a copy, so a caller that writes to it changes this
        /// instance's MAC.
        /// </summary>
        public byte[] getMacAddr()
        {
            return macAddr;
        }

        public clsUnitSettngParam(byte[] macAddr, byte[] ipAddr, byte[] mask, byte[] gateway, byte[] dns, Int32 port)
        {
            Array.Copy(macAddr, 0, this.macAddr, 0, clsChoyStickCommand.MacAddrLen);
            // Uppercase two-digit hex: bytes 0, 26, 43, 60, 77, 94 give "00:1A:2B:3C:4D:5E" here
            // and "001A2B3C4D5E" in the colon-free form.
            MacAddrStr = string.Format("{0}:{1}:{2}:{3}:{4}:{5}",
                macAddr[0].ToString("X2"),
                macAddr[1].ToString("X2"),
                macAddr[2].ToString("X2"),
                macAddr[3].ToString("X2"),
                macAddr[4].ToString("X2"),
                macAddr[5].ToString("X2")
            );

            MacAddrStrNoColon = string.Format("{0}{1}{2}{3}{4}{5}",
                macAddr[0].ToString("X2"),
                macAddr[1].ToString("X2"),
                macAddr[2].ToString("X2"),
                macAddr[3].ToString("X2"),
                macAddr[4].ToString("X2"),
                macAddr[5].ToString("X2")
            );
            IpAddress = string.Format("{0}.{1}.{2}.{3}",
                ipAddr[0], ipAddr[1], ipAddr[2], ipAddr[3]);

            SubnetMask = string.Format("{0}.{1}.{2}.{3}",
                mask[0], mask[1], mask[2], mask[3]);

            Gateway = string.Format("{0}.{1}.{2}.{3}",
                gateway[0], gateway[1], gateway[2], gateway[3]);

            DnsAddr = string.Format("{0}.{1}.{2}.{3}",
                dns[0], dns[1], dns[2], dns[3]);

            WebPort = port;
        }

        public clsUnitSettngParam(clsUnitSettngParam src)
        {
            this.IpAddress = src.IpAddress;
            this.SubnetMask = src.SubnetMask;
            this.Gateway = src.Gateway;
            // Copies into this instance's own buffer, so the two objects don't share MAC bytes.
            Array.Copy(src.macAddr, 0, this.macAddr, 0, clsChoyStickCommand.MacAddrLen);
            MacAddrStr = src.MacAddrStr;
            MacAddrStrNoColon = src.MacAddrStrNoColon;
            DnsAddr = src.DnsAddr;
            WebPort = src.WebPort;
        }

        public override string ToString()
        {
            return string.Format("{0} / {1} / {2} / {3}",
                MacAddrStr, IpAddress, SubnetMask, Gateway);
        }

        /// <summary>
        /// Returns true once a request has been built and handed to sendRequestCommand, which
        /// swallows network errors, so true does not mean the unit received it. The macaddr string
        /// goes only into the password digest. A null user or password throws.
        /// </summary>
        public bool sendUnitSetting(String user, String password, string macaddr)
        {
            bool retv = false;
            // The user id is sent as UTF-8, so its 32-byte field limits the bytes, not the characters.
            if (user.Length > 0 && System.Text.Encoding.UTF8.GetByteCount(user) <= clsChoyStickCommand.UserIdLen)
            {
                if (password.Length > 0)
                {
                    clsUnitPassword account = new clsUnitPassword(user, password, macaddr);
                    clsChoyStickCommand.sendRequestCommand(
                        clsChoyStickCommand.getUnitSettingRequestCommand(this, account));
                    retv = true;
                }
            }
            return retv;
        }

        public char receiveUnitSettingResponse(byte[] response)
        {
            // Defaults to the timeout code, so a null reply, a reply that fails validation and a
            // reply of another type all report TimeoutErrorCode.
            char errorCode = clsChoyStickCommand.TimeoutErrorCode;

            if (response == null)
            {
                errorCode = clsChoyStickCommand.TimeoutErrorCode;
            }
            else if (clsChoyStickCommand.getResponseType(response) ==
                     clsChoyStickCommand.responseType.UnitSettingResponse)
            {
                errorCode = clsChoyStickCommand.getErrorCode(response);
            }
            return errorCode;
        }

        public void updateParameter(clsUnitSettngParam newParam)
        {
            // Only the editable fields are taken, and a parameter for a different MAC is ignored.
            if (this.MacAddrStr.Equals(newParam.MacAddrStr))
            {
                this.IpAddress = newParam.IpAddress;
                this.SubnetMask = newParam.SubnetMask;
                this.Gateway = newParam.Gateway;
                this.DnsAddr = newParam.DnsAddr;
                this.WebPort = newParam.WebPort;
            }
        }
    }
}
