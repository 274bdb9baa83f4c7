/*
 * Fills its word list at construction by downloading it from a web service.
 */
namespace MovieReviewer
{
    public class SpanishDictionary : SpellCheckDictionary
    {
        public SpanishDictionary()
        {
            _dictionary = new WordDictionary();
            _dictionary.LoadFromWebService();
        }
    }
}
