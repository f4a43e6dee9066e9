/*
 * Joins a student's practice answers with the key and result values for the same practice run in
 * one flat row, with Plume1 to Plume4 beside Key1 to key4 and Result1 to Result4.
 */
namespace SmokeSchoolTest.Models
{
    public class PracticeResultView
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
        public int? Key1 { set; get; }
        public int? Key2 { set; get; }
        /// <summary>
        /// key3 and key4 are lower case, unlike Key1 and Key2, so any binding by name must use
        /// these exact spellings.
        /// </summary>
        public int? key3 { set; get; }
        public int? key4 { set; get; }
        public int? Result1 { set; get; }
        public int? Result2 { set; get; }
        public int? Result3 { set; get; }
        public int? Result4 { set; get; }
    }
}
