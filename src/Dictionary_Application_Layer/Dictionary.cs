using System.Linq;
using System.Xml.Linq;

using Dictionary_Domain_Layer;

namespace Dictionary_Application_Layer
{
    /// <summary>
    /// Looks words up in a dictionary data file
    /// </summary>
    public class Dictionary
    {
        /// <summary>
        /// What a search looks for
        /// </summary>
        public enum AvailableSearchModes
        {
            Definition
        }

        private XElement m_words;

        /// <summary>
        /// Loads the dictionary data file
        /// </summary>
        /// <param name="fileName">Path of the XML data file</param>
        public Dictionary(string fileName)
        {
            m_words = XElement.Load(fileName);
        }

        /// <summary>
        /// The current search mode
        /// </summary>
        public AvailableSearchModes CurrentMode { get; set; }

        /// <summary>
        /// Finds a word, case ignored, and gives its definitions in file order
        /// </summary>
        /// <param name="word">The <see cref="Word"/> to find</param>
        /// <param name="definitions">Set to the word's definitions when it is found</param>
        /// <returns>True if the word was found</returns>
        public bool Search(Word word, ref Definition[] definitions)
        {
            XElement entry = m_words.Elements("word")
                .FirstOrDefault(w => string.Compare((string)w.Attribute("text"), word.Text, true) == 0);
            if (entry == null)
            {
                return false;
            }

            definitions = entry.Elements("definition").Select(d => new Definition
            {
                Text = (string)d.Attribute("text"),
                Category = (int)d.Attribute("category"),
                SpeechElements = new[] { new SpeechElement { Name = (string)d.Attribute("speech") } },
                Examples = d.Elements("example").Select(e => e.Value).ToList(),
                Inflections = d.Elements("inflection").Select(i => new Inflection { Text = i.Value }).ToArray()
            }).ToArray();
            return true;
        }
    }
}
