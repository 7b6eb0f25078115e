namespace CommonControls
{
    /// <summary>
    /// Gives the localized strings of the program
    /// </summary>
    public interface IResources
    {
        string GetLocalizedValue(string key);
    }
}
