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
        public void Should_check_english_reviews_against_the_word_list()
        {
            var positions = new MovieReviewService().SpellCheckReview("the movie was teh best", "en");
            Assert.That(positions.Select(p => p.Word + " at " + p.Start), Is.EqualTo(new[] { "teh at 14" }));
        }

        [Test]
        public void Should_check_spanish_reviews_against_the_dictionary_web_service()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(ConfigurationManager.AppSettings["dictionaryWebService"]);
            listener.Start();
            try
            {
                listener.BeginGetContext(request =>
                {
                    var response = listener.EndGetContext(request).Response;
                    var words = Encoding.UTF8.GetBytes("la\npelícula\nes\nmuy\n");
                    response.OutputStream.Write(words, 0, words.Length);
                    response.Close();
                }, null);

                var positions = new MovieReviewService().SpellCheckReview("la película es muy bunea", "es");
                Assert.That(positions.Select(p => p.Word + " at " + p.Start), Is.EqualTo(new[] { "bunea at 19" }));
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
