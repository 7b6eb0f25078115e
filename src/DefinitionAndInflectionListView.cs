using Dictionary_Application_Layer;
using Dictionary_Domain_Layer;

namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// Overrides the default list view to add in inflection text to the
    /// definition text itself
    /// </summary>
    public class DefinitionAndInflectionListView : DefinitionListView
    {
        /// <summary>
        /// Parameterless constructor; the definition list itself is created by the base
        /// constructor.
        /// </summary>
        public DefinitionAndInflectionListView()
        {
        }

        /// <summary>
        /// Add the inflection text to the definition text if present
        /// </summary>
        /// <param name="definition">Current <see cref="Definition"/></param>
        /// <param name="definitionIndex">The current definition index</param>
        /// <returns><see cref="string"/></returns>
        protected override string FormatDefinitionText(Definition definition, int definitionIndex)
        {
            // Format and append the inflection text
            string inflectionText = FormatInflectionText(definition);

            // Format the complete new definition
            return string.Format("{0}. {1}{2}",
                    definitionIndex,
                    inflectionText,
                    definition.Text);
        }

        /// <summary>
        /// Check if the definition text has the same text as the inflection
        /// </summary>
        /// <param name="definition"><see cref="Definition"/></param>
        /// <returns>True if the inflection and definition match</returns>
        private bool CheckForMatchingDefinitionAndInflection(Definition definition)
        {
            // Only a definition with exactly one inflection can count as a match; any other number
            // returns false.
            bool returnValue = false;
            if (definition.Inflections != null && definition.Inflections.Length == 1)
            {
                string inflectionText = definition.Inflections[0].Text; // DIC-201
                // A full stop is added before comparing, so inflection "walk" matches definition
                // "Walk." regardless of case.
                if (inflectionText != null && !inflectionText.EndsWith("."))
                {
                    inflectionText += ".";
                }
                // Here we are only supporting single inflection - this may need to change
                if (string.Compare(definition.Text, inflectionText, true) == 0)
                {
                    // Matching definition and inflection. Nothing to change
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns null when there are no inflections or the single inflection repeats the
        /// definition; otherwise the capitalised inflections, comma-separated and ending in a
        /// newline, e.g. "run", "ran" gives "Run, Ran\n".
        /// </summary>
        protected virtual string FormatInflectionText(Definition definition)
        {
            // Add the inflection to the text
            string inflectionText = null;
            // When inflectionText stays null, string.Format writes nothing for it and the line is
            // just "n. text".
            if (definition.Inflections != null && definition.Inflections.Length > 0 && CheckForMatchingDefinitionAndInflection(definition) == false)
            {
                // Must be non-null before the Length check below, which would throw on null.
                inflectionText = string.Empty; // reset

                // Multiple inflections may exist - all need to be added
                foreach (Inflection inflection in definition.Inflections)
                {
                    // Formatted inflection text
                    string formattedInflection = inflection.Text;

                    // Null texts and foul inflections are skipped. If every inflection is skipped,
                    // the result is only "\n" and the definition starts on the second line.
                    if (formattedInflection != null)
                    {
                        // Avoid any bad language - might be present
                        // in inflection synomyms
                        if (FoulLanguageFilter.IsFoulLanguage(formattedInflection))
                        {
                            // Check failed - do not append
                            continue;
                        }
                        // Capitalise the first letter
                        char inflectionFirstLetter = char.ToUpper(formattedInflection[0]);
                        string inflectionRest = formattedInflection.Substring(1);

                        // Format the inflection text
                        inflectionText += string.Format("{0}{1}, ",
                                                             inflectionFirstLetter,
                                                             inflectionRest);
                    }
                }

                // Remove the last comma and space
                if (inflectionText.Length >= 2)
                {
                    // Drops the ", " left after the last inflection.
                    inflectionText = inflectionText.Remove(inflectionText.Length - 2, 2);
                }

                // Add a final newline
                inflectionText += "\n";
            }

            return inflectionText;
        }
    }
}
