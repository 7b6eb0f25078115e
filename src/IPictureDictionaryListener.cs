namespace Dictionary_Presentation_Layer
{
    /// <summary>
    /// Implemented by the host program to hear when the picture dictionary window closes
    /// </summary>
    public interface IPictureDictionaryListener
    {
        void PictureDictionaryClosed();
    }
}
