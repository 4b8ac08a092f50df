using System.Windows;

namespace Client.Basic
{
    /// <summary>
    /// Holds the language dictionary, merged into the application's resources; setting
    /// Language.Source loads that culture's strings for every window.
    /// </summary>
    public class LanguageManager
    {
        public ResourceDictionary Language { get; } = new ResourceDictionary();

        public LanguageManager()
        {
            Application.Current.Resources.MergedDictionaries.Add(Language);
        }
    }
}
