using System;
using System.Windows.Forms;

namespace JAYA.VB
{
    /// <summary>
    /// Key-press rules for text boxes, called from the KeyPress handlers: a false result means
    /// the key breaks the rule and the caller marks it handled.
    /// </summary>
    public class JVBCommon
    {
        /// <summary>
        /// format "N,length,decimals" is a number of at most length digits, of which decimals
        /// follow the point: "N,12,2" takes 9999999999.99, "N,6,0" takes whole numbers of up to
        /// six digits. extra "Y" also lets a leading minus sign in (incomes that may be a loss).
        /// Control keys (Backspace, Enter, ...) always pass.
        /// </summary>
        public bool gTextBoxValidation(int keyAscii, string format, TextBox textBox, string extra = "")
        {
            if (keyAscii < 32)
                return true;

            string[] strFormat = format.Split(',');
            if (strFormat[0].Trim().ToUpper() != "N")
                return true;

            int intLength = Convert.ToInt32(strFormat[1]);
            int intDecimals = Convert.ToInt32(strFormat[2]);
            char chKey = (char)keyAscii;

            if (!char.IsDigit(chKey) && chKey != '.' && chKey != '-')
                return false;

            // The text as it would be after the key replaces the selection.
            string strText = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, chKey.ToString());

            if (chKey == '-')
                return extra == "Y" && strText.LastIndexOf('-') == 0;
            if (chKey == '.' && (intDecimals == 0 || strText.IndexOf('.') != strText.LastIndexOf('.')))
                return false;
            if (strText.LastIndexOf('-') > 0)
                return false;

            string[] strParts = strText.TrimStart('-').Split('.');
            if (strParts[0].Length > intLength - intDecimals)
                return false;
            return strParts.Length == 1 || strParts[1].Length <= intDecimals;
        }
    }
}
