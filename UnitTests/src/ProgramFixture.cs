/*
 * Runs the MovieReviewer program in-process with the console swapped for a fake one that types two
 * reviews and then "end". It then checks the printed error report for each review.
 */
using System;
using System.IO;
using MovieReviewer;
using NUnit.Framework;

namespace UnitTests
{
    [TestFixture]
    public class ProgramFixture
    {
        [Test]
        public void Should_print_errors_for_each_typed_review_until_end()
        {
            var input = Console.In;
            var output = Console.Out;
            var printed = new StringWriter();
            Console.SetIn(new StringReader("the movie was teh best\nTeh movie was teh best\nend\n"));
            Console.SetOut(printed);
            try
            {
                // This blocks until the program's Main returns, so it depends on the program
                // stopping at the "end" line.
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(SpellChecker).Assembly.Location);
            }
            finally
            {
                // Restoring the console in finally keeps later tests from using the redirected
                // streams.
                Console.SetIn(input);
                Console.SetOut(output);
            }

            // "the movie was " is 14 characters, so the second "teh" is at 14.
            StringAssert.Contains("Errors:" + Environment.NewLine + "Word: teh in position 14", printed.ToString());
            // Each capitalisation is reported only where it stands.
            var newLine = Environment.NewLine;
            // The closing blank line shows that each report ends with an empty line.
            StringAssert.Contains("Errors:" + newLine + "Word: Teh in position 0" + newLine + "Word: teh in position 14" + newLine + newLine, printed.ToString());
        }
    }
}
