/*
 * One side of a plume: its number as text, a nullable value and an optional comment, which the
 * visibility converters read.
 */
namespace SmokeSchoolTest.Models
{
    public class PlumeObject
    {
        public string No { set; get; }
        public int? PlumeValue { set; get; }
        public string Comment { set; get; }
    }
}
