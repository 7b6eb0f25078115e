using System.Windows;

namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// Interaction logic for PictureDictionaryWindow.xaml
    /// </summary>
    public partial class PictureDictionaryWindow : Window
    {
        public PictureDictionaryWindow()
        {
            InitializeComponent();
        }
    }
}
