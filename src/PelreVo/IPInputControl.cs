/*
 * Provides a user control for typing an IPv4 address into four three-character text boxes, along
 * with static input filters. Key presses are limited to digits and backspace, and a '.' or a third
 * digit moves focus on. The arrow keys cross box edges, entering a box selects its text, and
 * TextChanged strips any non-digit that arrives by other means. GetAddressValue checks the four
 * boxes and joins them with leading zeros removed, throwing when they don't form an acceptable
 * address. Of the LimitedInputText filters, the control itself calls only TextChange_Numeric.
 */
using System;
using System.Windows.Forms;

namespace PelreVo
{
    // IPアドレス入力用
    // 4つのTextBoxを使って入力
    public partial class IPInputControl : UserControl
    {
        /// <summary>
        /// Holds the same four boxes in left-to-right order, so SetIPAdressFromString can fill them
        /// by index.
        /// </summary>
        private TextBox[] IPText;  // IPアドレス用

        public IPInputControl()
        {
            InitializeComponent();

            // IPアドレス入力TextBox用の配列作成
            IPText = new TextBox[4];
            IPText[0] = IPTxtBox0;
            IPText[1] = IPTxtBox1;
            IPText[2] = IPTxtBox2;
            IPText[3] = IPTxtBox3;

        }

        // 入力状態か？
        public bool isValid()
        {
            // True as soon as any box has text; ranges are not checked here.
            bool ret = false;
            if (IPTxtBox0.Text != "" ||
                IPTxtBox1.Text != "" ||
                IPTxtBox2.Text != "" ||
                IPTxtBox3.Text != ""   )
            {
                ret = true;
            }
            return ret;
        }

        // IPアドレスの取得
        public string GetAddressValue(bool empty)
        {
            string Address = "";

            // 空でも良い場合は空も許容する
            if (empty)
            {
                if (IPTxtBox0.Text.Trim().Length > 0 &&
                    IPTxtBox1.Text.Trim().Length > 0 &&
                    IPTxtBox2.Text.Trim().Length > 0 &&
                    IPTxtBox3.Text.Trim().Length > 0    )
                {
                    string value = UtilString.TrimHeadZeroString(IPTxtBox0.Text) + "." +
                                   UtilString.TrimHeadZeroString(IPTxtBox1.Text) + "." +
                                   UtilString.TrimHeadZeroString(IPTxtBox2.Text) + "." +
                                   UtilString.TrimHeadZeroString(IPTxtBox3.Text);

                    if (value.Equals("0.0.0.0"))
                    {
                        return value;
                    }
                }
            }
            
            // 入力範囲チェック
            if (IPTxtBox0.Text != "" &&
                IPTxtBox1.Text != "" &&
                IPTxtBox2.Text != "" &&
                IPTxtBox3.Text != "" &&
                !UtilString.TrimHeadZeroString(IPTxtBox0.Text).Equals("0") &&
                int.Parse(IPTxtBox0.Text) <= 255 && int.Parse(IPTxtBox1.Text) <= 255 &&
                int.Parse(IPTxtBox2.Text) <= 255 && int.Parse(IPTxtBox3.Text) <= 255 ) // OK
            {
                Address =   UtilString.TrimHeadZeroString(IPTxtBox0.Text) + "." +
                            UtilString.TrimHeadZeroString(IPTxtBox1.Text) + "." +
                            UtilString.TrimHeadZeroString(IPTxtBox2.Text) + "." +
                            UtilString.TrimHeadZeroString(IPTxtBox3.Text);
            }
            else // NG
            {
                // Every other state, including all boxes blank, throws instead of returning an
                // empty string, so callers must catch.
                throw new Exception("入力エラー");
            }
            return Address;
        }


        // IPアドレスを設定
        public void SetIPAdressFromString(string ip)
        {
            // A string without exactly four dot-separated parts clears all boxes. Otherwise each
            // part is copied as it is, and TextChanged then strips its non-digits, so "10.a1.0.5"
            // shows 10, 1, 0, 5.
            string[] sp_Txt = ip.Split('.');
            if (sp_Txt.Length != 4)
            {
                for (int i = 0; i < IPText.Length; i++)
                {
                    IPText[i].Text = "";
                }
                return;
            }

            for (int i = 0; i < IPText.Length; i++)
            {
                IPText[i].Text = sp_Txt[i];
            }
        }

        // 数値以外の入力を削除
        private void IPTxtBox0_TextChanged(object sender, EventArgs e)
        {
            // Setting Text inside TextChanged raises the event again only if the text changed, so
            // the second pass finds nothing to strip and stops.
            LimitedInputText.TextChange_Numeric(((TextBox)sender), e);
        }
        // 数値以外の入力を削除
        private void IPTxtBox1_TextChanged(object sender, EventArgs e)
        {
            LimitedInputText.TextChange_Numeric(((TextBox)sender), e);
        }
        // 数値以外の入力を削除
        private void IPTxtBox2_TextChanged(object sender, EventArgs e)
        {
            LimitedInputText.TextChange_Numeric(((TextBox)sender), e);
        }
        // 数値以外の入力を削除
        private void IPTxtBox3_TextChanged(object sender, EventArgs e)
        {
            LimitedInputText.TextChange_Numeric(((TextBox)sender), e);
        }

        // 入力したIPアドレスをクリアする
        public void ClearText()
        {
            IPTxtBox0.Text = "";
            IPTxtBox1.Text = "";
            IPTxtBox2.Text = "";
            IPTxtBox3.Text = "";
        }

        // 数値のみの入力に限定する
        private void KeyPress_NumericOnlyInput(object sender, KeyPressEventArgs e)
        {
            TextBox SendTxtBox = ((TextBox)sender);
            // A '.' or any key typed while the box already holds two characters moves focus to the
            // next box, except backspace. Because wrap is false, the last box keeps focus. The '.'
            // itself is then suppressed by the digit check below.
            if (e.KeyChar == '.' || SendTxtBox.Text.Length == 2)
            {
                if (e.KeyChar != (char)8)
                {
                    this.SelectNextControl(this.ActiveControl, true, true, false, false);
                }
            }

            // Marking the event handled drops every key outside '0' to '9' except backspace, char
            // 8.
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                if (e.KeyChar != (char)8) //BackSpaceキーは許可する
                {
                    e.Handled = true;
                }
            }
        }

        // IPAdrText0での数値のみの入力限定する
        private void IPTxtBox0_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress_NumericOnlyInput(sender, e);
        }
        // IPAdrText1での数値のみの入力限定する
        private void IPTxtBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress_NumericOnlyInput(sender, e);
        }
        // IPAdrText2での数値のみの入力限定する
        private void IPTxtBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress_NumericOnlyInput(sender, e);
        }
        // IPAdrText3での数値のみの入力限定する
        private void IPTxtBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress_NumericOnlyInput(sender, e);
        }

        // IPアドレス入力欄にフォーカスが入った際に全選択する
        private void Enter_TextSelectAll(TextBox sender)
        {
            // Selecting all puts SelectionStart at 0, so a Left key right after entering moves
            // back to the previous box, and typing replaces the old octet.
            sender.SelectAll();
        }

        private void IPTxtBox0_Enter(object sender, EventArgs e)
        {
            Enter_TextSelectAll(IPTxtBox0);
        }

        private void IPTxtBox1_Enter(object sender, EventArgs e)
        {
            Enter_TextSelectAll(IPTxtBox1);
        }

        private void IPTxtBox2_Enter(object sender, EventArgs e)
        {
            Enter_TextSelectAll(IPTxtBox2);
        }

        private void IPTxtBox3_Enter(object sender, EventArgs e)
        {
            Enter_TextSelectAll(IPTxtBox3);
        }


        private void IPTxtBox0_KeyDown(object sender, KeyEventArgs e)
        {
            focusMove(sender, e);
        }

        private void IPTxtBox1_KeyDown(object sender, KeyEventArgs e)
        {
            focusMove(sender, e);
        }

        private void IPTxtBox2_KeyDown(object sender, KeyEventArgs e)
        {
            focusMove(sender, e);
        }

        private void IPTxtBox3_KeyDown(object sender, KeyEventArgs e)
        {
            focusMove(sender, e);
        }

        /// <summary>
        /// Right leaves a box that is empty or has the caret at its end, and Left leaves one that
        /// is empty or has the caret at its start. Otherwise the key just moves the caret within
        /// the box. Moves follow the tab order, skip labels, and don't wrap.
        /// </summary>
        private void focusMove(object sender, KeyEventArgs e)
        {
            TextBox ActiveTexBox = ((TextBox)sender);
            switch (e.KeyCode)
            {
                case Keys.Right:
                    // 入力なしか末端かを判定して末端なら移動
                    if (ActiveTexBox.Text.Length == 0 ||
                        ActiveTexBox.SelectionStart == ActiveTexBox.Text.Length)
                    {
                        this.SelectNextControl(this.ActiveControl, true, true, false, false);
                    }
                    break;

                case Keys.Left:
                    // 先頭ならば移動
                    if (ActiveTexBox.Text.Length == 0 ||
                        ActiveTexBox.SelectionStart == 0)
                    {
                        this.SelectNextControl(this.ActiveControl, false, true, false, false);
                    }
                break;
            }
        }
    }

    /// <summary>
    /// Static filters for text boxes: the KeyPress helpers cancel unwanted characters as they are
    /// typed, the TextChanged helpers delete them afterwards, and regex character classes decide
    /// what stays.
    /// </summary>
    public static class LimitedInputText
    {
        // Ctrl+C、Ctrl+V、Ctrl+Xを実装、その他の機能を解除
        public static void KeyDown_LimitedInputText(TextBox sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                //Control + C (コピー）
                case Keys.C:
                    // Acts only with Ctrl held; a plain C, V or X keystroke passes through
                    // untouched.
                    if ((e.Modifiers & Keys.Control) == Keys.Control)
                    {
                        Clipboard.SetDataObject(sender.SelectedText, true);
                    }
                    break;

                // Control + V（貼付け）
                case Keys.V:
                    if ((e.Modifiers & Keys.Control) == Keys.Control &&
                         Clipboard.ContainsText())
                    {
                        // Paste replaces the whole text, not just the selection.
                        sender.Text = Clipboard.GetText();
                    }
                    break;

                // Control + X（カット）
                case Keys.X:
                    if ((e.Modifiers & Keys.Control) == Keys.Control)
                    {
                        // The true argument keeps the copied text on the clipboard after the
                        // application exits.
                        Clipboard.SetDataObject(sender.SelectedText, true);
                        sender.SelectedText = "";
                    }
                    break;
            }
        }

        // 文字なし
        public static void KeyPress_None(object sender, KeyPressEventArgs e)
        {
            // Every character except backspace is cancelled.
            if (e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        // 数値のみ入力制御
        public static void KeyPress_Numeric(object sender, KeyPressEventArgs e)
        {
            System.Text.RegularExpressions.Regex r
                = new System.Text.RegularExpressions.Regex("[0-9]");

            if (!r.IsMatch(e.KeyChar.ToString()) &&
                e.KeyChar != (char)8)
            {
                // 数値とBackSpace以外の時は、イベントをキャンセルする
                e.Handled = true;
            }
        }

        // 数値
        // とアルファベット＋指定記号のみ入力OK
        public static void KeyPress_NumericAlphaLimitedSymbol(object sender, KeyPressEventArgs e, string permitSymbol, string escapeSymbols)
        {
            // permitSymbol goes inside the character class, so any symbol with a meaning there,
            // such as '-' or ']', must be listed in escapeSymbols to be taken literally.
            System.Text.RegularExpressions.Regex r
                = new System.Text.RegularExpressions.Regex("[0-9a-zA-Z"
                    + SymbolRegexEscap(permitSymbol, escapeSymbols) + "]");

            if (!r.IsMatch(e.KeyChar.ToString()) &&
                e.KeyChar != (char)8)
            {
                // 許可文字とBackSpace以外の時は、イベントをキャンセルする
                e.Handled = true;
            }
        }

        // 入力データを検証して、数値以外を削除
        public static void TextChange_Numeric(TextBox sender, EventArgs e)
        {
            string pattern = @"[^0-9]";

            sender.Text = System.Text.RegularExpressions.Regex.Replace(sender.Text, pattern, "");
        }

        // 入力データを検証して、限定記号以外を削除
        public static void TextChange_NumericLimitedSymbol(TextBox sender, EventArgs e, string permitSymbol, string escapeSymbols)
        {
            // With permitSymbol "-." and escapeSymbols "-" the pattern is [^0-9\-.], which removes
            // everything but digits, '-' and '.'.
            string pattern = @"[^0-9" + SymbolRegexEscap(permitSymbol, escapeSymbols) + "]";

            sender.Text = System.Text.RegularExpressions.Regex.Replace(sender.Text, pattern, "");
        }

        // 入力データを検証して、数値＋アルファベット＋指定記号以外を削除
        public static void TextChange_NumericAlphaLimitedSymbol(TextBox sender, EventArgs e, string permitSymbol, string escapeSymbols)
        {
            string pattern = @"[^0-9a-zA-Z" + SymbolRegexEscap(permitSymbol, escapeSymbols) + "]";

            sender.Text = System.Text.RegularExpressions.Regex.Replace(sender.Text, pattern, "");
        }

        /// <summary>
        /// Prefixes each character of symbol that also occurs in escapeSymbols with a backslash, so
        /// symbol "a-b" with escapeSymbols "-" gives a\-b.
        /// </summary>
        public static string SymbolRegexEscap(string symbol, string escapeSymbols)
        {
            string retunStr = "";

            // Each character of symbol is escaped at most once, so a backslash in escapeSymbols
            // neither doubles the escapes already added nor loses its own.
            for (int i = 0; i < symbol.Length; i++)
            {
                string str = symbol[i].ToString();
                string to_str = escapeSymbols.Contains(str) ? "\\" + str : str;
                retunStr += to_str;
            }
            return retunStr;
        }

    }

}
