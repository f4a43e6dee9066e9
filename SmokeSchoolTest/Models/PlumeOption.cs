/*
 * Describes one row of choices: an optional index and twenty-one POption slots, each holding a
 * nullable value and a colour string. The slots are separate properties rather than an array, so
 * code must address each one by name, and a twenty-second choice needs a new property.
 */
namespace SmokeSchoolTest.Models
{
    public class PlumeOption
    {
        public int? index { get; set; }
        public POption option1 { get; set; }
        public POption option2 { get; set; }
        public POption option3 { get; set; }
        public POption option4 { get; set; }
        public POption option5 { get; set; }
        public POption option6 { get; set; }
        public POption option7 { get; set; }
        public POption option8 { get; set; }
        public POption option9 { get; set; }
        public POption option10 { get; set; }
        public POption option11 { get; set; }
        public POption option12 { get; set; }
        public POption option13 { get; set; }
        public POption option14 { get; set; }
        public POption option15 { get; set; }
        public POption option16 { get; set; }
        public POption option17 { get; set; }
        public POption option18 { get; set; }
        public POption option19 { get; set; }
        public POption option20 { get; set; }
        public POption option21 { get; set; }
    }

    /// <summary>
    /// One choice: a nullable value and a colour kept as a plain string rather than a Color.
    /// </summary>
    public class POption
    {
        public int? value { get; set; }
        public string color { get; set; }
    }
}
