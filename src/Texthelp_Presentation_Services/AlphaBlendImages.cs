using System;
using System.Drawing;
using System.IO;

namespace Texthelp_Presentation_Services
{
    /// <summary>
    /// Loads images and icons from an image folder, keeping their alpha channel
    /// </summary>
    public class AlphaBlendImages
    {
        private string m_imageFolder;

        public AlphaBlendImages(string imageFolder)
        {
            m_imageFolder = imageFolder;
        }

        /// <summary>
        /// Loads an image; an .ico goes through <see cref="Icon"/> so its alpha channel stays
        /// </summary>
        /// <param name="fileName">File name within the image folder</param>
        /// <returns><see cref="Image"/></returns>
        protected Image LoadImage(string fileName)
        {
            string path = Path.Combine(m_imageFolder, fileName);
            if (string.Equals(Path.GetExtension(path), ".ico", StringComparison.OrdinalIgnoreCase))
            {
                using (Icon icon = new Icon(path))
                {
                    return icon.ToBitmap();
                }
            }
            return Image.FromFile(path);
        }

        /// <summary>
        /// Loads an icon
        /// </summary>
        /// <param name="fileName">File name within the image folder</param>
        /// <returns><see cref="Icon"/></returns>
        protected Icon LoadIcon(string fileName)
        {
            return new Icon(Path.Combine(m_imageFolder, fileName));
        }
    }
}
