// Stand-in for the dictionary web service that the Spanish spell check reads, which can't be had.
// Usage: SpanishDictionaryService.exe <word-list file> <address>
// It listens on the address and answers each GET with the word-list file, one word a line.
using System;
using System.IO;
using System.Net;

namespace SpanishDictionaryService
{
    class Program
    {
        static void Main(string[] args)
        {
            var words = File.ReadAllBytes(args[0]);
            var listener = new HttpListener();
            listener.Prefixes.Add(args[1]);
            listener.Start();
            Console.WriteLine("Serving {0} at {1}", args[0], args[1]);

            while (true)
            {
                var context = listener.GetContext();
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(words, 0, words.Length);
                context.Response.Close();
            }
        }
    }
}
