using System.Linq;

namespace MovieReviewer
{
    /// <summary>
    /// Base for word-list dictionaries. Subclasses must assign _dictionary in their constructor
    /// before IsCorrect is called.
    /// </summary>
    public abstract class SpellCheckDictionary : ISpellCheckDictionary
    {
        protected WordDictionary _dictionary;

        public virtual bool IsCorrect(string word)
        {
            if (!IsWord(word)) return true;
            // The lookup is an exact, case-sensitive match against the loaded list.
            return _dictionary.Contains(word);
        }

        private bool IsWord(string text)
        {
            // Text that holds no letter, such as an empty entry or a number, is not a word.
            return text.Any(char.IsLetter);
        }
    }
}
