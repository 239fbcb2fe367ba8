namespace ChoyStick2IpSetting {
    partial class frmMainWindow {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainWindow));
            this.lstUnitList = new System.Windows.Forms.ListBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblListParameter = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbChoyStickSetting = new System.Windows.Forms.GroupBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.ipcDNS = new PelreVo.IPInputControl();
            this.lblDNS = new System.Windows.Forms.Label();
            this.lblSelectedMacAddr = new System.Windows.Forms.Label();
            this.btnUnitStting = new System.Windows.Forms.Button();
            this.ipcGateWay = new PelreVo.IPInputControl();
            this.ipcSubnetMask = new PelreVo.IPInputControl();
            this.ipcIpAddr = new PelreVo.IPInputControl();
            this.lblGateway = new System.Windows.Forms.Label();
            this.lblSubnetMask = new System.Windows.Forms.Label();
            this.lblIpAddr = new System.Windows.Forms.Label();
            this.lblMacAddr = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtWebUser = new System.Windows.Forms.TextBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.responseTimeout = new System.Windows.Forms.Timer(this.components);
            this.cmbSelectNic = new System.Windows.Forms.ComboBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.gbAccount = new System.Windows.Forms.GroupBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.gbChoyStickSetting.SuspendLayout();
            this.gbAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstUnitList
            // 
            this.lstUnitList.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstUnitList.FormattingEnabled = true;
            this.lstUnitList.Location = new System.Drawing.Point(10, 78);
            this.lstUnitList.Margin = new System.Windows.Forms.Padding(2);
            this.lstUnitList.Name = "lstUnitList";
            this.lstUnitList.Size = new System.Drawing.Size(754, 82);
            this.lstUnitList.TabIndex = 1;
            this.lstUnitList.SelectedIndexChanged += new System.EventHandler(this.lstUnitList_SelectedIndexChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(626, 42);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(138, 32);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "本体情報取得";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblListParameter
            // 
            this.lblListParameter.AutoSize = true;
            this.lblListParameter.Location = new System.Drawing.Point(8, 52);
            this.lblListParameter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblListParameter.Name = "lblListParameter";
            this.lblListParameter.Size = new System.Drawing.Size(383, 12);
            this.lblListParameter.TabIndex = 2;
            this.lblListParameter.Text = "ちょいスティック一覧 （MACアドレス / IPアドレス / サブネットマスク / ゲートウェイ）";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(623, 510);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 32);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbChoyStickSetting
            // 
            this.gbChoyStickSetting.Controls.Add(this.txtPort);
            this.gbChoyStickSetting.Controls.Add(this.lblPort);
            this.gbChoyStickSetting.Controls.Add(this.ipcDNS);
            this.gbChoyStickSetting.Controls.Add(this.lblDNS);
            this.gbChoyStickSetting.Controls.Add(this.lblSelectedMacAddr);
            this.gbChoyStickSetting.Controls.Add(this.btnUnitStting);
            this.gbChoyStickSetting.Controls.Add(this.ipcGateWay);
            this.gbChoyStickSetting.Controls.Add(this.ipcSubnetMask);
            this.gbChoyStickSetting.Controls.Add(this.ipcIpAddr);
            this.gbChoyStickSetting.Controls.Add(this.lblGateway);
            this.gbChoyStickSetting.Controls.Add(this.lblSubnetMask);
            this.gbChoyStickSetting.Controls.Add(this.lblIpAddr);
            this.gbChoyStickSetting.Controls.Add(this.lblMacAddr);
            this.gbChoyStickSetting.Location = new System.Drawing.Point(10, 281);
            this.gbChoyStickSetting.Margin = new System.Windows.Forms.Padding(2);
            this.gbChoyStickSetting.Name = "gbChoyStickSetting";
            this.gbChoyStickSetting.Padding = new System.Windows.Forms.Padding(2);
            this.gbChoyStickSetting.Size = new System.Drawing.Size(757, 221);
            this.gbChoyStickSetting.TabIndex = 4;
            this.gbChoyStickSetting.TabStop = false;
            this.gbChoyStickSetting.Text = "ちょいスティック本体ネットワーク設定";
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPort.Location = new System.Drawing.Point(143, 187);
            this.txtPort.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(74, 25);
            this.txtPort.TabIndex = 8;
            this.txtPort.Text = "80";
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtPort.Enter += new System.EventHandler(this.txtPort_Enter);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(4, 192);
            this.lblPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(62, 12);
            this.lblPort.TabIndex = 19;
            this.lblPort.Text = "HTTPポート";
            // 
            // ipcDNS
            // 
            this.ipcDNS.Location = new System.Drawing.Point(143, 152);
            this.ipcDNS.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.ipcDNS.Name = "ipcDNS";
            this.ipcDNS.Size = new System.Drawing.Size(341, 25);
            this.ipcDNS.TabIndex = 7;
            // 
            // lblDNS
            // 
            this.lblDNS.AutoSize = true;
            this.lblDNS.Location = new System.Drawing.Point(4, 158);
            this.lblDNS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDNS.Name = "lblDNS";
            this.lblDNS.Size = new System.Drawing.Size(104, 12);
            this.lblDNS.TabIndex = 17;
            this.lblDNS.Text = "DNSサーバーアドレス";
            // 
            // lblSelectedMacAddr
            // 
            this.lblSelectedMacAddr.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSelectedMacAddr.Location = new System.Drawing.Point(143, 22);
            this.lblSelectedMacAddr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSelectedMacAddr.Name = "lblSelectedMacAddr";
            this.lblSelectedMacAddr.Size = new System.Drawing.Size(341, 18);
            this.lblSelectedMacAddr.TabIndex = 11;
            // 
            // btnUnitStting
            // 
            this.btnUnitStting.Location = new System.Drawing.Point(613, 184);
            this.btnUnitStting.Margin = new System.Windows.Forms.Padding(2);
            this.btnUnitStting.Name = "btnUnitStting";
            this.btnUnitStting.Size = new System.Drawing.Size(138, 32);
            this.btnUnitStting.TabIndex = 9;
            this.btnUnitStting.Text = "設定";
            this.btnUnitStting.UseVisualStyleBackColor = true;
            this.btnUnitStting.Click += new System.EventHandler(this.btnUnitStting_Click);
            // 
            // ipcGateWay
            // 
            this.ipcGateWay.Location = new System.Drawing.Point(143, 118);
            this.ipcGateWay.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.ipcGateWay.Name = "ipcGateWay";
            this.ipcGateWay.Size = new System.Drawing.Size(341, 25);
            this.ipcGateWay.TabIndex = 6;
            // 
            // ipcSubnetMask
            // 
            this.ipcSubnetMask.Location = new System.Drawing.Point(143, 85);
            this.ipcSubnetMask.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.ipcSubnetMask.Name = "ipcSubnetMask";
            this.ipcSubnetMask.Size = new System.Drawing.Size(341, 25);
            this.ipcSubnetMask.TabIndex = 5;
            // 
            // ipcIpAddr
            // 
            this.ipcIpAddr.Location = new System.Drawing.Point(143, 52);
            this.ipcIpAddr.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.ipcIpAddr.Name = "ipcIpAddr";
            this.ipcIpAddr.Size = new System.Drawing.Size(341, 25);
            this.ipcIpAddr.TabIndex = 4;
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(4, 125);
            this.lblGateway.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(58, 12);
            this.lblGateway.TabIndex = 7;
            this.lblGateway.Text = "ゲートウェイ";
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.Location = new System.Drawing.Point(4, 92);
            this.lblSubnetMask.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(75, 12);
            this.lblSubnetMask.TabIndex = 6;
            this.lblSubnetMask.Text = "サブネットマスク";
            // 
            // lblIpAddr
            // 
            this.lblIpAddr.AutoSize = true;
            this.lblIpAddr.Location = new System.Drawing.Point(4, 58);
            this.lblIpAddr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblIpAddr.Name = "lblIpAddr";
            this.lblIpAddr.Size = new System.Drawing.Size(51, 12);
            this.lblIpAddr.TabIndex = 5;
            this.lblIpAddr.Text = "IPアドレス";
            // 
            // lblMacAddr
            // 
            this.lblMacAddr.AutoSize = true;
            this.lblMacAddr.Location = new System.Drawing.Point(4, 25);
            this.lblMacAddr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMacAddr.Name = "lblMacAddr";
            this.lblMacAddr.Size = new System.Drawing.Size(66, 12);
            this.lblMacAddr.TabIndex = 4;
            this.lblMacAddr.Text = "MACアドレス";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(143, 54);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(2);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(341, 19);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.Text = "11111";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(4, 56);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(52, 12);
            this.lblPassword.TabIndex = 14;
            this.lblPassword.Text = "パスワード";
            // 
            // txtWebUser
            // 
            this.txtWebUser.Location = new System.Drawing.Point(143, 22);
            this.txtWebUser.Margin = new System.Windows.Forms.Padding(2);
            this.txtWebUser.MaxLength = 32;
            this.txtWebUser.Name = "txtWebUser";
            this.txtWebUser.Size = new System.Drawing.Size(341, 19);
            this.txtWebUser.TabIndex = 2;
            this.txtWebUser.Text = "admin";
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(4, 24);
            this.lblUserID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(57, 12);
            this.lblUserID.TabIndex = 12;
            this.lblUserID.Text = "ユーザー名";
            // 
            // responseTimeout
            // 
            this.responseTimeout.Interval = 5000;
            this.responseTimeout.Tick += new System.EventHandler(this.responseTimeout_Tick);
            // 
            // cmbSelectNic
            // 
            this.cmbSelectNic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectNic.DropDownWidth = 800;
            this.cmbSelectNic.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSelectNic.Location = new System.Drawing.Point(131, 10);
            this.cmbSelectNic.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSelectNic.Name = "cmbSelectNic";
            this.cmbSelectNic.Size = new System.Drawing.Size(633, 27);
            this.cmbSelectNic.TabIndex = 19;
            this.cmbSelectNic.SelectedIndexChanged += new System.EventHandler(this.cmbSelectNic_SelectedIndexChanged);
            // 
            // lblInterface
            // 
            this.lblInterface.AutoSize = true;
            this.lblInterface.Location = new System.Drawing.Point(11, 18);
            this.lblInterface.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(116, 12);
            this.lblInterface.TabIndex = 19;
            this.lblInterface.Text = "ネットワークアダプタ選択";
            // 
            // gbAccount
            // 
            this.gbAccount.Controls.Add(this.txtWebUser);
            this.gbAccount.Controls.Add(this.lblUserID);
            this.gbAccount.Controls.Add(this.lblPassword);
            this.gbAccount.Controls.Add(this.txtPassword);
            this.gbAccount.Location = new System.Drawing.Point(10, 186);
            this.gbAccount.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.gbAccount.Name = "gbAccount";
            this.gbAccount.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.gbAccount.Size = new System.Drawing.Size(757, 78);
            this.gbAccount.TabIndex = 2;
            this.gbAccount.TabStop = false;
            this.gbAccount.Text = "ユーザー認証";
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNotice.Location = new System.Drawing.Point(519, 164);
            this.lblNotice.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(241, 24);
            this.lblNotice.TabIndex = 20;
            this.lblNotice.Text = "※AS-C20XXのみ検出されます";
            // 
            // frmMainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 556);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.gbAccount);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.cmbSelectNic);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbChoyStickSetting);
            this.Controls.Add(this.lblListParameter);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lstUnitList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimizeBox = false;
            this.Name = "frmMainWindow";
            this.Text = "Choy Stick 2 IP Setting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMainWindow_FormClosed);
            this.gbChoyStickSetting.ResumeLayout(false);
            this.gbChoyStickSetting.PerformLayout();
            this.gbAccount.ResumeLayout(false);
            this.gbAccount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstUnitList;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblListParameter;
        private System.Windows.Forms.GroupBox gbChoyStickSetting;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.Label lblSubnetMask;
        private System.Windows.Forms.Label lblIpAddr;
        private System.Windows.Forms.Label lblMacAddr;
        private PelreVo.IPInputControl ipcGateWay;
        private PelreVo.IPInputControl ipcSubnetMask;
        private PelreVo.IPInputControl ipcIpAddr;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtWebUser;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.Label lblSelectedMacAddr;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnUnitStting;
        private PelreVo.IPInputControl ipcDNS;
        private System.Windows.Forms.Label lblDNS;
        private System.Windows.Forms.Timer responseTimeout;
        private System.Windows.Forms.ComboBox cmbSelectNic;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.GroupBox gbAccount;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblNotice;
    }
}
