using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Image_Dictionary_Domain_Layer
{
    /// <summary>
    /// Finds the pictures of a word in the picture folder
    /// </summary>
    public class ImageSearch
    {
        /// <summary>
        /// How a search matches the pictures
        /// </summary>
        public enum SearchType
        {
            Simple
        }

        /// <summary>
        /// The folder of pictures
        /// </summary>
        public string NetworkCache { get; set; }

        /// <summary>
        /// The largest size of the picture folder
        /// </summary>
        public int MaxCacheSize { get; set; }

        /// <summary>
        /// Why the last search found no picture
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Loads every picture whose file name is the word, or the word followed by a non-letter (cat.png, cat_2.png)
        /// </summary>
        /// <param name="type">The <see cref="SearchType"/></param>
        /// <param name="word">The word to find pictures of</param>
        /// <returns>The pictures in name order, none if nothing matched</returns>
        public Bitmap[] Search(SearchType type, string word)
        {
            if (string.IsNullOrEmpty(NetworkCache))
            {
                ErrorMessage = "No picture folder is set.";
                return new Bitmap[0];
            }

            Regex pattern = new Regex("^" + Regex.Escape(word) + @"(\P{L}.*)?$", RegexOptions.IgnoreCase);
            Bitmap[] images = Directory.GetFiles(NetworkCache)
                .Where(file => pattern.IsMatch(Path.GetFileNameWithoutExtension(file)))
                .OrderBy(file => file, StringComparer.OrdinalIgnoreCase)
                .Select(file => new Bitmap(file))
                .ToArray();
            ErrorMessage = images.Length > 0 ? string.Empty : string.Format("No picture was found for '{0}'.", word);
            return images;
        }
    }
}
