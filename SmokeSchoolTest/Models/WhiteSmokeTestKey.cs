/*
 * Defines two plain data holders shaped like the white group of SmokeSchoolTestKey but without a
 * colour prefix. One holds 25 Plume values and 25 Fallout flags; the other holds 25 Plume values
 * and a TestResult string. Each refers onward only through a nullable int and has no navigation
 * property. No property validates its value.
 */
namespace SmokeSchoolTest.Models
{
    /// <summary>
    /// Slot n pairs Plume n with Fallout n, the same pairing that WPlume n and WFallout n have on
    /// SmokeSchoolTestKey.
    /// </summary>
    public class WhiteSmokeTestKey
    {
        /// <summary>
        /// ID is non-nullable and reads 0 on a new instance until it is set.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// SmokeSchoolTestKeyID is a bare int?; nothing here loads or checks the object its name
        /// points to.
        /// </summary>
        public int? SmokeSchoolTestKeyID { get; set; }
        public int? Plume1 { get; set; }
        public int? Plume2 { get; set; }
        public int? Plume3 { get; set; }
        public int? Plume4 { get; set; }
        public int? Plume5 { get; set; }
        public int? Plume6 { get; set; }
        public int? Plume7 { get; set; }
        public int? Plume8 { get; set; }
        public int? Plume9 { get; set; }
        public int? Plume10 { get; set; }
        public int? Plume11 { get; set; }
        public int? Plume12 { get; set; }
        public int? Plume13 { get; set; }
        public int? Plume14 { get; set; }
        public int? Plume15 { get; set; }
        public int? Plume16 { get; set; }
        public int? Plume17 { get; set; }
        public int? Plume18 { get; set; }
        public int? Plume19 { get; set; }
        public int? Plume20 { get; set; }
        public int? Plume21 { get; set; }
        public int? Plume22 { get; set; }
        public int? Plume23 { get; set; }
        public int? Plume24 { get; set; }
        public int? Plume25 { get; set; }
        /// <summary>
        /// The Fallout flags are bool?, so null stays distinct from false.
        /// </summary>
        public bool? Fallout1 { get; set; }
        public bool? Fallout2 { get; set; }
        public bool? Fallout3 { get; set; }
        public bool? Fallout4 { get; set; }
        public bool? Fallout5 { get; set; }
        public bool? Fallout6 { get; set; }
        public bool? Fallout7 { get; set; }
        public bool? Fallout8 { get; set; }
        public bool? Fallout9 { get; set; }
        public bool? Fallout10 { get; set; }
        public bool? Fallout11 { get; set; }
        public bool? Fallout12 { get; set; }
        public bool? Fallout13 { get; set; }
        public bool? Fallout14 { get; set; }
        public bool? Fallout15 { get; set; }
        public bool? Fallout16 { get; set; }
        public bool? Fallout17 { get; set; }
        public bool? Fallout18 { get; set; }
        public bool? Fallout19 { get; set; }
        public bool? Fallout20 { get; set; }
        public bool? Fallout21 { get; set; }
        public bool? Fallout22 { get; set; }
        public bool? Fallout23 { get; set; }
        public bool? Fallout24 { get; set; }
        public bool? Fallout25 { get; set; }
    }

    /// <summary>
    /// Has the same 25 Plume slots as WhiteSmokeTestKey but no Fallout flags, so slot n in each
    /// lines up directly, for example Plume4 here against Plume4 there.
    /// </summary>
    public class WhiteSmokeTestResult
    {
        public int ID { get; set; }
        /// <summary>
        /// SmokeSchoolTestID shares its name with the non-nullable field of SmokeSchoolTestResult,
        /// but here it is nullable, so an instance can leave it unset.
        /// </summary>
        public int? SmokeSchoolTestID { get; set; }
        public int? Plume1 { get; set; }
        public int? Plume2 { get; set; }
        public int? Plume3 { get; set; }
        public int? Plume4 { get; set; }
        public int? Plume5 { get; set; }
        public int? Plume6 { get; set; }
        public int? Plume7 { get; set; }
        public int? Plume8 { get; set; }
        public int? Plume9 { get; set; }
        public int? Plume10 { get; set; }
        public int? Plume11 { get; set; }
        public int? Plume12 { get; set; }
        public int? Plume13 { get; set; }
        public int? Plume14 { get; set; }
        public int? Plume15 { get; set; }
        public int? Plume16 { get; set; }
        public int? Plume17 { get; set; }
        public int? Plume18 { get; set; }
        public int? Plume19 { get; set; }
        public int? Plume20 { get; set; }
        public int? Plume21 { get; set; }
        public int? Plume22 { get; set; }
        public int? Plume23 { get; set; }
        public int? Plume24 { get; set; }
        public int? Plume25 { get; set; }
        /// <summary>
        /// TestResult is a free string, null by default, and no allowed values are enforced.
        /// </summary>
        public string TestResult { get; set; }
    }
}
