/*
 * Drives the definitions panel. Search asks a DictionaryModel for the word and either rebuilds the
 * Definitions collection or hides it and shows a localized not-found message.
 * DefinitionsVisibility and NoDefinitionsTextVisibility are set as an opposite pair in each
 * branch. lastSearchResult is stored by Search and read by DisplayDefinitions, so a display can
 * only follow a search.
 */
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Dictionary_Domain_Layer;
using Dictionary_Application_Layer;
using CommonControls;

namespace Dictionary_Presentation_Layer
{
    public class DictionaryDefinitionsViewModel : BindableBase
    {
        private DictionaryModel dictionaryModel;
        private IResources resources;
        private DefinitionViewModel selectedDefinition;
        private ObservableCollection<DefinitionViewModel> definitions;
        bool definitionsVisibility;
        /// <summary>
        /// Starts false while definitionsVisibility starts true, so the list is shown and the
        /// message is hidden before any search.
        /// </summary>
        bool noDefinitionsTextVisibility;
        string noDefinitionsText;
        DictionarySearchResult lastSearchResult;
        /// <summary>
        /// Starts true; nothing in this class changes it after that.
        /// </summary>
        private bool showDefinitions = true;

        public DictionaryDefinitionsViewModel(Dictionary dictionary, IResources resources)
        {
            this.dictionaryModel = new DictionaryModel(dictionary);
            this.resources = resources;
            this.definitions = new ObservableCollection<DefinitionViewModel>();
            this.definitionsVisibility = true;
        }

        public ObservableCollection<DefinitionViewModel> Definitions
        {
            get
            {
                return definitions;
            }
        }

        public DefinitionViewModel SelectedDefinition
        {
            get
            {
                return selectedDefinition;
            }
            set
            {
                SetProperty(ref selectedDefinition, value, "SelectedDefinition");
            }
        }

        public Boolean DefinitionsVisibility
        {
            get
            {
                return definitionsVisibility;
            }
            set
            {
                SetProperty(ref definitionsVisibility, value, "DefinitionsVisibility");
            }
        }

        public Boolean NoDefinitionsTextVisibility
        {
            get
            {
                return noDefinitionsTextVisibility;
            }
            set
            {
                SetProperty(ref noDefinitionsTextVisibility, value, "NoDefinitionsTextVisibility");
            }
        }

        public String NoDefinitionsText
        {
            get
            {
                return noDefinitionsText;
            }
            set
            {
                SetProperty(ref noDefinitionsText, value, "NoDefinitionsText");
            }
        }

        public bool ShowDefinitions
        {
            get
            {
                return showDefinitions;
            }
            set
            {
                SetProperty(ref showDefinitions, value, "ShowDefinitions");
            }
        }

        public void Search(string searchWord)
        {
            // An empty word also comes back with Success false, so it takes the not-found branch.
            lastSearchResult = dictionaryModel.Search(searchWord);
            if (lastSearchResult.Success)
            {
                DisplayDefinitions(searchWord);
            }
            else
            {
                DefinitionsVisibility = false;
                // The search word is passed as the only format argument to the localized
                // "DictionaryNoDefinitions" text.
                NoDefinitionsText = String.Format(resources.GetLocalizedValue("DictionaryNoDefinitions"), searchWord);
                NoDefinitionsTextVisibility = true;
            }
        }

        private void DisplayDefinitions(string searchWord)
        {
            List<Definition> lastSearchResults = lastSearchResult.Definitions;
            // When any definitions have Category 1, only those are shown; otherwise all are shown.
            // Of five results with two in Category 1, two are listed; with none in Category 1, all
            // five are listed.
            List<Definition> applicablePronunciations = lastSearchResult.Definitions.Where(d => d.Category == 1).ToList();
            if (applicablePronunciations.Count > 0)
            {
                lastSearchResults = applicablePronunciations;
            }
            SetDefinitionsList(lastSearchResults);

            this.DefinitionsVisibility = true;
            this.NoDefinitionsTextVisibility = false;

        }

        private void SetDefinitionsList(List<Definition> definitionsToDisplay)
        {
            // Cleared first so that entries from the previous search do not remain; the
            // ObservableCollection notifies the view of each change.
            Definitions.Clear();
            string speechPart = string.Empty;
            Dictionary<string, int> typeCounter = new Dictionary<string, int>();
            foreach (Definition d in definitionsToDisplay)
            {
                // Numbering restarts for each speech part, taken from the first speech element, so
                // each definition needs at least one element. For noun, verb, noun the indexes
                // come out as 1, 1, 2.
                speechPart = d.SpeechElements[0].Name;                
                if (!typeCounter.ContainsKey(speechPart))
                {
                    typeCounter.Add(speechPart, 1);
                }
                else
                {
                    typeCounter[speechPart] = typeCounter[speechPart] + 1;
                }
                


                // Synonyms is set last in the initializer, and its setter builds SynonymsText at
                // that point.
                Definitions.Add(new DefinitionViewModel
                {
                    Index = typeCounter[speechPart],
                    Definition = d.Text,
                    Examples = d.Examples,
                    SpeechPart = speechPart,
                    Synonyms = GetSynonyms(d.Inflections)
                });
            }
        }

        private List<string> GetSynonyms(Inflection[] inflections)
        {
            List<string> synonyms = new List<string>();

            // A null or empty array gives an empty list, which later yields an empty SynonymsText.
            // Otherwise each inflection's Text is copied in order.
            if (inflections != null && inflections.GetLength(0) > 0)
            {
                for (int i = 0; i < inflections.GetLength(0); i++)
                {
                    synonyms.Add(inflections[i].Text);
                }
            }
            return synonyms;
        }

        
    }
}
