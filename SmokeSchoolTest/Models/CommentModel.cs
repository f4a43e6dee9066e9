/*
 * Bundles a comment for one plume of one test, with SmokeType choosing the smoke series.
 * OutlierComment holds the same fields as nullables, plus an ID.
 */
namespace SmokeSchoolTest.Models
{
    public class CommentModel
    {
        public int SmokeSchoolTestID { get; set; }
        public int SmokeType { get; set; }
        public int PlumeNo { get; set; }
        public string Comment { get; set; }
    }
}
