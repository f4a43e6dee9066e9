/*
 * Records four nullable practice readings, Result1 to Result4, for a course, test number and
 * practice number, with a Name. PracticeResultView carries Result fields of the same names next to
 * a student's plumes and the key values.
 */
namespace SmokeSchoolTest.Models
{
    public class InstructorPracticeResult
    {
        public int ID { set; get; }
        public int? CourseID { set; get; }
        public int? TestNo { set; get; }
        public int? PracticeNo { set; get; }

        public int? Result1 { set; get; }
        public int? Result2 { set; get; }
        public int? Result3 { set; get; }
        public int? Result4 { set; get; }

        public string Name { set; get; }
    }
}
