/*
 * Tests the PelreVo input filters and string helpers directly, without the shared window.
 * Key-press filters get a fresh KeyPressEventArgs and are judged by Handled, where true means the
 * key is refused. Text-change filters run on a new TextBox and are judged by the text left behind.
 * The symbol variants take the allowed symbols and then the symbols to escape inside a
 * regular-expression character class.
 */
using System;
using System.Windows.Forms;
using PelreVo;
using Xunit;

namespace ChoyStick2IpSetting.Tests
{
    public class PelreVoHelperTests
    {
        static bool Refused(Action<object, KeyPressEventArgs> filter, char key)
        {
            var e = new KeyPressEventArgs(key);
            filter(null, e);
            return e.Handled;
        }

        static string Filtered(Action<TextBox, EventArgs> filter, string text)
        {
            var box = new TextBox { Text = text };
            filter(box, EventArgs.Empty);
            return box.Text;
        }

        [Fact]
        public void KeyPressFiltersLetOnlyTheirCharactersAndBackspaceThrough()
        {
            Assert.True(Refused(LimitedInputText.KeyPress_None, '1'));
            Assert.False(Refused(LimitedInputText.KeyPress_None, '\b'));

            Assert.False(Refused(LimitedInputText.KeyPress_Numeric, '7'));
            Assert.True(Refused(LimitedInputText.KeyPress_Numeric, 'a'));
            Assert.False(Refused(LimitedInputText.KeyPress_Numeric, '\b'));

            // Allowed symbols are "-." with "-" escaped; letters, both symbols and, as the first
            // assertions show, backspace get through, while '@' is refused.
            Action<object, KeyPressEventArgs> host = (s, e) => LimitedInputText.KeyPress_NumericAlphaLimitedSymbol(s, e, "-.", "-");
            Assert.False(Refused(host, 'Z'));
            Assert.False(Refused(host, '-'));
            Assert.False(Refused(host, '.'));
            Assert.True(Refused(host, '@'));
        }

        [Fact]
        public void TextChangeFiltersRemoveWhatIsNotAllowed()
        {
            Assert.Equal("12", Filtered(LimitedInputText.TextChange_Numeric, "1a-2"));
            // With only '-' added to digits, the letter is dropped and the hyphen stays.
            Assert.Equal("1-2", Filtered((b, e) => LimitedInputText.TextChange_NumericLimitedSymbol(b, e, "-", "-"), "1a-2"));
            // Letters and '.' stay and only '@' is removed, even with nothing listed for escaping.
            Assert.Equal("a.b1", Filtered((b, e) => LimitedInputText.TextChange_NumericAlphaLimitedSymbol(b, e, ".", ""), "a.b@1"));
        }

        [Fact]
        public void SymbolsAreEscapedForACharacterClass()
        {
            // Only the characters named in the second argument get a backslash: in "a-]" both '-'
            // and ']' are escaped and 'a' is left alone.
            Assert.Equal(@"\-.", LimitedInputText.SymbolRegexEscap("-.", "-"));
            Assert.Equal(@"a\-\]", LimitedInputText.SymbolRegexEscap("a-]", "-]"));
        }

        [Fact]
        public void UtilStringTrimsZerosAndSplitsAtColonOrEqual()
        {
            Assert.Equal("7", UtilString.TrimHeadZeroString("007"));
            // An all-zero string keeps one zero instead of becoming empty.
            Assert.Equal("0", UtilString.TrimHeadZeroString("000"));
            Assert.Equal("0", UtilString.TrimHeadZeroString("0"));
            Assert.Equal("b:c", UtilString.GetStringNextToColon("a:b:c"));
            Assert.Equal("", UtilString.GetStringNextToColon("abc"));
            Assert.Equal("b=c", UtilString.GetStringNextToEqual("a=b=c"));
            Assert.Equal("", UtilString.GetStringNextToEqual("abc"));
        }
    }
}
