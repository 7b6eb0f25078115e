/*
 * Builds a small Windows Forms window for looking words up, with a search box and button, a
 * definitions list, an inflections list and a label. One search action reads the box, looks the
 * word up in the XML dictionary beside the executable and passes the result to both lists.
 * Choosing a definition in either list shows its text in the label, and activating a word in
 * either list copies it into the box and searches again.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Dictionary_Application_Layer;
using Dictionary_Domain_Layer;
using Dictionary_Presentation_Layer;

namespace DictionaryExample
{
    /// <summary>
    /// Does the host program's part for the Windows Forms lists: looks a word up and shows its definitions
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Files are found next to the executable rather than in the working folder; a missing
            // or malformed Dictionary.xml throws here, before any window exists.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Dictionary dictionary = new Dictionary(Path.Combine(folder, "Dictionary.xml"));
            DictionaryImages.Instance = new DictionaryImages(Path.Combine(folder, "Images"));

            // The first command-line argument, if there is one, is searched as soon as the form
            // loads.
            TextBox wordBox = new TextBox { Dock = DockStyle.Fill, Text = args.Length > 0 ? args[0] : string.Empty };
            Button searchButton = new Button { Dock = DockStyle.Right, Text = "Search" };
            DefinitionListView definitionList = new DefinitionListView { Dock = DockStyle.Fill };
            DefinitionAndInflectionListView inflectionList = new DefinitionAndInflectionListView { Dock = DockStyle.Fill };
            Label selectedLabel = new Label { Dock = DockStyle.Bottom, Height = 60 };

            Action search = () =>
            {
                // Stays null when the word is not found, which empties the lists
                Definition[] definitions = null;
                dictionary.Search(new Word(wordBox.Text), ref definitions);
                definitionList.DisplayDefinitions(definitions);
                inflectionList.DisplayDefinitions(definitions);
            };
            DefinitionListView.SelectedDefinitionChangedEventDelegate showSelected =
                definition => selectedLabel.Text = definition != null ? definition.Text : string.Empty;
            // Rewriting the box before searching keeps the box and the lists showing the same
            // word.
            DefinitionListView.WordActivatedDelegate searchWord = word =>
            {
                wordBox.Text = word.Text;
                search();
            };
            foreach (DefinitionListView list in new[] { definitionList, inflectionList })
            {
                list.SelectedDefinitionChangedEvent += showSelected;
                list.WordActivated += searchWord;
            }

            Panel searchPanel = new Panel { Dock = DockStyle.Top, Height = searchButton.Height };
            searchPanel.Controls.Add(wordBox);
            searchPanel.Controls.Add(searchButton);
            TableLayoutPanel lists = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            lists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            lists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            lists.Controls.Add(definitionList, 0, 0);
            lists.Controls.Add(inflectionList, 1, 0);

            // AcceptButton makes Enter in the word box click Search.
            Form form = new Form { Text = "Dictionary", Width = 700, Height = 400, AcceptButton = searchButton };
            // The filling table is added before the docked panel and label because the last-added
            // controls dock first, which leaves the table the space between them.
            form.Controls.Add(lists);
            form.Controls.Add(searchPanel);
            form.Controls.Add(selectedLabel);
            searchButton.Click += (sender, e) => search();
            form.Load += (sender, e) => search();
            Application.Run(form);
        }
    }
}
