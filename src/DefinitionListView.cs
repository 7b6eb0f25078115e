using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using Dictionary_Application_Layer;
using Dictionary_Domain_Layer;
using Texthelp_Presentation_Services.Common_Controls;
using Texthelp_Technical_Services.Resource_Utilities;

namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// Displays a list of <see cref="Definition"/>s
    /// </summary>
    public class DefinitionListView : MultiLineListBox
    {       
        /// <summary>
        /// Raised when the current selected <see cref="Definition"/> changes.
        /// </summary>
        /// <param name="selectedDefinition">Current selected <see cref="Definition"/> or null if there is no selection</param>
        public delegate void SelectedDefinitionChangedEventDelegate(Definition selectedDefinition);
        public event SelectedDefinitionChangedEventDelegate SelectedDefinitionChangedEvent;

        public delegate void WordActivatedDelegate(Word word);
        public event WordActivatedDelegate WordActivated;

        /// <summary>
        /// Stores the current selected <see cref="Definition"/>s
        /// </summary>
        protected ArrayList m_definitions;

        /// <summary>
        /// m_definitions is kept parallel to Items: entry i holds the Definition shown as item i.
        /// Selection lookups index m_definitions by SelectedIndex, so both lists must always be
        /// changed together.
        /// </summary>
        public DefinitionListView()
        {
            // List to store the current definitions
            m_definitions = new ArrayList();
        }

        /// <summary>
        /// Added as a virtual function because some classes that derive from this class 
        /// need to override it and change how the definitions are formatted
        /// </summary>
        /// <param name="definition">Current <see cref="Definition"/></param>
        /// <param name="definitionIndex">The current definition index</param>
        /// <returns><see cref="string"/></returns>
        protected virtual string FormatDefinitionText(Definition definition, int definitionIndex)
        {
            // Split the definition text up using semi colons
            string[] separatedDefinitions = definition.Text.Split(';');
            // Parts are not trimmed. "a; b" gives "1. a", then a new line "     -  b" with the
            // space kept.
            StringBuilder stringBuilder = new StringBuilder();

            // Start by adding on the definition index
            stringBuilder.Append(definitionIndex.ToString());
            stringBuilder.Append(". ");
            // Always add the first piece of text in the separated definition to the item.
            // The first piece of text will always be there, if the definition wasn't 
            // separated by semi colons it will be the whole definition.
            stringBuilder.Append(separatedDefinitions[0]);

            // Are there any more definition text.
            if (separatedDefinitions.Length > 1)
            {           
                // Loop through the other parts of the definition, these are the senses.
                for(int i = 1; i < separatedDefinitions.Length; ++i)
                {
                    // Add new sense to it's own line
                    stringBuilder.AppendLine();
                    // Each sense after the first goes on its own indented line. The line break is
                    // Environment.NewLine.
                    stringBuilder.Append("     - ");
                    stringBuilder.Append(separatedDefinitions[i]);
                }
            }

            // This will have more than 1 line of text depending on whether there are senses
            return stringBuilder.ToString();
        }

        /// <summary>
        /// The double-clicked text is wrapped in a Word only when a handler is attached.
        /// </summary>
        protected override void WordDoubleClicked(string text)
        {
            if (WordActivated != null)
            {
                Word word = new Word(text);
                WordActivated(word);
            }
         }

        /// <summary>
        /// If a user changes selected definition then have to let the parent dialog (the one that contains the 
        /// listview know) so it can commit changes back - such as pronounciation data. This only works if we have the 
        /// delegate hooked up.
        /// </summary>
        /// <param name="eventArgs"></param>
        protected override void OnSelectedIndexChanged(EventArgs eventArgs)
        {
            // Temporarily assign accessible name property
            string text = GetItemText(SelectedIndex);
            // Set before the base call, so handlers raised there already see the selected item's
            // text.
            AccessibleName = text;

            // Propagate event
            base.OnSelectedIndexChanged(eventArgs);

            // Go ahead and get the currently selected definition.
            if (SelectedDefinitionChangedEvent != null)
            {
                // Get the currently selected definition object from the array
                Definition definition = SelectedIndex > -1 ? (Definition)m_definitions[SelectedIndex] : null;

                // Change the currently selected definition
                SelectedDefinitionChangedEvent(definition);
            }
        }

        /// <summary>
        /// Stores <see cref="Definition"/>s for this listview.
        /// </summary>
        /// <value>The definitions.</value>
        public Definition[] Definitions
        {
            // ToArray returns a new array, so changes to it do not affect the list.
            get
            {
                // Convert array list to strongly typed array
                return m_definitions.ToArray(typeof(Definition)) as Definition[];
            }
        }

        /// <summary>
        /// Takes an array of Definitions and displays them in a format.
        /// Definitions containing foul language are left out of the list.
        /// </summary>
        /// <param name="definitions">Array containing the definitions that will be displayed.</param>
        public void DisplayDefinitions(Definition[] definitions)
        {
            // The finally block restores the cursor even if formatting or the message box throws.
            // It always sets Arrow, not whatever cursor was there before.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Remove current list
                m_definitions.Clear();
                // Both lists are cleared together to keep them parallel.
                ClearItems();

                // Add new items
                if (definitions != null)
                {
                    // Start from the first index in the array
                    foreach (Definition definition in definitions)
                    {
                        // In case the user has not turned on censoring then we have to filter it out ourselves
                        if (FoulLanguageFilter.ContainsFoulLanguage(definition) == false)
                        {
                            // Display the text for current definition
                            int definitionIndex = Items.Count + 1;

                            // Format/wrap the text
                            string text = FormatDefinitionText(definition, definitionIndex);

                            // Add the text to the listview
                            Items.Add(text);

                            // Add the current definition object to the list array
                            m_definitions.Add(definition);
                        }
                    }

                    // Potential for all (some) definitions returned from dictionary to be blocked due to foul language
                    // in which case we should warn the user.
                    if (m_definitions.Count == 0 && definitions.Length > 0)
                    {
                        // Load the message
                        string messageBoxText = ResourceLoader.LoadString("DefinitionListView_AllDefinitionsBlocked");
                        // Load the caption
                        string messageBoxCaption = ResourceLoader.LoadString("DefinitionListView_FoulLanguageTitle");

                        // Shown only when definitions were supplied and all were filtered out. An
                        // empty or null array shows nothing. Numbering uses Items.Count + 1, so it
                        // stays consecutive when some definitions are skipped.
                        MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // De-select all selected items
                SelectedIndex = -1;
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }

            // Cause the text box to empty - only if delegate hooked up
            if (SelectedDefinitionChangedEvent != null)
            {
                // Raised after the cursor is restored. Setting SelectedIndex to -1 raises no
                // change when it is already -1, so listeners are told about the empty selection
                // here.
                SelectedDefinitionChangedEvent(null);
            }
        }
        /// <summary>
        /// Set the selected <see cref="Definition"/>
        /// </summary>
        public Definition SelectedDefinition
        {
            get
            {
                Definition definition = null;
                // -1 means no selection, and null is returned.
                if (SelectedIndex > -1)
                {
                    // Get the definition
                    definition = (Definition)m_definitions[SelectedIndex];
                }
                return definition;
            }
            // A value not in the list is ignored and the current selection is kept. Null clears
            // the selection.
            set
            {
                // Check for empty definition
                if (value != null)
                {
                    // Find the matching definition object
                    int index = m_definitions.IndexOf(value);

                    // Was it found
                    if (index > -1)
                    {
                        // Select the definition
                        SelectedIndex = index;
                    }
                }
                else
                {
                    // Deselect all
                    ClearSelected();
                }
            }
        }


        /// <summary>
        /// A comparer to allow sorting alphabetically by lower case text first.
        /// The default comparer places any Uppercase words first ahead of lower 
        /// case words. Therefore this comparer was used instead.
        /// </summary>
        public class AlphabeticDefinitionComparer : IComparer
        {
            // This method implements the Compare function of IComparer
            int IComparer.Compare(object x, object y)
            {
                // Every element must be a Definition, or the cast throws InvalidCastException.
                Definition firstDefinition = (Definition)x;
                Definition secondDefinition = (Definition)y;

                // Case-insensitive, so "apple" and "Apple" compare equal. Null Text sorts before
                // any other text.
                return string.Compare(firstDefinition.Text, secondDefinition.Text, true);
            }

            /// <summary>
            /// Sorts in place and returns the same array. Null is returned unchanged.
            /// </summary>
            public static Array SortArray(Array array)
            {
                if (array != null)
                {
                    // AlphabeticDefinitionComparer is instantiated everytime, but it doesn't
                    // contain any member variable, therefore nothing to keep the state, so 
                    // it's safe to instantiate it each time.
                    AlphabeticDefinitionComparer comparer = new AlphabeticDefinitionComparer();             
                    // This just sorts the Array
                    Array.Sort(array, comparer);
                }

                return array;
            }
        }
    }
}
