/*
 * Turns a review into printable text: two blank lines, an "Errors:" heading, then one line for
 * each position the injected spell checker reports, in the order it reports them.
 */
using System.Text;

namespace MovieReviewer
{
    public class SpellCheckOutputGenerator
    {
        private readonly ISpellChecker _checker;

        public SpellCheckOutputGenerator(ISpellChecker checker)
        {
            _checker = checker;
        }

        public string GenerateOutputFor(string review)
        {
            var builder = new StringBuilder();
            builder.AppendLine();
            builder.AppendLine();
            builder.AppendLine("Errors:");
            var result = _checker.SpellCheckReview(review);
            foreach(var position in result)
            {
                // Start is zero-based, so an error at the review's first character is printed as
                // position 0.
                var line = string.Format("Word: {0} in position {1}", position.Word, position.Start);
                builder.AppendLine(line);
            }

            return builder.ToString();
        }
    }
}
