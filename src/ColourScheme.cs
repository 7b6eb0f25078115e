using System.Drawing;

namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// The colour scheme for the 'crazy' colour sets in the image dictionary
    /// </summary>
    public class ColourScheme
    {
        /// <summary>
        /// The background colour of the dialog
        /// </summary>
        public Color Background { get; set; }

        /// <summary>
        /// The colour of the image border
        /// </summary>
        public Color Border { get; set; }

        /// <summary>
        /// The colour of the image text box
        /// </summary>
        public Color TextArea { get; set; }
    }
}
