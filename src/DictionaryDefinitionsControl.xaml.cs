/*
 * Code-behind for the definitions list. When a definition control is about to take keyboard focus,
 * that control's definition becomes the view model's selected one. When a rich text definition
 * loads, its empty text runs are stripped from the document. The casts rely on the control's
 * DataContext being a DictionaryDefinitionsViewModel and each sender's DataContext being a
 * DefinitionViewModel.
 */
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;
using System.Windows.Input;
using System.Diagnostics;
using System.Linq;

namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// Interaction logic for DictionaryDefinitionsControl.xaml
    /// </summary>
    public partial class DictionaryDefinitionsControl : UserControl
    {
        public DictionaryDefinitionsControl()
        {
            InitializeComponent();
            
        }

        private void Definition_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The preview event fires before focus actually moves, so the selection updates as the
            // user enters a definition. The sender's name is also written to the trace output.
            Trace.WriteLine("Sender name = " + ((Control)sender).Name);
            ((DictionaryDefinitionsViewModel)this.DataContext).SelectedDefinition = (DefinitionViewModel)((Control)sender).DataContext; 

        }

       

        private void Definition_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            RemoveEmptyLinesFromDefinition(((RichTextBox)sender).Document);
        }

        /// <summary>
        /// Works in two passes: empty runs are first gathered per paragraph, then removed, so no
        /// Inlines collection is altered while it is being walked.
        /// </summary>
        private void RemoveEmptyLinesFromDefinition(FlowDocument document)
        {
            Dictionary<Paragraph, List<Inline>> runsToRemove = new Dictionary<Paragraph, List<Inline>>();
            // Go through each paragraph and check if there is no text - add them to a 'to remove' collection
            document.Blocks.ToList().ForEach(block =>  
            {
                // Only Paragraph blocks and Run inlines are examined; every other block or inline
                // type is left as it is.
                if (block is Paragraph)
                {
                    Paragraph paragraph = (Paragraph)block;
                    // try with runs
                    paragraph.Inlines.ToList().ForEach(inline =>
                    {
                        if (inline is Run)
                        {
                            Run run = (Run)inline;
                            if (string.IsNullOrEmpty(run.Text))
                            {
                                if (!runsToRemove.ContainsKey(paragraph))
                                {
                                    runsToRemove.Add(paragraph, new List<Inline>());
                                }
                                runsToRemove[paragraph].Add(run);

                                // The LineBreak before an empty run goes too, so that no blank
                                // line is left behind. For a paragraph of Run "x", LineBreak, Run
                                // "", both of the last two are removed, leaving only "x".
                                if (run.PreviousInline is LineBreak)
                                {
                                    runsToRemove[paragraph].Add(run.PreviousInline);
                                }
                            }
                        }
                    });
                }
            });
            // Remove the selected run objects
            runsToRemove.ToList().ForEach(rtr =>
            {
                runsToRemove[rtr.Key].ForEach(r =>
                {
                    // Each collected inline is removed from the paragraph it was found in.
                    rtr.Key.Inlines.Remove(r);
                });
            });
        }

        
    }
}
