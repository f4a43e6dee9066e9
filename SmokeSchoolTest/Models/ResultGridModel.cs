/*
 * One row of a result grid: an Id label, the answer, the key and their delta, which RowBgProvider
 * reads to pick the row colour.
 */
namespace SmokeSchoolTest.Models
{
    public class ResultGridModel
    {
        public string Id { get; set; }
        public int? answer { get; set; }
        public int? key { get; set; }
        /// <summary>
        /// Stored, not computed from answer and key, so whoever fills the row sets it.
        /// </summary>
        public int? delta { get; set; }
    }
}
