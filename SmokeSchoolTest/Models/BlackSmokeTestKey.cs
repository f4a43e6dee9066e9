/*
 * Describes one black smoke answer key: twenty-five numbered plume values, each paired with a
 * fallout flag of the same number, and SmokeSchoolTestKeyID linking them to a parent key. Every
 * field except ID is nullable, so a key can be partly filled, and code that reads it must handle a
 * null for any plume or flag.
 */
namespace SmokeSchoolTest.Models
{
    public class BlackSmokeTestKey
    {
        public int ID { set; get; }
        /// <summary>
        /// Nullable, so a key row can exist without being attached to a parent key.
        /// </summary>
        public int? SmokeSchoolTestKeyID { set; get; }
        /// <summary>
        /// Plume1 to Plume25 hold one expected value per plume, numbered like the answers in
        /// BlackSmokeTestResult. PostBlackKey pairs this whole object with login information.
        /// </summary>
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
        /// Fallout1 to Fallout25 line up by number with Plume1 to Plume25. As nullable bools, each
        /// has three states: true, false or unset. BlackSmokeTestResult has no matching fallout
        /// fields, so these flags exist only on the key.
        /// </summary>
        public bool? Fallout1 { set; get; }
        public bool? Fallout2 { set; get; }
        public bool? Fallout3 { set; get; }
        public bool? Fallout4 { set; get; }
        public bool? Fallout5 { set; get; }
        public bool? Fallout6 { set; get; }
        public bool? Fallout7 { set; get; }
        public bool? Fallout8 { set; get; }
        public bool? Fallout9 { set; get; }
        public bool? Fallout10 { set; get; }
        public bool? Fallout11 { set; get; }
        public bool? Fallout12 { set; get; }
        public bool? Fallout13 { set; get; }
        public bool? Fallout14 { set; get; }
        public bool? Fallout15 { set; get; }
        public bool? Fallout16 { set; get; }
        public bool? Fallout17 { set; get; }
        public bool? Fallout18 { set; get; }
        public bool? Fallout19 { set; get; }
        public bool? Fallout20 { set; get; }
        public bool? Fallout21 { set; get; }
        public bool? Fallout22 { set; get; }
        public bool? Fallout23 { set; get; }
        public bool? Fallout24 { set; get; }
        public bool? Fallout25 { set; get; }
    }
}
