using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Texthelp_Presentation_Services.Common_Controls
{
    /// <summary>
    /// A list box whose items take as many lines as their text needs
    /// </summary>
    public class MultiLineListBox : ListBox
    {
        public MultiLineListBox()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        /// <summary>
        /// Called with the word that was double-clicked inside an item
        /// </summary>
        /// <param name="text">The word</param>
        protected virtual void WordDoubleClicked(string text)
        {
        }

        /// <summary>
        /// The text of an item
        /// </summary>
        /// <param name="index">Index of the item, or -1</param>
        /// <returns>The item text, empty for -1</returns>
        public string GetItemText(int index)
        {
            return index > -1 ? GetItemText(Items[index]) : string.Empty;
        }

        /// <summary>
        /// Removes every item
        /// </summary>
        public void ClearItems()
        {
            Items.Clear();
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // Line breaks and wrapping at the width of the box
            SizeF size = e.Graphics.MeasureString(GetItemText(e.Index), Font, ClientSize.Width);
            e.ItemHeight = (int)Math.Ceiling(size.Height);
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index > -1)
            {
                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(GetItemText(e.Index), Font, brush, e.Bounds);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            int index = IndexFromPoint(e.Location);
            if (index > -1)
            {
                string text = GetItemText(index);
                int characterIndex = CharacterIndexAt(text, GetItemRectangle(index), e.Location);
                if (characterIndex > -1 && char.IsLetter(text[characterIndex]))
                {
                    // Widen to the whole word
                    int start = characterIndex;
                    int end = characterIndex;
                    while (start > 0 && char.IsLetter(text[start - 1]))
                    {
                        --start;
                    }
                    while (end < text.Length && char.IsLetter(text[end]))
                    {
                        ++end;
                    }
                    WordDoubleClicked(text.Substring(start, end - start));
                }
            }
        }

        /// <summary>
        /// Finds the character under a point, with the text laid out as <see cref="OnDrawItem"/> draws it
        /// </summary>
        private int CharacterIndexAt(string text, Rectangle bounds, Point point)
        {
            using (Graphics graphics = CreateGraphics())
            using (StringFormat format = new StringFormat())
            {
                // GDI+ measures at most 32 ranges at a time
                for (int first = 0; first < text.Length; first += 32)
                {
                    format.SetMeasurableCharacterRanges(Enumerable.Range(first, Math.Min(32, text.Length - first))
                        .Select(i => new CharacterRange(i, 1)).ToArray());
                    Region[] regions = graphics.MeasureCharacterRanges(text, Font, bounds, format);
                    for (int i = 0; i < regions.Length; ++i)
                    {
                        if (regions[i].IsVisible(point, graphics))
                        {
                            return first + i;
                        }
                    }
                }
            }
            return -1;
        }
    }
}
