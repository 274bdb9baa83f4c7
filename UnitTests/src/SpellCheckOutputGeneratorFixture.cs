/*
 * Tests that SpellCheckOutputGenerator turns the positions returned by an ISpellChecker into a
 * text report. A Rhino Mocks stub stands in for a real checker, so the report depends only on the
 * two canned positions.
 */
using System.Collections.Generic;
using MovieReviewer;
using NUnit.Framework;
using Rhino.Mocks;

namespace UnitTests
{
    [TestFixture]
    public class SpellCheckOutputGeneratorFixture
    {
        [Test]
        public void Should_generate_output_for_review_with_errors()
        {
            var checker = MockRepository.GenerateMock<ISpellChecker>();
            var positions = new List<DocumentPosition>
                                {
                                    new DocumentPosition
                                        {
                                            Word = "incorrect",
                                            Start = 1,
                                            Length = 9
                                        },
                                     new DocumentPosition
                                        {
                                            Word = "second",
                                            Start = 26,
                                            Length = 6
                                        }
                                };

            // IgnoreArguments makes the stub return the same two positions whatever text is
            // passed, so the null here only records which method is being stubbed.
            checker.Expect(x => x.SpellCheckReview(null)).IgnoreArguments().Return(positions);
            var generator = new SpellCheckOutputGenerator(checker);
            var output = generator.GenerateOutputFor("My review");
            // The report must open with two blank lines and then the "Errors:" heading, each line
            // ending in the platform's newline.
            var newLine = System.Environment.NewLine;
            StringAssert.StartsWith(newLine + newLine + "Errors:" + newLine, output);
            StringAssert.Contains("incorrect", output);
            StringAssert.Contains("second", output);
            // The reviewed text itself must not be copied into the report: "review" appears only
            // in the input, while both flagged words above must appear.
            Assert.That(output.Contains("review"), Is.False);

        }
    }
}
