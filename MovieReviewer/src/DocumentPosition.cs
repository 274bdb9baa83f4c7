/*
 * Records a word and where it sits in a review: zero-based start and character length.
 */
namespace MovieReviewer
{
    public class DocumentPosition
    {
        public string Word { get; set; }
        public int Start { get; set; }
        public int Length { get; set; }
    }
}
