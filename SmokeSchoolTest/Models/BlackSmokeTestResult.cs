/*
 * Holds one test's black smoke answers: twenty-five nullable plume values that match
 * BlackSmokeTestKey's plumes by number, plus a TestResult string, linked to the test by
 * SmokeSchoolTestID.
 */
namespace SmokeSchoolTest.Models
{
    public class BlackSmokeTestResult
    {
        public int ID { set; get; }
        /// <summary>
        /// Nullable here, while Person and FailItem hold a field of the same name as a plain int.
        /// </summary>
        public int? SmokeSchoolTestID { set; get; }
        public int? Plume1 { set; get; }
        public int? Plume2 { set; get; }
        public int? Plume3 { set; get; }
        public int? Plume4 { set; get; }
        public int? Plume5 { set; get; }
        public int? Plume6 { set; get; }
        public int? Plume7 { set; get; }
        public int? Plume8 { set; get; }
        public int? Plume9 { set; get; }
        public int? Plume10 { set; get; }
        public int? Plume11 { set; get; }
        public int? Plume12 { set; get; }
        public int? Plume13 { set; get; }
        public int? Plume14 { set; get; }
        public int? Plume15 { set; get; }
        public int? Plume16 { set; get; }
        public int? Plume17 { set; get; }
        public int? Plume18 { set; get; }
        public int? Plume19 { set; get; }
        public int? Plume20 { set; get; }
        public int? Plume21 { set; get; }
        public int? Plume22 { set; get; }
        public int? Plume23 { set; get; }
        public int? Plume24 { set; get; }
        public int? Plume25 { set; get; }

        /// <summary>
        /// Free text rather than an enum, so any check against it is a string comparison.
        /// </summary>
        public string TestResult { set; get; }
    }
}
