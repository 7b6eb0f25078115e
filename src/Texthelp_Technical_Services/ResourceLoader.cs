using System.Resources;

namespace Texthelp_Technical_Services.Resource_Utilities
{
    /// <summary>
    /// Loads strings from the library's string table
    /// </summary>
    public static class ResourceLoader
    {
        private static readonly ResourceManager m_resourceManager =
            new ResourceManager("Dictionary_Presentation_Layer.Texthelp_Technical_Services.Strings", typeof(ResourceLoader).Assembly);

        /// <summary>
        /// Loads a string by name
        /// </summary>
        /// <param name="name">Name of the string</param>
        /// <returns>The string, or null if there is none of that name</returns>
        public static string LoadString(string name)
        {
            return m_resourceManager.GetString(name);
        }
    }
}
