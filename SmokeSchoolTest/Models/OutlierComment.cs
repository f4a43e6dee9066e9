/*
 * Stores a comment against one plume of one smoke type in a test. Every field except ID is
 * nullable.
 */
namespace SmokeSchoolTest.Models
{
    public class OutlierComment
    {
        public int ID { set; get; }
        public int? SmokeSchoolTestID { set; get; }
        public int? SmokeType { set; get; }
        public int? PlumeNo { set; get; }
        public string Comment { set; get; }
    }
}
