/*
 * Lets the spell checker ask whether a single word is spelled correctly.
 */
namespace MovieReviewer
{
    public interface ISpellCheckDictionary
    {
        bool IsCorrect(string word);
    }
}
