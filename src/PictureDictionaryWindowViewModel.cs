/*
 * Shows the picture dictionary window for a word and tells the host's listener when that window
 * closes. The picture search itself is done by the shared PictureDictionaryViewModel.
 */
using Prism.Mvvm;
using Dictionary_Application_Layer;
using CommonControls;

namespace Dictionary_Presentation_Layer
{
    public class PictureDictionaryWindowViewModel : BindableBase, IPictureDictionaryWindowViewModel
    {
        private PictureDictionaryViewModel pictureDictionaryViewModel;
        private IPictureDictionaryListener pictureDictionaryListener;
        private PictureDictionaryWindow window;

        public PictureDictionaryWindowViewModel(PictureDictionaryViewModel pictureDictionaryViewModel, Dictionary dictionary, IPictureDictionaryListener pictureDictionaryListener, IResources resources)
        {
            this.pictureDictionaryViewModel = pictureDictionaryViewModel;
            this.pictureDictionaryListener = pictureDictionaryListener;
        }

        public PictureDictionaryWindow Window
        {
            get
            {
                return window;
            }
            // Each assignment subscribes once to the assigned window's Closed event, so closing
            // that window calls the listener.
            set
            {
                window = value;
                // Tell the host when the window closes
                window.Closed += (sender, e) => pictureDictionaryListener.PictureDictionaryClosed();
            }
        }

        public void Show(string word)
        {
            // Window must already be set; the search runs first so the window opens with the new
            // word's pictures.
            pictureDictionaryViewModel.Search(word);
            Window.Show();
        }
    }
}
