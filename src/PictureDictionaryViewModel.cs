/*
 * Holds what the picture dictionary shows for a word: its syllabified form, and either its
 * pictures or a localized message when none are found. Search fills these from a DictionaryModel
 * built over the picture dictionary, and the setters raise change notifications through
 * SetProperty.
 */
using Prism.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using Dictionary_Application_Layer;
using CommonControls;

namespace Dictionary_Presentation_Layer
{
    public class PictureDictionaryViewModel : BindableBase
    {
        private DictionaryModel dictionaryModel;
        private IResources resources;
        /// <summary>
        /// One collection for the view model's whole life, cleared and refilled rather than
        /// replaced, so a binding to Images sees each change.
        /// </summary>
        private ObservableCollection<Bitmap> images;
        private string syllabifiedWord;
        private string noImagesText;

        public PictureDictionaryViewModel(PictureDictionary pictureDictionary, IResources resources)
        {
            this.dictionaryModel = new DictionaryModel(pictureDictionary);
            this.resources = resources;
            this.images = new ObservableCollection<Bitmap>();
        }

        public ObservableCollection<Bitmap> Images
        {
            get
            {
                return images;
            }
        }

        public string SyllabifiedWord
        {
            get
            {
                return syllabifiedWord;
            }
            set
            {
                SetProperty(ref syllabifiedWord, value, "SyllabifiedWord");
            }
        }

        public string NoImagesText
        {
            get
            {
                return noImagesText;
            }
            set
            {
                SetProperty(ref noImagesText, value, "NoImagesText");
            }
        }

        public void Search(string word)
        {
            SyllabifiedWord = dictionaryModel.SyllabifyWord(word);
            // Cleared before the new search so pictures of the previous word never remain beside a
            // failed one.
            Images.Clear();
            DictionaryImageSearchResult result = dictionaryModel.SearchImages(word);
            if (result.Success)
            {
                result.Images.ForEach(Images.Add);
                // Emptied on success so the message from an earlier failed search goes away.
                NoImagesText = String.Empty;
            }
            else
            {
                // The localized format gets the word as {0} and the reason from the result as {1}.
                NoImagesText = String.Format(resources.GetLocalizedValue("PictureDictionaryNoImages"), word, result.ErrorMessage);
            }
        }
    }
}
