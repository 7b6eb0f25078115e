using Texthelp_Technical_Services.Resource_Utilities;

namespace CommonControls
{
    /// <summary>
    /// The localized strings of the library's string table
    /// </summary>
    public class Resources : IResources
    {
        public static Resources Instance { get; } = new Resources();

        public string GetLocalizedValue(string key)
        {
            return ResourceLoader.LoadString(key);
        }
    }
}
