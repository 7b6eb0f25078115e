namespace Dictionary_Domain_Layer
{
    /// <summary>
    /// A word to look up in a dictionary
    /// </summary>
    public class Word
    {
        public Word(string text)
        {
            Text = text;
        }

        /// <summary>
        /// The text of the word
        /// </summary>
        public string Text { get; set; }
    }
}
