/*
 * Fills the word list at construction from the file named by the "dictionaryFile" app setting.
 */
using System.Configuration;

namespace MovieReviewer
{
    public class EnglishDictionary : SpellCheckDictionary
    {
        public EnglishDictionary()
        {
            _dictionary = new WordDictionary();
            _dictionary.LoadFrom(ConfigurationManager.AppSettings["dictionaryFile"]);
        }
    }
}
