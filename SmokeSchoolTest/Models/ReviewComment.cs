/*
 * Pairs a plume number with a comment, without a test ID or smoke type.
 */
namespace SmokeSchoolTest.Models
{
    public class ReviewComment
    {
        public int PlumeNo { set; get; }
        public string Comment { set; get; }
    }
}
