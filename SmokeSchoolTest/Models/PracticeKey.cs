/*
 * Holds the four expected plume values for one practice run, picked out by course, test number and
 * practice number. PracticeResult has the same fields plus StudentID, for a student's answers.
 */
namespace SmokeSchoolTest.Models
{
    public class PracticeKey
    {
        public int ID { set; get; }
        public int? CourseID { set; get; }
        public int? TestNo { set; get; }
        public int? PracticeNo { set; get; }
        public int? Plume1 { set; get; }
        public int? Plume2 { set; get; }
        public int? Plume3 { set; get; }
        public int? Plume4 { set; get; }
    }
}
