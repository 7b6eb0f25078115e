using System.Collections.Generic;

using Dictionary_Application_Layer;
using Settings;
using CommonControls;

namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// Will create a new instance of dictionary and pass in the correct settings
    /// </summary>
    public static class DictionaryFactory
    {
        /// <summary>
        /// Create a new dictionary view model together with its window
        /// </summary>
        /// <param name="dictionary">Dictionary used for the definitions</param>
        /// <param name="pictureDictionary">Picture dictionary used for the images</param>
        /// <returns>The new dictionay view model instance</returns>
        public static IDictionaryViewModel CreateDictionaryViewModelInstance(Dictionary dictionary, PictureDictionary pictureDictionary)
        {
            PictureDictionaryViewModel pictureDictionaryViewModel = new PictureDictionaryViewModel(pictureDictionary, Resources.Instance);
            DictionaryViewModel dictionaryViewModel = new DictionaryViewModel(dictionary, pictureDictionaryViewModel, ApplicationSettings.Instance.Dictionary, Resources.Instance);
            DictionaryWindow dictionaryWindow = new DictionaryWindow();
            dictionaryWindow.DataContext = dictionaryViewModel;
            dictionaryWindow.pictureDictionaryControl.DataContext = pictureDictionaryViewModel;
            dictionaryViewModel.Window = dictionaryWindow;
            return dictionaryViewModel;
        }

        public static IPictureDictionaryWindowViewModel CreatePictureDictionaryViewModelInstance(PictureDictionary pictureDictionary, Dictionary dictionary, IPictureDictionaryListener pictureDictionaryListener)
        {
            PictureDictionaryViewModel pictureDictionaryViewModel = new PictureDictionaryViewModel(pictureDictionary, Resources.Instance);
            PictureDictionaryWindowViewModel pictureDictionaryWindowViewModel = new PictureDictionaryWindowViewModel(pictureDictionaryViewModel, dictionary, pictureDictionaryListener, Resources.Instance);
            PictureDictionaryWindow pictureDictionaryWindow = new PictureDictionaryWindow();
            pictureDictionaryWindow.DataContext = pictureDictionaryWindowViewModel;
            pictureDictionaryWindow.pictureDictionaryControl.DataContext = pictureDictionaryViewModel;
            pictureDictionaryWindowViewModel.Window = pictureDictionaryWindow;
            return pictureDictionaryWindowViewModel;
        }
    }
}
