namespace Dictionary_Application_Layer
{
    /// <summary>
    /// The dictionary behind the picture dictionary window
    /// </summary>
    public class PictureDictionary : Dictionary
    {
        public PictureDictionary(string fileName)
            : base(fileName)
        {
        }
    }
}
