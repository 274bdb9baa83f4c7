/*
 * Spell-checks a review by splitting it on single spaces, picking a dictionary by language code,
 * and reporting every whole-word position of each distinct word the dictionary rejects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MovieReviewer
{
    public class MovieReviewService
    {
        public IList<DocumentPosition> SpellCheckReview(string review, string language)
        {
            SpellCheckDictionary dictionary;
            // Only the exact code "en" selects English; any other value, including null, uses
            // Spanish.
            if (language == "en")
            {
                dictionary = new EnglishDictionary();
            }
            else
            {
                dictionary = new SpanishDictionary();
            }

            List<DocumentPosition> incorrectWords = new List<DocumentPosition>();
            // Each distinct word is checked once, because one check reports every position of it.
            IEnumerable<string> words = this.ParseWords(review).Distinct();
            foreach (string word in words)
            {
                if (!dictionary.IsCorrect(word))
                {
                    incorrectWords.AddRange(this.GetAllPositionsOfWord(review, word));
                }
            }

            return incorrectWords;
        }

        private IEnumerable<DocumentPosition> GetAllPositionsOfWord(string review, string word)
        {
            // Padding both strings with spaces means only whole, space-delimited matches count,
            // even at the review's start and end.
            string target = " " + word + " ";
            string paddedReview = " " + review + " ";
            List<DocumentPosition> result = new List<DocumentPosition>();
            int index = paddedReview.IndexOf(target, 0, StringComparison.Ordinal);

            while (index != -1)
            {
                // Start is the padded index of the leading space, which equals the word's index in
                // the unpadded review: "bad" in "a bad" matches at 2 in " a bad ".
                DocumentPosition position = new DocumentPosition{
                    Start = index,
                    Length = word.Length,
                    Word = word
                };

                // Resuming at index + 1 lets matches share a space, so "x x" yields 0 and 2.
                index = paddedReview.IndexOf(target, index + 1, StringComparison.Ordinal);
                result.Add(position);
            }

            return result;
        }

        private IEnumerable<string> ParseWords(string review)
        {
            return review.Split(' ');
        }
    }
}
