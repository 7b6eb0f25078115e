namespace Settings
{
    /// <summary>
    /// The program's settings
    /// </summary>
    public class ApplicationSettings
    {
        public static ApplicationSettings Instance { get; } = new ApplicationSettings();

        /// <summary>
        /// The dictionary settings
        /// </summary>
        public DictionarySettings Dictionary { get; } = new DictionarySettings();
    }

    /// <summary>
    /// The dictionary window's settings
    /// </summary>
    public class DictionarySettings
    {
        /// <summary>
        /// Whether the dictionary window shows the definitions, true unless set
        /// </summary>
        public bool ShowDefinitions { get; set; } = true;
    }
}
