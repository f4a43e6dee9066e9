/*
 * Records one student's four plume answers for a practice run. Like PracticeKey, it is keyed by
 * course, test number and practice number, and StudentID tells students apart.
 */
namespace SmokeSchoolTest.Models
{
    public class PracticeResult
    {
        public int ID { set; get; }
        public int? StudentID { set; get; }
        public int? CourseID { set; get; }
        public int? TestNo { set; get; }
        public int? PracticeNo { set; get; }
        public int? Plume1 { set; get; }
        public int? Plume2 { set; get; }
        public int? Plume3 { set; get; }
        public int? Plume4 { set; get; }
    }
}
