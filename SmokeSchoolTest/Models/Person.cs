/*
 * Flattens one test taker's whole result into a single row: the test, course and test number,
 * twenty-five BlackPD and twenty-five WhitePD values, a total and a result string for each colour,
 * and a name. Every numeric field except SmokeSchoolTestID is nullable, so a plume without a value
 * stays null rather than zero. FailItem has fields of the same names for the two totals and the
 * name.
 */
namespace SmokeSchoolTest.Models
{
    public class Person
    {
        /// <summary>
        /// The only field that can't be null; CourseID and TestNo may still be null when this is
        /// set.
        /// </summary>
        public int SmokeSchoolTestID { set; get; }
        public int? CourseID { set; get; }
        public int? TestNo { set; get; }
        /// <summary>
        /// BlackPD1 to BlackPD25 hold one nullable value per black plume, numbered like Plume1 to
        /// Plume25 in BlackSmokeTestResult.
        /// </summary>
        public int? BlackPD1 { set; get; }
        public int? BlackPD2 { set; get; }
        public int? BlackPD3 { set; get; }
        public int? BlackPD4 { set; get; }
        public int? BlackPD5 { set; get; }
        public int? BlackPD6 { set; get; }
        public int? BlackPD7 { set; get; }
        public int? BlackPD8 { set; get; }
        public int? BlackPD9 { set; get; }
        public int? BlackPD10 { set; get; }
        public int? BlackPD11 { set; get; }
        public int? BlackPD12 { set; get; }
        public int? BlackPD13 { set; get; }
        public int? BlackPD14 { set; get; }
        public int? BlackPD15 { set; get; }
        public int? BlackPD16 { set; get; }
        public int? BlackPD17 { set; get; }
        public int? BlackPD18 { set; get; }
        public int? BlackPD19 { set; get; }
        public int? BlackPD20 { set; get; }
        public int? BlackPD21 { set; get; }
        public int? BlackPD22 { set; get; }
        public int? BlackPD23 { set; get; }
        public int? BlackPD24 { set; get; }
        public int? BlackPD25 { set; get; }

        /// <summary>
        /// WhitePD1 to WhitePD25 use the same numbering for the white series. Nothing ties the two
        /// counts together, so adding a plume means adding a field on both sides.
        /// </summary>
        public int? WhitePD1 { set; get; }
        public int? WhitePD2 { set; get; }
        public int? WhitePD3 { set; get; }
        public int? WhitePD4 { set; get; }
        public int? WhitePD5 { set; get; }
        public int? WhitePD6 { set; get; }
        public int? WhitePD7 { set; get; }
        public int? WhitePD8 { set; get; }
        public int? WhitePD9 { set; get; }
        public int? WhitePD10 { set; get; }
        public int? WhitePD11 { set; get; }
        public int? WhitePD12 { set; get; }
        public int? WhitePD13 { set; get; }
        public int? WhitePD14 { set; get; }
        public int? WhitePD15 { set; get; }
        public int? WhitePD16 { set; get; }
        public int? WhitePD17 { set; get; }
        public int? WhitePD18 { set; get; }
        public int? WhitePD19 { set; get; }
        public int? WhitePD20 { set; get; }
        public int? WhitePD21 { set; get; }
        public int? WhitePD22 { set; get; }
        public int? WhitePD23 { set; get; }
        public int? WhitePD24 { set; get; }
        public int? WhitePD25 { set; get; }

        /// <summary>
        /// These totals are stored, not computed from the per-plume fields, so changing a plume
        /// value leaves them as they were until they are set again.
        /// </summary>
        public int? BlackTotalPD { set; get; }
        public int? WhiteTotalPD { set; get; }

        /// <summary>
        /// BlackTR and WhiteTR are plain strings holding each colour's outcome, set apart from the
        /// totals.
        /// </summary>
        public string BlackTR { set; get; }
        public string WhiteTR { set; get; }
        public string Name { set; get; }
    }
}
