/*
 * Finds misspelled words in a review. It splits the text on spaces and asks the dictionary about
 * each distinct word once. For every rejected word, it collects each place that word stands
 * between spaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MovieReviewer
{
    public class SpellChecker : ISpellChecker
    {
        private readonly ISpellCheckDictionary _dictionary;

        public SpellChecker(ISpellCheckDictionary dictionary)
        {
            _dictionary = dictionary;
        }

        public IList<DocumentPosition> SpellCheckReview(string review)
        {
            var response = new List<DocumentPosition>();

            var words = ParseWords(review);
            // Skipping repeats matters because each lookup already returns every occurrence, so a
            // word written n times is reported n times, not n squared.
            var alreadyChecked = new List<string>();

            foreach (var word in words)
            {
                if (alreadyChecked.Contains(word)) continue;

                if (!_dictionary.IsCorrect(word))
                {
                    // Positions are found by a case-sensitive search, as the dictionary lookup is.
                    response.AddRange(GetAllPositionsOfWord(review, word));
                }
                alreadyChecked.Add(word);
            }

            return response;
        }

        private IEnumerable<DocumentPosition> GetAllPositionsOfWord(string review, string word)
        {
            // Padding both strings with a space matches whole words only, even at either end, and
            // the padded index equals the word's start in review: in "a bd bd", "bd" is found at 2
            // and 5.
            var paddedWord = " " + word + " ";
            var text = " " + review + " ";
            var response = new List<DocumentPosition>();
            var index = text.IndexOf(paddedWord, 0, StringComparison.Ordinal);

            while (index != -1)
            {
                var position = new DocumentPosition
                {
                    Start = index,
                    Length = word.Length,
                    Word = word
                };
                // Searching from index + 1 lets the next match share this one's trailing space, as
                // adjacent repeats like "bd bd" do.
                index = text.IndexOf(paddedWord, index + 1, StringComparison.Ordinal);
                response.Add(position);
            }

            return response;
        }

        private IEnumerable<string> ParseWords(string review)
        {
            return review.Split(' ');
        }
    }
}
