using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace JaldeNia.UI
{
    /// <summary>
    /// A tooltip that can break long texts into lines of at most MaximumLineLength characters, at spaces.
    /// </summary>
    public class WordWrappedTooltip : ToolTip
    {
        public WordWrappedTooltip(IContainer container) : base(container)
        {
        }

        public int MaximumLineLength { get; set; } = 80;

        public void SetWrappedTooltip(Control control, string text)
        {
            SetToolTip(control, Wrap(text ?? ""));
        }

        private string Wrap(string text)
        {
            var result = new StringBuilder();
            foreach (string paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                int lineLength = 0;
                foreach (string word in paragraph.Split(' '))
                {
                    if (lineLength > 0 && lineLength + 1 + word.Length > MaximumLineLength)
                    {
                        result.AppendLine();
                        lineLength = 0;
                    }
                    else if (lineLength > 0)
                    {
                        result.Append(' ');
                        lineLength++;
                    }
                    result.Append(word);
                    lineLength += word.Length;
                }
                result.AppendLine();
            }
            return result.ToString().TrimEnd();
        }
    }
}
