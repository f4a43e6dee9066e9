/*
 * Describes one row of a failing result: the result and test IDs, the smoke type and plume number
 * as text, a name, and nullable white and black totals.
 */
namespace SmokeSchoolTest.Models
{
    public class FailItem
    {
        public int ResultID { get; set; }
        public int SmokeSchoolTestID { get; set; }
        public string Smoke { get; set; }
        public string PlumeNo { get; set; }
        public string Name { set; get; }
        public int? WhiteTotalPD { get; set; }
        public int? BlackTotalPD { get; set; }
    }
}
