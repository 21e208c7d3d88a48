using System.Linq;
using System.Windows.Forms;

namespace JaldeNia.UI
{
    /// <summary>
    /// A combo box entry: the text shown and a number that stands for it.
    /// </summary>
    public class ListItem
    {
        public ListItem(string text, int itemData)
        {
            Text = text;
            ItemData = itemData;
        }

        public string Text { get; }

        public int ItemData { get; }

        public override string ToString() => Text;
    }

    public static class ListHelpers
    {
        /// <summary>
        /// Widens the drop-down list so that the longest entry shows in full.
        /// </summary>
        public static void CorrectDropDownWidth(ComboBox comboBox)
        {
            int width = comboBox.Items.Cast<object>()
                .Select(item => TextRenderer.MeasureText(comboBox.GetItemText(item), comboBox.Font).Width)
                .DefaultIfEmpty(0).Max() + SystemInformation.VerticalScrollBarWidth;
            comboBox.DropDownWidth = System.Math.Max(comboBox.Width, width);
        }

        public static int GetSelectedItemData(ComboBox comboBox, int defaultValue = -1)
        {
            return comboBox.SelectedItem is ListItem item ? item.ItemData : defaultValue;
        }

        /// <summary>
        /// Selects the entry with the given number; when there is none, the first entry or nothing.
        /// </summary>
        public static void SelectItemByItemData(ComboBox comboBox, int itemData, bool defaultToFirst = false)
        {
            var item = comboBox.Items.OfType<ListItem>().FirstOrDefault(x => x.ItemData == itemData);
            if (item != null)
            {
                comboBox.SelectedItem = item;
            }
            else
            {
                comboBox.SelectedIndex = defaultToFirst && comboBox.Items.Count > 0 ? 0 : -1;
            }
        }
    }
}
