/*
 * Puts a Dictionary, an ImageSearch and a pronouncer behind IDictionaryModel. Search switches the
 * dictionary to definition mode and wraps any definitions it finds in a DictionarySearchResult.
 * SearchImages runs a simple image search and returns either the bitmaps or the search's error
 * message, and SyllabifyWord hands the word to the pronouncer. The constructor points the image
 * search at a network cache when one is configured, and Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Dictionary_Domain_Layer;
using Dictionary_Application_Layer;
using Image_Dictionary_Domain_Layer;

namespace Dictionary_Presentation_Layer
{
    class DictionaryModel : IDictionaryModel, IDisposable
    {
        private Dictionary dictionary;
        private ImageSearch imageSearch;
        private RW8.Pronouncer pronouncer;

        
        /// <summary>
        /// Fixed at 80; Search does not check it.
        /// </summary>
        public  int MaxWordLength
        {
            get
            {
                return 80;
            }

        }

        public DictionaryModel(Dictionary dictionary)
        {
            this.dictionary = dictionary;
            this.imageSearch = new ImageSearch();
            this.pronouncer = new RW8.Pronouncer();
            ImageNetworkCache imageNetworkCache = new ImageNetworkCache();
            // The cache is only applied when NetworkPath is non-empty. Exceptions are swallowed so
            // construction still succeeds, and if setting the size fails, the path assigned just
            // before it stays in place.
            if (!imageNetworkCache.NetworkPath.Equals(string.Empty))
            {
                try
                {
                    this.imageSearch.NetworkCache = imageNetworkCache.NetworkPath;
                    this.imageSearch.MaxCacheSize = imageNetworkCache.CacheSize;
                }
                catch (Exception)
                {
                    // Not the end of the world
                }
            }
            
            
        }


        public  void Dispose()
        {
            
        }

        public DictionarySearchResult Search(string searchWord)
        {
            DictionarySearchResult dictionarySearchResult = new DictionarySearchResult();
            // Set on every call and before the length check, so the dictionary is left in
            // definition mode even for an empty word.
            dictionary.CurrentMode = Dictionary.AvailableSearchModes.Definition; // This is intrinsic to what we are doing

            // For an empty word no search runs, and the result keeps its defaults of Success false
            // and Definitions null.
            if (searchWord.Length > 0)
            {
                Word word = new Word(searchWord);

                // Perform the search
                Definition[] definitions = null;
                // The definitions array is filled through the ref argument. It is only converted
                // to a list on success, so a failed search leaves Definitions null.
                dictionarySearchResult.Success = dictionary.Search(word, ref definitions);

                // Check the search results
                if (dictionarySearchResult.Success)
                {

                    dictionarySearchResult.Definitions = definitions.ToList();
                }
            }

            return dictionarySearchResult;
        }

        public DictionaryImageSearchResult SearchImages(string word)
        {
            DictionaryImageSearchResult dictionaryImageSearchResult = new DictionaryImageSearchResult();
            Bitmap[] images = imageSearch.Search(ImageSearch.SearchType.Simple, word);
            // GetLength(0) is the array's length. A non-empty array gives Success with the images,
            // and an empty one gives failure with ImageSearch's ErrorMessage.
            if (images.GetLength(0) > 0)
            {
                dictionaryImageSearchResult.Success = true;
                dictionaryImageSearchResult.Images = images.ToList();
            }
            else
            {
                dictionaryImageSearchResult.Success = false;
                dictionaryImageSearchResult.ErrorMessage = imageSearch.ErrorMessage;
            }
            return dictionaryImageSearchResult;
        }

        public string SyllabifyWord(string word)
        {
            return pronouncer.getSyllableInfo(word);
        }

        
    }

    /// <summary>
    /// Plain result holders; until set, Success is false and the references are null.
    /// </summary>
    public class DictionaryImageSearchResult
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public List<Bitmap> Images { get; set; }
    }

    public class DictionarySearchResult
    {
        public bool Success { get; set; }
        public List<Definition> Definitions { get; set; }
    }
}
