/*
 * Hosts the picture dictionary user control and turns System.Drawing bitmaps into WPF image
 * sources so bound pictures can be shown. The converter works one way only.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// Interaction logic for PictureDictionaryControl.xaml
    /// </summary>
    public partial class PictureDictionaryControl : UserControl
    {
        public PictureDictionaryControl()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Shows a <see cref="System.Drawing.Bitmap"/> in a WPF Image
    /// </summary>
    public class BitmapToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bitmap is encoded as PNG into memory, and WPF decodes it back from that stream.
            using (MemoryStream stream = new MemoryStream())
            {
                ((System.Drawing.Bitmap)value).Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // Save leaves the stream at its end, so it is rewound or the decoder would read
                // nothing.
                stream.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // OnLoad decodes the whole image during EndInit, so the image stays usable after
                // the using block disposes the stream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                return image;
            }
        }

        /// <summary>
        /// Bindings only run from bitmap to image, so converting back is refused.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
