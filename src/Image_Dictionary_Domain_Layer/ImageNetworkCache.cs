using System.Configuration;

namespace Image_Dictionary_Domain_Layer
{
    /// <summary>
    /// The picture folder named in the program's .config appSettings
    /// </summary>
    public class ImageNetworkCache
    {
        public ImageNetworkCache()
        {
            NetworkPath = ConfigurationManager.AppSettings["ImageNetworkCachePath"] ?? string.Empty;
            int cacheSize;
            int.TryParse(ConfigurationManager.AppSettings["ImageNetworkCacheSize"], out cacheSize);
            CacheSize = cacheSize;
        }

        /// <summary>
        /// The folder of pictures, empty when not set (ImageNetworkCachePath)
        /// </summary>
        public string NetworkPath { get; private set; }

        /// <summary>
        /// The largest size of the folder (ImageNetworkCacheSize)
        /// </summary>
        public int CacheSize { get; private set; }
    }
}
