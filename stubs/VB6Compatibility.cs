// Stand-in for Microsoft.VisualBasic.Compatibility.dll (namespace Microsoft.VisualBasic.Compatibility.VB6),
// the .NET Framework's obsolete VB6 upgrade support library, which Mono does not ship. Only the members the
// program calls: list items that carry an item data value, Support.GetItemData and Support.Format.
using System;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    /// <summary>
    /// An item of a ListBox or ComboBox: the text it shows and its VB6 item data.
    /// </summary>
    public class ListBoxItem
    {
        public string ItemString;
        public int ItemData;

        public ListBoxItem(string itemString)
        {
            ItemString = itemString;
        }

        public ListBoxItem(string itemString, int itemData)
        {
            ItemString = itemString;
            ItemData = itemData;
        }

        public override string ToString()
        {
            return ItemString;
        }
    }

    public static class Support
    {
        /// <summary>
        /// The item data of the item at index of a ComboBox or ListBox (0 for an item that is not a
        /// ListBoxItem). An index outside the list (such as SelectedIndex -1) throws, as VB6's
        /// ItemData(ListIndex) did.
        /// </summary>
        public static int GetItemData(Control listControl, int index)
        {
            object item;
            if (listControl is ComboBox)
                item = ((ComboBox)listControl).Items[index];
            else
                item = ((ListBox)listControl).Items[index];
            ListBoxItem listItem = item as ListBoxItem;
            return listItem == null ? 0 : listItem.ItemData;
        }

        /// <summary>
        /// VB6 Format: a number or date formatted with a style such as "#0.00" or "dd/MM/yyyy" (the
        /// VB6 digit and date placeholders mean the same as .NET's custom format strings).
        /// </summary>
        public static string Format(object expression, string style = "")
        {
            if (expression == null || expression is DBNull)
                return "";
            IFormattable value = expression as IFormattable;
            if (value == null || style == "")
                return Convert.ToString(expression);
            return value.ToString(style, null);
        }
    }
}
