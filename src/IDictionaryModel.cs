namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// Looks up definitions, pictures and syllables of a word
    /// </summary>
    interface IDictionaryModel
    {
        int MaxWordLength { get; }

        DictionarySearchResult Search(string searchWord);

        DictionaryImageSearchResult SearchImages(string word);

        string SyllabifyWord(string word);
    }
}
