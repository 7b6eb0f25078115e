using System.Collections.Generic;

namespace Dictionary_Domain_Layer
{
    /// <summary>
    /// One definition of a word
    /// </summary>
    public class Definition
    {
        /// <summary>
        /// The definition text, its senses separated by semi colons
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The inflections (synonyms) of the definition
        /// </summary>
        public Inflection[] Inflections { get; set; }

        /// <summary>
        /// The category of the definition, 1 for the most common ones
        /// </summary>
        public int Category { get; set; }

        /// <summary>
        /// The parts of speech of the definition
        /// </summary>
        public SpeechElement[] SpeechElements { get; set; }

        /// <summary>
        /// Example sentences, never null
        /// </summary>
        public List<string> Examples { get; set; } = new List<string>();
    }

    /// <summary>
    /// An inflection of a definition
    /// </summary>
    public class Inflection
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// A part of speech, such as noun or verb
    /// </summary>
    public class SpeechElement
    {
        public string Name { get; set; }
    }
}
