using StructureMap;

namespace MovieReviewer
{
    class Program
    {
        private static Container _container;

        static void Main(string[] args)
        {
            // The container must be configured before the first GetInstance call.
            initializeContainer();

            var review = string.Empty;
            var generator = _container.GetInstance<SpellCheckOutputGenerator>();

            // The test runs only after each review is processed, so the line "end" is itself
            // checked and printed before the loop exits. The end of the input counts as "end".
            while(review != "end")
            {
                System.Console.Write("Enter review ('end' to exit): ");
                review = System.Console.ReadLine() ?? "end";
                System.Console.WriteLine(generator.GenerateOutputFor(review));
            }
        }

        private static void initializeContainer()
        {
            _container = new Container(o =>
            {
                // Which dictionary is used, and therefore where words load from, is decided here.
                o.For<ISpellCheckDictionary>().Use<EnglishDictionary>();
                o.For<ISpellChecker>().Use<SpellChecker>();
                o.For<SpellCheckOutputGenerator>().Use<SpellCheckOutputGenerator>();
            });
        }
    }
}
