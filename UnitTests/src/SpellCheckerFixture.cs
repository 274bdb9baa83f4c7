/*
 * Checks that SpellChecker reports one position for each word its dictionary rejects, with the
 * dictionary mocked so that only "bronw" counts as misspelled.
 */
using System.Collections.Generic;
using MovieReviewer;
using NUnit.Framework;
using Rhino.Mocks;

namespace UnitTests
{
    [TestFixture]
    public class SpellCheckerFixture
    {
        [Test]
        public void Should_return_spelling_errors_on_spell_check()
        {
            var dictionary = MockRepository.GenerateMock<ISpellCheckDictionary>();
            dictionary.Expect(x => x.IsCorrect("bronw")).Return(false);
            // Repeat.Any lets every other word be checked any number of times and pass, so the
            // sentence yields exactly one error.
            dictionary.Expect(x => x.IsCorrect(Arg<string>.Is.NotEqual("bronw"))).Repeat.Any().Return(true);
            var checker = new SpellChecker(dictionary);
            IList<DocumentPosition> list = checker.SpellCheckReview("The quick bronw fox jumps over the lazy dog");
            Assert.That(list.Count, Is.EqualTo(1));
        }
    }
}
