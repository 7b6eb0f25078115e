namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// The dictionary window as the host program sees it
    /// </summary>
    public interface IDictionaryViewModel
    {
        void Show(string word);
    }
}
