// Stand-in for the host program's speech engine (RW8.Pronouncer), which can't be had here.
// It splits a word into syllables itself, around the word's vowel groups.
using System.Text.RegularExpressions;

namespace RW8
{
    /// <summary>
    /// Gives the syllables of a word
    /// </summary>
    public class Pronouncer
    {
        /// <summary>
        /// Splits the word before each consonant that starts a new vowel group ("reading" gives "rea-ding")
        /// </summary>
        /// <param name="word">The word to split</param>
        /// <returns>The syllables joined with "-", or the word itself when it has one syllable</returns>
        public string getSyllableInfo(string word)
        {
            return Regex.Replace(word, "(?<=[aeiouy][^aeiouy]*)(?=[^aeiouy][aeiouy])", "-", RegexOptions.IgnoreCase);
        }
    }
}
