/*
 * Keeps the dictionary window's view state: it builds a definitions view model from the dictionary
 * and copies the ShowDefinitions setting into it. On Show it runs one word through both the
 * definitions and picture view models before showing the window.
 */
using Prism.Mvvm;
using Dictionary_Application_Layer;
using Settings;
using CommonControls;

namespace Dictionary_Presentation_Layer
{
    public class DictionaryViewModel : BindableBase, IDictionaryViewModel
    {
        private PictureDictionaryViewModel pictureDictionaryViewModel;
        private DictionaryDefinitionsViewModel definitionsViewModel;

        public DictionaryViewModel(Dictionary dictionary, PictureDictionaryViewModel pictureDictionaryViewModel, DictionarySettings settings, IResources resources)
        {
            this.pictureDictionaryViewModel = pictureDictionaryViewModel;
            this.definitionsViewModel = new DictionaryDefinitionsViewModel(dictionary, resources);
            // Copied once, so later changes to the setting do not reach this view model.
            this.definitionsViewModel.ShowDefinitions = settings.ShowDefinitions;
        }

        public DictionaryDefinitionsViewModel DefinitionsViewModel
        {
            get
            {
                return definitionsViewModel;
            }
        }

        /// <summary>
        /// Must be set before Show is called, since Show uses it directly.
        /// </summary>
        public DictionaryWindow Window { get; set; }

        public void Show(string word)
        {
            definitionsViewModel.Search(word);
            pictureDictionaryViewModel.Search(word);
            Window.Show();
        }
    }
}
