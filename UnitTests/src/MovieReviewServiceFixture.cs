/*
 * Tests that MovieReviewService.SpellCheckReview returns each misspelled word of a review with its
 * zero-based start offset, in English and in Spanish. The Spanish test starts an HttpListener at
 * the address configured under dictionaryWebService and answers one request with a
 * newline-separated word list, which the check is expected to read. Any word outside that list,
 * here "bunea", must come back as misspelled.
 */
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using MovieReviewer;
using NUnit.Framework;

namespace UnitTests
{
    [TestFixture]
    public class MovieReviewServiceFixture
    {
        [Test]
        public void Should_report_each_misspelled_english_word_once_at_each_position()
        {
            var service = new MovieReviewService();
            // Entries that hold no letter are not words, so they are never reported.
            Assert.That(service.SpellCheckReview("", "en"), Is.Empty);
            Assert.That(service.SpellCheckReview("2 stars", "en"), Is.Empty);
            // Offsets count characters from zero: "teh cat saw " is 12 characters long, so the
            // second "teh" starts at 12 and the first at 0.
            var positions = service.SpellCheckReview("teh cat saw teh dog", "en");
            Assert.That(positions.Select(p => p.Start), Is.EqualTo(new[] { 0, 12 }));
            // Each capitalisation is reported only where it stands.
            positions = service.SpellCheckReview("Teh cat saw teh dog", "en");
            Assert.That(positions.Select(p => p.Word + " at " + p.Start), Is.EqualTo(new[] { "Teh at 0", "teh at 12" }));
        }

        [Test]
        public void Should_check_spanish_reviews_against_the_dictionary_web_service()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(ConfigurationManager.AppSettings["dictionaryWebService"]);
            listener.Start();
            try
            {
                // The callback is registered before SpellCheckReview runs, so the service's
                // request is answered on a listener thread while the call waits. Only the first
                // request gets this word list.
                listener.BeginGetContext(request =>
                {
                    var response = listener.EndGetContext(request).Response;
                    var words = Encoding.UTF8.GetBytes("la\npelícula\nes\nmuy\n");
                    response.OutputStream.Write(words, 0, words.Length);
                    response.Close();
                }, null);

                // "la película es muy " is 19 characters, with "í" counted as one, so "bunea" is
                // expected at 19.
                var positions = new MovieReviewService().SpellCheckReview("la película es muy bunea", "es");
                Assert.That(positions.Select(p => p.Word + " at " + p.Start), Is.EqualTo(new[] { "bunea at 19" }));
            }
            finally
            {
                // Closing in finally frees the prefix even when an assertion fails.
                listener.Close();
            }
        }
    }
}
