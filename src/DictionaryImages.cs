/*
 * Loads the dictionary window's button images and its icon through the AlphaBlendImages base
 * class. Every item is loaded once in the constructor and then exposed through internal read-only
 * properties. A static Instance property can hold one shared object, which stays null until some
 * caller assigns it.
 */
using System.Drawing;
using Texthelp_Presentation_Services;

namespace Dictionary_Presentation_Layer
{
    public class DictionaryImages : AlphaBlendImages
    {
        public DictionaryImages(string imageFolder)
            : base(imageFolder)
        {
            // Every item except the dictionary icon goes through LoadImage; the icon goes through
            // LoadIcon and is kept as an Icon.
            m_advancedSearchButtonImage = LoadImage(m_advancedSearchButtonImageName); 
            m_backButtonImage = LoadImage(m_backButtonImageName);
            m_dictionaryIcon = LoadIcon(m_dictionaryIconName);
            m_forwardButtonImage = LoadImage(m_forwardButtonImageName);
            m_replaceButtonImage = LoadImage(m_replaceButtonImageName);
            m_searchButtonImage = LoadImage(m_searchButtonImageName);
        }

        #region Image Names

        /// <summary>
        /// These are public constants, so their values are compiled into any code that refers to
        /// them.
        /// </summary>
        public const string m_advancedSearchButtonImageName = "advancedSearch24.ico";
        public const string m_backButtonImageName = "Back24.ico"; 
        public const string m_dictionaryIconName = "Dictionary24.ico";
        public const string m_forwardButtonImageName = "Forward_24.ico";
        public const string m_replaceButtonImageName = "DictionaryDialog1.ico";
        public const string m_searchButtonImageName = "Search24.ico";

        #endregion

        #region Images

        /// <summary>
        /// Assigned only in the constructor and exposed without setters, so they stay as loaded for
        /// the object's lifetime.
        /// </summary>
        private Image m_advancedSearchButtonImage;
        private Image m_backButtonImage;
        private Icon m_dictionaryIcon;
        private Image m_forwardButtonImage;
        private Image m_replaceButtonImage;
        private Image m_searchButtonImage;

        #endregion

        #region Public Accessors

        internal Image AdvancedSearchButtonImage
        {
            get
            {
                return m_advancedSearchButtonImage;
            }
        }

        internal Image BackButtonImage
        {
            get
            {
                return m_backButtonImage;
            }
        }

        internal Icon DictionaryIcon
        {
            get
            {
                return m_dictionaryIcon;
            }
        }

        internal Image ForwardButtonImage
        {
            get
            {
                return m_forwardButtonImage;
            }
        }

        internal Image ReplaceButtonImage
        {
            get
            {
                return m_replaceButtonImage;
            }
        }

        internal Image SearchButtonImage
        {
            get
            {
                return m_searchButtonImage;
            }
        }

       
        /// <summary>
        /// Why is an instance of the images stored in the DicationaryImages class?
        /// - It's a bit pointless unless other classes can access the images.
        /// </summary>
        private static DictionaryImages m_instance;
        /// <summary>
        /// Has no lazy creation or locking. It returns null until it is set, and each new
        /// assignment replaces the shared instance.
        /// </summary>
        public static DictionaryImages Instance
        {
            get
            {
                return m_instance;
            }
            set
            {
                m_instance = value;
            }
        }
        #endregion
    }
}
