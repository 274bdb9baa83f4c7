/*
 * Keeps a list of accepted words, filled from a file or from a web service with one entry per
 * line, and answers exact, case-sensitive membership checks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace MovieReviewer
{
    public class WordDictionary
    {
        private readonly IList<string> _dictionary; 

        public WordDictionary()
        {
            _dictionary = new List<string>();
        }

        public void LoadFrom(string filename)
        {
            // Each line, blank ones included, is added unchanged, and calling a loader again
            // appends to the list rather than replacing it.
            var words = File.ReadAllLines(filename);

            foreach(var word in words)
            {
                _dictionary.Add(word);
            }
        }

        public bool Contains(string word)
        {
            // This is a linear scan with ordinal comparison, so "Movie" does not match "movie".
            return _dictionary.Contains(word);
        }

        public void LoadFromWebService()
        {
            // The service at the "dictionaryWebService" app setting answers with one word per
            // line, as the file read by LoadFrom holds them.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                var words = client.DownloadString(ConfigurationManager.AppSettings["dictionaryWebService"]);

                // Splitting on both line endings accepts responses that use either CRLF or LF.
                foreach(var word in words.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
                {
                    _dictionary.Add(word);
                }
            }
        }
    }
}
