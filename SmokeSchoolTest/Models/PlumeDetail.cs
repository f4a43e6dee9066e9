/*
 * Joins the white and black readings for one plume number: each side has a PlumeObject with its
 * comment and a bare nullable value, which PlumeRowBgProvider checks.
 */
namespace SmokeSchoolTest.Models
{
    public class PlumeDetail
    {
        public string PlumeNo { set; get; }
        public PlumeObject WObject { set; get; }
        public PlumeObject BObject { set; get; }
        public int? WValue { set; get; }
        public int? BValue { set; get; }
    }
}
