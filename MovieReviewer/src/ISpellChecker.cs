/*
 * Spell-checks a whole review and returns a position for each misspelled occurrence.
 */
using System.Collections.Generic;

namespace MovieReviewer
{
    public interface ISpellChecker
    {
        IList<DocumentPosition> SpellCheckReview(string review);
    }
}
