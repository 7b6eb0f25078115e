namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// The picture dictionary window as the host program sees it
    /// </summary>
    public interface IPictureDictionaryWindowViewModel
    {
        void Show(string word);
    }
}
