/*
 * Tests the WinForms definition lists and the dictionary icon loader against the Dictionary.xml
 * data file beside the test assembly. Each list test gets its definitions through Lookup, which
 * runs a real Dictionary search. The tests then check item text, foul-language filtering,
 * selection events, double-click word activation, sorting and the sizes of the loaded images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dictionary_Application_Layer;
using Dictionary_Domain_Layer;
using Xunit;

namespace Dictionary_Presentation_Layer.Tests
{
    public class DefinitionListViewTests
    {
        /// <summary>
        /// The file is resolved from the app base directory, so the working directory does not
        /// matter. ViewModelTests uses the same file.
        /// </summary>
        internal static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dictionary.xml");

        /// <summary>
        /// Search leaves the array untouched when the word is missing, so Lookup returns null for
        /// an unknown word.
        /// </summary>
        internal static Definition[] Lookup(string word)
        {
            Definition[] definitions = null;
            new Dictionary(DataFile).Search(new Word(word), ref definitions);
            return definitions;
        }

        [Fact]
        public void DisplayDefinitions_NumbersItemsWithSensesOnLinesOfTheirOwn()
        {
            DefinitionListView list = new DefinitionListView();
            // The first sense of "read" follows the "1. " number. Each later semicolon-separated
            // sense goes on its own line after "     -  ".
            list.DisplayDefinitions(Lookup("read"));
            Assert.Equal(new[]
            {
                "1. look at and understand written words" + Environment.NewLine + "     -  speak written words aloud" + Environment.NewLine + "     -  study a subject",
                "2. a spell of reading"
            }, list.Items.Cast<string>());
        }

        [Fact]
        public void DisplayDefinitions_LeavesOutFoulDefinitionsAndEmptiesOnNull()
        {
            DefinitionListView list = new DefinitionListView();
            // Only the first definition of "blast" is expected to be listed. Definitions must hold
            // just the shown definitions, so it matches Items one for one.
            Definition[] definitions = Lookup("blast");
            list.DisplayDefinitions(definitions);
            Assert.Equal(new[] { "1. a strong gust of wind" }, list.Items.Cast<string>());
            Assert.Equal(new[] { definitions[0] }, list.Definitions);

            // Null input clears both the items and Definitions instead of throwing.
            list.DisplayDefinitions(null);
            Assert.Empty(list.Items);
            Assert.Empty(list.Definitions);
        }

        [Fact]
        public void SelectedDefinition_RaisesTheChangeAndNamesTheList()
        {
            DefinitionListView list = new DefinitionListView();
            Definition[] definitions = Lookup("light");
            list.DisplayDefinitions(definitions);
            Definition changed = null;
            list.SelectedDefinitionChangedEvent += definition => changed = definition;

            // Setting a selection raises the event with the new definition and sets AccessibleName
            // to that item's numbered text.
            list.SelectedDefinition = definitions[1];
            Assert.Same(definitions[1], changed);
            Assert.Same(definitions[1], list.SelectedDefinition);
            Assert.Equal("2. having little weight", list.AccessibleName);

            // Clearing the selection raises the event too, passing null.
            list.SelectedDefinition = null;
            Assert.Null(changed);
            Assert.Null(list.SelectedDefinition);
        }

        [Fact]
        public void DoubleClickingAWordInAnItem_ActivatesThatWord()
        {
            // A shown form gives the list a handle and a layout, so GetItemRectangle and
            // CreateGraphics measure real text.
            using (Form form = new Form())
            {
                DefinitionListView list = new DefinitionListView { Dock = DockStyle.Fill };
                form.Controls.Add(list);
                form.Show();
                list.DisplayDefinitions(Lookup("went"));
                List<string> words = new List<string>();
                list.WordActivated += word => words.Add(word.Text);

                // Double-click across the whole item, one pixel at a time
                Rectangle item = list.GetItemRectangle(0);
                // OnMouseDoubleClick is protected, so it is called through reflection. Sweeping
                // every x along the item's middle row hits each character. Distinct keeps
                // first-hit order, which gives the words left to right. "1." and the final "." are
                // not letters, so they add nothing.
                MethodInfo onMouseDoubleClick = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                for (int x = item.Left; x < item.Right; ++x)
                {
                    onMouseDoubleClick.Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, x, item.Top + item.Height / 2, 0) });
                }
                Assert.Equal(new[] { "past", "tense", "of", "go" }, words.Distinct());
            }
        }

        /// <summary>
        /// Each item is the number, then the inflections joined by ", ", a newline, and the
        /// definition text with its senses left on one line. With no inflection text, as for
        /// "went", only the number and the text remain.
        /// </summary>
        [Theory]
        [InlineData("read", "1. Reads, Reading\nlook at and understand written words; speak written words aloud; study a subject")]
        [InlineData("blast", "1. Gust, Squall\na strong gust of wind")]
        [InlineData("went", "1. past tense of go.")]
        public void DefinitionAndInflectionListView_StartsItemsWithTheirInflections(string word, string firstItem)
        {
            DefinitionAndInflectionListView list = new DefinitionAndInflectionListView();
            list.DisplayDefinitions(Lookup(word));
            Assert.Equal(firstItem, list.Items[0]);
        }

        [Fact]
        public void DefinitionAndInflectionListView_ShowsADefinitionWhoseOnlyInflectionHasNoText()
        {
            DefinitionAndInflectionListView list = new DefinitionAndInflectionListView();
            // An inflection whose Text is null still gives the empty line before the definition.
            list.DisplayDefinitions(new[] { new Definition { Text = "a lamp", Inflections = new[] { new Inflection() } } });
            Assert.Equal("1. \na lamp", list.Items[0]);
        }

        [Fact]
        public void SortArray_SortsByTextWithCaseIgnored()
        {
            // Case is ignored, so "The natural..." sorts after "having..." because t follows h.
            Array sorted = DefinitionListView.AlphabeticDefinitionComparer.SortArray(Lookup("light"));
            Assert.Equal(new[] { "a lamp", "having little weight", "The natural agent that makes things visible" },
                sorted.Cast<Definition>().Select(definition => definition.Text));
        }

        [Fact]
        public void DictionaryImages_LoadsTheIconsAndButtonImages()
        {
            // Exactly six non-public instance properties are expected, and each icon or image must
            // load at 24 by 24.
            DictionaryImages images = new DictionaryImages(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images"));
            PropertyInfo[] properties = typeof(DictionaryImages).GetProperties(BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(6, properties.Length);
            foreach (PropertyInfo property in properties)
            {
                object image = property.GetValue(images);
                Assert.Equal(new Size(24, 24), image is Icon ? ((Icon)image).Size : ((Image)image).Size);
            }
        }
    }
}
