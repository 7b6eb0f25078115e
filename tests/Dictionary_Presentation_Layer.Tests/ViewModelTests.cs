/*
 * Tests the WPF view models of the definitions and picture dictionaries, using the shared data
 * file and the Resources string table. The definition tests check numbering, category filtering
 * and the no-result texts. The picture test writes three PNG files into the configured picture
 * folder, then checks which files match, the syllables and the no-picture message.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using CommonControls;
using Dictionary_Application_Layer;
using Xunit;

namespace Dictionary_Presentation_Layer.Tests
{
    public class ViewModelTests
    {
        /// <summary>
        /// xUnit makes a new test-class instance for each test, so every test starts with a fresh
        /// view model.
        /// </summary>
        private DictionaryDefinitionsViewModel m_definitionsViewModel =
            new DictionaryDefinitionsViewModel(new Dictionary(DefinitionListViewTests.DataFile), Resources.Instance);

        [Fact]
        public void Search_NumbersDefinitionsWithinTheirPartOfSpeech()
        {
            // "Light" is capitalized to show that the search ignores case. Index restarts within
            // each part of speech, which gives noun 1, adjective 1, noun 2. DefinitionWithIndex
            // adds a closing period, examples are joined by newlines, and synonyms get a
            // "synonyms: " prefix.
            m_definitionsViewModel.Search("Light");
            Assert.Equal(new[] { "noun 1", "adjective 1", "noun 2" },
                m_definitionsViewModel.Definitions.Select(definition => definition.SpeechPart + " " + definition.Index));
            DefinitionViewModel first = m_definitionsViewModel.Definitions[0];
            Assert.Equal("1. The natural agent that makes things visible.", first.DefinitionWithIndex);
            Assert.Equal("the light of the sun" + Environment.NewLine + "read by candle light", first.ExamplesText);
            Assert.Equal("synonyms: lamp, lantern", m_definitionsViewModel.Definitions[2].SynonymsText);
            Assert.True(m_definitionsViewModel.DefinitionsVisibility);
            Assert.False(m_definitionsViewModel.NoDefinitionsTextVisibility);
        }

        [Fact]
        public void Search_PrefersCategoryOneDefinitions()
        {
            // Only the category-1 definition of "read" is kept, so "a spell of reading" drops out.
            m_definitionsViewModel.Search("read");
            Assert.Equal(new[] { "look at and understand written words; speak written words aloud; study a subject" },
                m_definitionsViewModel.Definitions.Select(definition => definition.Definition));
        }

        [Theory]
        [InlineData("unknown")]
        [InlineData("")]
        public void Search_SaysWhenThereAreNoDefinitions(string word)
        {
            // An empty word takes the same path and gives a message with empty quotes.
            m_definitionsViewModel.Search(word);
            Assert.False(m_definitionsViewModel.DefinitionsVisibility);
            Assert.True(m_definitionsViewModel.NoDefinitionsTextVisibility);
            Assert.Equal("No definitions were found for \"" + word + "\".", m_definitionsViewModel.NoDefinitionsText);
        }

        [Fact]
        public void PictureSearch_GivesTheWordsPicturesAndSyllables()
        {
            // The folder comes from the same appSettings key that ImageNetworkCache reads, so the
            // files land where the search looks.
            string folder = ConfigurationManager.AppSettings["ImageNetworkCachePath"];
            Directory.CreateDirectory(folder);
            // "light.png" and "Light_2.png" match "light", since case is ignored and a non-letter
            // follows the word. "lightning.png" has a letter after the word, hence two images.
            foreach (string name in new[] { "light.png", "Light_2.png", "lightning.png" })
            {
                using (Bitmap bitmap = new Bitmap(2, 2))
                {
                    bitmap.Save(Path.Combine(folder, name), ImageFormat.Png);
                }
            }
            PictureDictionaryViewModel viewModel = new PictureDictionaryViewModel(new PictureDictionary(DefinitionListViewTests.DataFile), Resources.Instance);

            viewModel.Search("light");
            Assert.Equal(2, viewModel.Images.Count);
            // "light" has a single vowel group, so the syllabifier returns it unchanged.
            Assert.Equal("light", viewModel.SyllabifiedWord);
            Assert.Equal(string.Empty, viewModel.NoImagesText);

            viewModel.Search("reading");
            Assert.Equal("rea-ding", viewModel.SyllabifiedWord);
            Assert.Empty(viewModel.Images);
            // The message ends with the ImageSearch error text for the word.
            Assert.Equal("No pictures to show for \"reading\". No picture was found for 'reading'.", viewModel.NoImagesText);
        }
    }
}
