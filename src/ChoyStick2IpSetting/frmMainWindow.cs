/*
 * Finds devices on the network and edits their IPv4 settings over UDP. The constructor fills the
 * adapter menu and clears the edit panel. It then starts a background thread that blocks on a
 * fixed UDP port and hands each datagram to receiveResponse on the UI thread through Invoke. Info
 * replies add units to unitList, which is deduplicated by MAC and mirrored in the list box. The
 * setting button validates the panel, copies the edited values into tmpUnitParam, sends them and
 * starts the 5-second responseTimeout timer. The pending state in settingUnitParam and
 * tmpUnitParam is cleared by either the setting reply or the timer tick, whichever is handled
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Reflection;

namespace ChoyStick2IpSetting
{
    public partial class frmMainWindow : Form
    {
        /// <summary>
        /// Matches receiveResponse so the receive thread can pass a buffer to the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void receiveResponseDelegate(byte[] response);

        /// <summary>
        /// Read by the receive loop and set to false in FormClosed; the loop checks it only after
        /// each datagram arrives.
        /// </summary>
        private bool isAppRun = true;
        /// <summary>
        /// Filled in step with cmbSelectNic.Items, so combo index ix names nicList[ix].
        /// </summary>
        private List<NetworkInterface> nicList = new System.Collections.Generic.List<NetworkInterface>();
        /// <summary>
        /// Kept in the same order as lstUnitList items, so the list box SelectedIndex indexes
        /// straight into this list.
        /// </summary>
        private List<clsUnitSettngParam> unitList = new System.Collections.Generic.List<clsUnitSettngParam>();
        /// <summary>
        /// -1 means no unit is loaded in the panel; it is also the index restored when the user
        /// declines to discard edits.
        /// </summary>
        private int       curUnitIndex  = -1;
        /// <summary>
        /// The unit whose values the panel was loaded from; isUpdate compares the controls against
        /// it.
        /// </summary>
        private clsUnitSettngParam curUnitParam;
        /// <summary>
        /// Non-null while a setting request is outstanding, which makes btnUnitStting_Click refuse
        /// a second send. It is the listed object itself, so updating it changes the list entry.
        /// </summary>
        private clsUnitSettngParam settingUnitParam;
        /// <summary>
        /// Copy of the unit carrying the edited values that were sent; the setting reply is read
        /// through it, and null means nothing is pending.
        /// </summary>
        private clsUnitSettngParam tmpUnitParam;

        private Thread receiveResponseThread=null;

        public frmMainWindow()
        {
            this.InitializeComponent();
            // The assembly version is appended to the title, e.g. "Choy Stick 2 IP Setting
            // (Ver.1.0.0.0)".
            Version ver= System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.Text += " (Ver." + ver + ")";

            // NICメニュー作成
            this.setNicMenu();

            // リスト再描画
            this.redrawUnitList();
            // IP設定クリア
            this.clearUnitParam();

            // 受信スレッド開始
            this.receiveResponseThread = new Thread(this.choyStickReceiveThread);
            this.receiveResponseThread.IsBackground = true;      
            this.receiveResponseThread.Start();
        }

        private void lstUnitList_DoubleClick(object sender, EventArgs e)
        {

        }

        private void lstUnitList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox _lb = (ListBox)sender;

            // Skips -1, which appears while the list is cleared. It also skips re-selecting the
            // current index, so the reset on the revert line does not prompt a second time.
            if( _lb.SelectedIndex >= 0 && this.curUnitIndex != _lb.SelectedIndex )
            {
                if( this.confirmDialog() )
                {
                    this.showUnitParam( this.unitList[_lb.SelectedIndex] );
                    this.curUnitIndex = _lb.SelectedIndex;
                }
                else
                {
                    // Puts the highlight back on the unit still loaded; this re-raises this event,
                    // which the guard above ignores.
                    _lb.SelectedIndex = this.curUnitIndex;
                }
            }
        }

        private void redrawUnitList()
        {
            // Rebuilt from scratch each time, so list indexes always match unitList.
            this.lstUnitList.Items.Clear();

            if (this.unitList != null)
            {
                foreach (clsUnitSettngParam _unitParam in this.unitList)
                {
                    this.lstUnitList.Items.Add(_unitParam.ToString());
                }
            }
        }

        /// <summary>
        /// Loads one unit into the panel and makes it the baseline for change detection. It also
        /// enables sending.
        /// </summary>
        private void showUnitParam(clsUnitSettngParam unitParam)
        {
            this.lblSelectedMacAddr.Text = unitParam.MacAddrStr;
            this.ipcIpAddr.SetIPAdressFromString(unitParam.IpAddress);
            this.ipcSubnetMask.SetIPAdressFromString(unitParam.SubnetMask);
            this.ipcGateWay.SetIPAdressFromString(unitParam.Gateway);
            this.ipcDNS.SetIPAdressFromString(unitParam.DnsAddr);
            this.txtPort.Text = unitParam.WebPort.ToString();

            this.curUnitParam = unitParam;
            this.btnUnitStting.Enabled = true;
        }
        /// <summary>
        /// Port falls back to 80. Resetting curUnitIndex to -1 makes the next selection of any row
        /// load that row.
        /// </summary>
        private void clearUnitParam()
        {
            this.lblSelectedMacAddr.Text = "";
            this.ipcIpAddr.ClearText();
            this.ipcSubnetMask.ClearText();
            this.ipcGateWay.ClearText();
            this.ipcDNS.ClearText();
            this.txtPort.Text = "80";
            this.curUnitParam = null;
            this.curUnitIndex = -1;
            this.btnUnitStting.Enabled = false;
            
        }

        /// <summary>
        /// Lists each interface that is up, is not loopback and has an IPv4 address, labelled with
        /// its first IPv4 address. The default pick is the busiest interface unless the interface
        /// chosen before is still present. Example: A with 1000 bytes and B with 5000 gives B, but
        /// if A was the previous choice, A is picked.
        /// </summary>
        private void setNicMenu()
        {
            NetworkInterface _beforeSelectNic= clsChoyStickCommand.NetworkInterface;
            UInt64      _trafficVol = 0;
            int         _defaultSelectNicIndex = 0;

            this.nicList.Clear();
            this.cmbSelectNic.Items.Clear();

            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces() )
            {                
                if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType !=NetworkInterfaceType.Loopback)
                {
                    string nicName=ni.Description;
                    foreach (UnicastIPAddressInformation ip in ni.GetIPProperties().UnicastAddresses )
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            nicName += " : "+ip.Address.ToString();
                            this.cmbSelectNic.Items.Add(nicName);
                            this.nicList.Add(ni);

                            // 発信IP記録(通信量最大)
                            UInt64      _nowTrafficVol = (UInt64)(ni.GetIPv4Statistics().BytesSent + ni.GetIPv4Statistics().BytesReceived);
                            // Strict comparison, so ties keep the earlier interface; if every
                            // count is zero the default stays at index 0.
                            if (_nowTrafficVol > _trafficVol)
                            {
                                _trafficVol = _nowTrafficVol;
                                _defaultSelectNicIndex = this.nicList.Count - 1;
                            }

                            // Only the first IPv4 address is taken, so each interface appears once
                            // in nicList.
                            break;
                        }
                    }      
                }
            }

            // The previous choice is matched by interface Id, so it survives the list being
            // rebuilt in a different order.
            if (_beforeSelectNic != null)
            {
                for (int ix = 0; ix < this.nicList.Count; ix++)
                {
                    if (this.nicList[ix].Id == _beforeSelectNic.Id)
                    {
                        _defaultSelectNicIndex = ix;
                        break;
                    }
                }
            }

            // After Items.Clear the index is -1, so this assignment always changes it and fires
            // cmbSelectNic_SelectedIndexChanged, which publishes the interface to
            // clsChoyStickCommand.
            if( this.cmbSelectNic.Items.Count>0)
                {
                    this.cmbSelectNic.SelectedIndex = _defaultSelectNicIndex;
                }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Sending before clearing is harmless: replies reach receiveResponse through Invoke on
            // this UI thread, so none are handled until this handler returns.
            clsChoyStickCommand.sendUnitInfoRequest();
            this.clearUnitParam();
            this.unitList.Clear();
            this.redrawUnitList();
        }

        // 設定ボタンが押されると
        private void btnUnitStting_Click(object sender, EventArgs e)
        {
            // UDP送信
            if (this.curUnitParam != null && this.settingUnitParam ==null && this.isValidParameter())
            {
                // 編集パラメータ退避
                this.tmpUnitParam = new clsUnitSettngParam(this.curUnitParam);
                // Same GetAddressValue flags as isValidParameter and isUpdate, so the values sent
                // are the ones that were validated.
                this.tmpUnitParam.IpAddress = this.ipcIpAddr.GetAddressValue(false);
                this.tmpUnitParam.SubnetMask = this.ipcSubnetMask.GetAddressValue(false);
                this.tmpUnitParam.Gateway = this.ipcGateWay.GetAddressValue(false);
                this.tmpUnitParam.DnsAddr = this.ipcDNS.GetAddressValue(true);
                // Cannot fail here because isValidParameter already parsed the same text and
                // checked its range.
                this.tmpUnitParam.WebPort=Int32.Parse(this.txtPort.Text);

                // 入力データ未指定部分を補完
                this.ipcIpAddr.SetIPAdressFromString(this.tmpUnitParam.IpAddress);
                this.ipcSubnetMask.SetIPAdressFromString(this.tmpUnitParam.SubnetMask);
                this.ipcGateWay.SetIPAdressFromString(this.tmpUnitParam.Gateway);
                this.ipcDNS.SetIPAdressFromString(this.tmpUnitParam.DnsAddr);
                


                // Marks the request as pending; the timer or the reply clears it.
                this.settingUnitParam=this.curUnitParam;                

                // The timer starts only when the send reports success. On failure the pending mark
                // is dropped so the user can correct the fields and retry.
                if (this.tmpUnitParam.sendUnitSetting(this.txtWebUser.Text,this.txtPassword.Text,this.settingUnitParam.MacAddrStrNoColon) )
                {
                    this.responseTimeout.Start();
                }
                else
                {
                    MessageBox.Show("ユーザー名・パスワードを入力してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.settingUnitParam=null;
                }
            }
        }

        // 閉じるボタンが押されると
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        // フォーム制御
        private void UnitFromControll(bool enable)
        {
            this.lstUnitList.Enabled = enable;
            this.btnRefresh.Enabled = enable;
            this.btnUnitStting.Enabled = enable;
            this.gbChoyStickSetting.Enabled = enable;
        }

        // 修正されているか
        private bool isUpdate()
        {
            // False when no unit is loaded. Any exception while reading the controls counts as a
            // change, so the user is asked rather than losing edits silently.
            bool _bRet=false;
            if (this.curUnitParam != null)
            {
                try
                {
                    // Port is compared as text, so "080" against a stored 80 counts as changed.
                    if ( !(this.ipcIpAddr.GetAddressValue(false).Equals(this.curUnitParam.IpAddress)) ||
                        !(this.ipcSubnetMask.GetAddressValue(false).Equals(this.curUnitParam.SubnetMask)) ||
                        !(this.ipcGateWay.GetAddressValue(false).Equals(this.curUnitParam.Gateway)) ||
                        !(this.ipcDNS.GetAddressValue(true).Equals(this.curUnitParam.DnsAddr))||
                        !(this.txtPort.Text.Equals(this.curUnitParam.WebPort.ToString()))   )
                    {
                        _bRet = true;
                    }
                    else
                    {
                        _bRet = false;
                    }
                }
                catch
                {
                    _bRet=true;
                }
            }
            return _bRet;
        }

        // 確認ダイアログ
        private bool confirmDialog()
        {

            // The dialog appears only for unsaved edits; with no unit loaded it always returns
            // true.
            if( this.isUpdate())
            {
                if (MessageBox.Show("設定が変更されています。設定内容を破棄しても宜しいですか？", "確認", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }

        private void frmMainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A receive that is already blocked is not interrupted; the loop exits after the next
            // datagram is handled.
            this.isAppRun = false;
        }


        // 新規ユニットか
        private bool isNewUnit(clsUnitSettngParam newUnit)
        {
            // MACアドレス重複チェック
            foreach (clsUnitSettngParam oldUnit in this.unitList)
            {
                // The first reply for a MAC wins; later replies from the same unit are dropped
                // even if their settings differ.
                if (newUnit.MacAddrStr.Equals(oldUnit.MacAddrStr))
                {
                    return false;
                }
            }

            return true;
        }

        // レスポンス受信
        private void receiveResponse(byte[] response)
        {
            // Runs on the UI thread, called through Invoke. Types other than the two below are
            // ignored.
            clsChoyStickCommand.responseType rspType = clsChoyStickCommand.getResponseType(response);

            switch (rspType)
            {
                case clsChoyStickCommand.responseType.UnitInfoResponse:
                    // 本体情報
                    if (clsChoyStickCommand.getErrorCode(response) == clsChoyStickCommand.NoErrorCode)
                    {
                        // Built only from replies whose error code is NoErrorCode; error replies
                        // are discarded.
                        clsUnitSettngParam newUnit = clsChoyStickCommand.createUnitSettingParam(response);

                        if (this.isNewUnit(newUnit) == true)
                        {
                            this.unitList.Add(newUnit);
                            this.redrawUnitList();
                        }
                    }
                    break;


                case clsChoyStickCommand.responseType.UnitSettingResponse:
                    // 本体設定結果
                        this.responseTimeout.Stop();
                    // Null after a timeout or when nothing was sent, so a late reply only stops
                    // the timer.
                    if (this.tmpUnitParam != null)
                    {
                        switch (tmpUnitParam.receiveUnitSettingResponse(response))
                        {
                            case clsChoyStickCommand.NoErrorCode:   // 成功(再起動不要)
                                MessageBox.Show("設定が完了しました", "設定完了", MessageBoxButtons.OK);
                                // Writes the sent values into the listed object, then redraws the
                                // list to show them.
                                this.settingUnitParam.updateParameter(this.tmpUnitParam);
                                this.redrawUnitList();
                                this.settingUnitParam = null;
                                this.tmpUnitParam = null;
                                break;
                            case clsChoyStickCommand.NoErrorRebootCode: // 成功(再起動必須)
                                MessageBox.Show("本体ネットワーク設定が変更されました\n機器は自動的に再起動します\n起動するまでしばらくお待ちください", "設定完了", MessageBoxButtons.OK);
                                this.settingUnitParam.updateParameter(this.tmpUnitParam);
                                this.redrawUnitList();
                                this.settingUnitParam = null;
                                this.tmpUnitParam = null;
                                break;

                            case clsChoyStickCommand.PasswordErrorCode: // 認証エラー
                                MessageBox.Show("ユーザー認証に失敗しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Every failure branch clears both fields so a new setting can be
                                // sent.
                                this.settingUnitParam = null;
                                this.tmpUnitParam = null;
                                break;

                            case clsChoyStickCommand.TimeoutErrorCode: // タイムアウト
                                MessageBox.Show("機器から応答がありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.settingUnitParam = null;
                                this.tmpUnitParam = null;
                                break;

                            case 'q':
                            case 's': // 設定エラー
                            // Every code not named above, including unexpected ones, is reported
                            // as a settings failure.
                            default:
                                MessageBox.Show("本体ネットワーク設定に失敗しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.settingUnitParam = null;
                                this.tmpUnitParam = null;
                                break;
                        }
                    }
                    break;
            }//switch
        }

        // ちょいスティック受信スレッド
        private void choyStickReceiveThread()
        {
            // The same port is bound for the whole run. This thread is a background thread, so a
            // Receive blocked here does not keep the process alive after the form closes. When
            // another program holds the port, the user is told and the window stays open.
            UdpClient udpReceiver;
            try
            {
                udpReceiver = new UdpClient(clsChoyStickCommand.pcFromUnitPort);
            }
            catch (SocketException)
            {
                MessageBox.Show("受信ポート(" + clsChoyStickCommand.pcFromUnitPort + ")を開けません\n本体からの応答を受信できません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Lets the socket take part in broadcast traffic.
            udpReceiver.EnableBroadcast = true;

            // Receive overwrites this with the sender's address; it is not read afterwards.
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, clsChoyStickCommand.pcFromUnitPort);

            while (this.isAppRun == true)
            {
                Byte[] responseBuf = udpReceiver.Receive(ref endPoint);

                // Invoke blocks this thread until the UI thread has handled the buffer, so replies
                // are processed one at a time in arrival order.
                this.Invoke(new receiveResponseDelegate(receiveResponse), new object[] { responseBuf });
            }
        }

        // レスポンスタイムアウト
        private void responseTimeout_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick fires only once per send.
            this.responseTimeout.Stop();

            if (this.tmpUnitParam != null)
            {
                this.tmpUnitParam.receiveUnitSettingResponse(null);
                // Clearing tmpUnitParam makes receiveResponse ignore a reply that arrives after
                // this point.
                this.tmpUnitParam = null;
                this.settingUnitParam = null;

                MessageBox.Show("機器から応答がありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void cmbSelectNic_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An index of -1 throws and is swallowed, so clsChoyStickCommand keeps its
                // previous interface.
                clsChoyStickCommand.NetworkInterface = this.nicList[this.cmbSelectNic.SelectedIndex];
            }
            catch
            {
            }
        }

        // 入力値妥当性チェック
        private bool isValidParameter()
        {
	        bool	bRet=false;
            string	ErrMsg="";

	        // サブネットマスクチェック
	        UInt32	subnetMask	=0;
	        UInt32	ipaddr		=0;
	        UInt32	gateway		=0;
	        UInt32	dns			=0;

	        bool	validSubnetMask=false;

	        try
	        {
                byte[] subnetMaskAry=clsChoyStickCommand.getIpv4(this.ipcSubnetMask.GetAddressValue(false));
                subnetMask = (UInt32)subnetMaskAry[0] * 0x1000000 + (UInt32)subnetMaskAry[1] * 0x10000
                    + (UInt32)subnetMaskAry[2] * 0x100 + (UInt32)subnetMaskAry[3];
		        if( subnetMask<0xff000000 || subnetMask>=0xfffffffe )
		        {
			        throw new Exception();
		        }
		        // Finds the lowest set bit; the loop below then requires every higher bit to be
		        // set. 0xFFFFFF00 passes from bit 8 up, while 0xFF00FF00 fails at bit 16.
		        int ix=0;
                for (ix = 0; ix < 32; ix++)
                {
                    if (((UInt32)0x01 << ix & subnetMask) != 0x00000000)
                    {
                        break;
                    }
                }
                
                for (; ix < 32; ix++)
		        {
			        if( ((UInt32)0x01<<ix & subnetMask) == 0x00000000 )
			        {
				        throw new Exception();
			        }
		        }
		        validSubnetMask=true;
	        }
	        catch
	        {
		        ErrMsg += "「" + this.lblSubnetMask.Text + "」";
	        }

	        // iPアドレスチェック
	        try
	        {
                byte[] ipaddrAry = clsChoyStickCommand.getIpv4(this.ipcIpAddr.GetAddressValue(false));
                ipaddr = (UInt32)ipaddrAry[0] * 0x1000000+(UInt32)ipaddrAry[1] * 0x10000 
                    + (UInt32)ipaddrAry[2] * 0x100 +(UInt32)ipaddrAry[3];
		        if( ipaddr>=0xE0000000 || ipaddr==0x00000000  || 0x7F000000 == (ipaddr & 0xFF000000) )
		        {
			        throw new Exception();
		        }

		        if (validSubnetMask == true)
		        {
			        if ((ipaddr == (ipaddr & subnetMask)) ||
					        (ipaddr == (ipaddr | (subnetMask ^ 0xFFFFFFFF))))
			        {
				        throw new Exception();
			        }
		        }
	        }
	        catch
	        {
		        ErrMsg += "「" + this.lblIpAddr.Text + "」";
	        }

	        // ゲートウェイチェック
	        try
	        {
                byte[] gatewayAry = clsChoyStickCommand.getIpv4(this.ipcGateWay.GetAddressValue(false));
                gateway = (UInt32)gatewayAry[0] * 0x1000000 + (UInt32)gatewayAry[1] * 0x10000
                    + (UInt32)gatewayAry[2] * 0x100 + (UInt32)gatewayAry[3];

		        // Same range rules as the IP address, plus the gateway may not equal the device's
		        // own address.
		        if( gateway>=0xE0000000 || gateway==0x00000000 || gateway==ipaddr  || 0x7F000000 == (gateway & 0xFF000000) )
		        {
			        throw new Exception();
		        }

		        if (validSubnetMask == true)
		        {
			        if ((gateway == (ipaddr & subnetMask)) ||
					        (gateway == (ipaddr | (subnetMask ^ 0xFFFFFFFF))) ||
					        ((gateway & subnetMask) != (ipaddr & subnetMask)))
			        {
				        throw new Exception();
			        }
		        }
            }
	        catch
	        {
		        ErrMsg += "「" + this.lblGateway.Text + "」";
	        }

	        // DNSチェック
	        try
	        {
                byte[] dnsAry = clsChoyStickCommand.getIpv4(this.ipcDNS.GetAddressValue(true));
                dns = (UInt32)dnsAry[0] * 0x1000000 + (UInt32)dnsAry[1] * 0x10000
                    + (UInt32)dnsAry[2] * 0x100 + (UInt32)dnsAry[3];

		        if( dns>=0xE0000000 ||  0x7F000000 == (dns & 0xFF000000) || ipaddr==dns)
		        {
			        throw new Exception();
		        }

		        if (validSubnetMask == true)
		        {
			        if ((dns == (ipaddr & subnetMask)) ||
					        (dns == (ipaddr | (subnetMask ^ 0xFFFFFFFF))))
			        {
				        throw new Exception();
			        }
		        }
	        }
	        catch
	        {
		        ErrMsg += "「" + this.lblDNS.Text + "」";
	        }

	        // ポートチェック
	        try
	        {
                // Empty text throws and is reported as a port error. Typing allows digits only and
                // MaxLength is 5, so values up to 99999 reach the range check.
                Int32 port = Int32.Parse(this.txtPort.Text);


		        if( port<1 || port>65535 )
		        {
			        throw new Exception();
		        }
	        }
	        catch
	        {
		        ErrMsg+= "「"+this.lblPort.Text+"」";
	        }

	        if (ErrMsg != "")
	        {
		        ErrMsg += "が正しくありません\n";
	        }

	        if (ErrMsg != "")
	        {
                MessageBox.Show(ErrMsg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
	        }
	        else
	        {
		        bRet=true;
	        }

	        return bRet;
        }

        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            PelreVo.LimitedInputText.TextChange_Numeric((TextBox)sender, e);
        }

        private void txtPort_Enter(object sender, EventArgs e)
        {
            // Selecting everything on entry lets a typed number replace the current port.
            this.txtPort.SelectAll();
        }

        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 「0」から「9」と、制御文字のみを通過させる。
            if ('0' <= e.KeyChar && '9' >= e.KeyChar || (e.KeyChar == '\b'))
            {
            }
            else
            {
                // Every other character is dropped, so only typed digits and backspace reach the
                // box.
                e.Handled = true;
            }
        }




    }
}
