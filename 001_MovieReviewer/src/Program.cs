using StructureMap;

namespace MovieReviewer
{
    class Program
    {
        static void Main(string[] args)
        {
            // The container must be configured before the first GetInstance call.
            initializeContainer();

            var review = string.Empty;
            var generator = ObjectFactory.GetInstance<SpellCheckOutputGenerator>();

            // The test runs only after each review is processed, so the line "end" is itself
            // checked and printed before the loop exits.
            while(review != "end")
            {
                System.Console.Write("Enter review ('end' to exit): ");
                review = System.Console.ReadLine();
                System.Console.WriteLine(generator.GenerateOutputFor(review));
            }
        }

        private static void initializeContainer()
        {
            ObjectFactory.Initialize(o =>
            {
                // Which dictionary is used, and therefore where words load from, is decided here.
                o.ForRequestedType<ISpellCheckDictionary>().TheDefaultIsConcreteType<EnglishDictionary>();
                o.ForRequestedType<ISpellChecker>().TheDefaultIsConcreteType<SpellChecker>();
                o.ForRequestedType<SpellCheckOutputGenerator>().TheDefaultIsConcreteType<SpellCheckOutputGenerator>();
            });
        }
    }
}
