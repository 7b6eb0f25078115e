using System.Linq;
using System.Text.RegularExpressions;

using Dictionary_Domain_Layer;

namespace Dictionary_Application_Layer
{
    /// <summary>
    /// Finds foul language in dictionary text
    /// </summary>
    public static class FoulLanguageFilter
    {
        private static readonly string[] m_foulWords = { "bastard", "bloody", "crap", "damn", "hell", "shit" };

        /// <summary>
        /// Checks whether a whole word of the text, case ignored, is foul
        /// </summary>
        /// <param name="text">Text to check</param>
        /// <returns>True if the text holds foul language</returns>
        public static bool IsFoulLanguage(string text)
        {
            return Regex.Split(text.ToLowerInvariant(), @"\W+").Any(word => m_foulWords.Contains(word));
        }

        /// <summary>
        /// Checks whether the text of a <see cref="Definition"/> is foul
        /// </summary>
        /// <param name="definition">Definition to check</param>
        /// <returns>True if the definition holds foul language</returns>
        public static bool ContainsFoulLanguage(Definition definition)
        {
            return IsFoulLanguage(definition.Text);
        }
    }
}
