/*
 * Pairs one plume value with its count, ValueCount, as one bar of a chart.
 */
namespace SmokeSchoolTest.Models
{
    public class PlumeBarChart
    {
        public int PlumeValue { set; get; }
        public int ValueCount { set; get; }
    }
}
