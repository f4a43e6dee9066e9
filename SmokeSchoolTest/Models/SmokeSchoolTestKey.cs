/*
 * Defines three plain data holders with no behaviour: SmokeSchoolTestKey, SmokeSchoolTestResult
 * and TestResultList. The key and the result each split their data into a black group and a white
 * group of 25 numbered slots. The result also carries per-slot Key and PD values for each colour,
 * plus a total and a TR string per colour. Every property is a public auto-property, so values are
 * stored exactly as assigned and nothing checks ranges, slot order or agreement between related
 * fields. TestResultList pairs two lists of Person, and the class never creates either list
 * itself.
 */
using System.Collections.Generic;

namespace SmokeSchoolTest.Models
{
    /// <summary>
    /// Holds one test's reference values for both colours in a single flat object. Slot numbers
    /// live in property names rather than arrays, so any loop over slots must reach the properties
    /// by name or list all 25 of them out.
    /// </summary>
    public class SmokeSchoolTestKey
    {
        /// <summary>
        /// Non-nullable, so a freshly constructed instance reports 0 here until it is assigned.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// CourseID and TestNo are nullable and independent of ID; nothing in this class requires
        /// them to be set together or at all.
        /// </summary>
        public int? CourseID { get; set; }
        public int? TestNo { get; set; }

        /// <summary>
        /// BlackSmokeID opens the black group; it is a plain int? with no reference to another
        /// object, so any link it stands for is by number only.
        /// </summary>
        public int? BlackSmokeID { get; set; }
        /// <summary>
        /// BPlume1 to BPlume25 are numbered slots; slot n lines up with BFallout n below, so
        /// BPlume3 and BFallout3 describe the same slot. Null is distinct from 0, so readers must
        /// decide how to treat an unset slot.
        /// </summary>
        public int? BPlume1 { get; set; }
        public int? BPlume2 { get; set; }
        public int? BPlume3 { get; set; }
        public int? BPlume4 { get; set; }
        public int? BPlume5 { get; set; }
        public int? BPlume6 { get; set; }
        public int? BPlume7 { get; set; }
        public int? BPlume8 { get; set; }
        public int? BPlume9 { get; set; }
        public int? BPlume10 { get; set; }
        public int? BPlume11 { get; set; }
        public int? BPlume12 { get; set; }
        public int? BPlume13 { get; set; }
        public int? BPlume14 { get; set; }
        public int? BPlume15 { get; set; }
        public int? BPlume16 { get; set; }
        public int? BPlume17 { get; set; }
        public int? BPlume18 { get; set; }
        public int? BPlume19 { get; set; }
        public int? BPlume20 { get; set; }
        public int? BPlume21 { get; set; }
        public int? BPlume22 { get; set; }
        public int? BPlume23 { get; set; }
        public int? BPlume24 { get; set; }
        public int? BPlume25 { get; set; }
        /// <summary>
        /// BFallout flags are bool?, giving three states: true, false and null for unset. A check
        /// such as == true treats null the same as false.
        /// </summary>
        public bool? BFallout1 { get; set; }
        public bool? BFallout2 { get; set; }
        public bool? BFallout3 { get; set; }
        public bool? BFallout4 { get; set; }
        public bool? BFallout5 { get; set; }
        public bool? BFallout6 { get; set; }
        public bool? BFallout7 { get; set; }
        public bool? BFallout8 { get; set; }
        public bool? BFallout9 { get; set; }
        public bool? BFallout10 { get; set; }
        public bool? BFallout11 { get; set; }
        public bool? BFallout12 { get; set; }
        public bool? BFallout13 { get; set; }
        public bool? BFallout14 { get; set; }
        public bool? BFallout15 { get; set; }
        public bool? BFallout16 { get; set; }
        public bool? BFallout17 { get; set; }
        public bool? BFallout18 { get; set; }
        public bool? BFallout19 { get; set; }
        public bool? BFallout20 { get; set; }
        public bool? BFallout21 { get; set; }
        public bool? BFallout22 { get; set; }
        public bool? BFallout23 { get; set; }
        public bool? BFallout24 { get; set; }
        public bool? BFallout25 { get; set; }

        /// <summary>
        /// The white group repeats the black group's layout exactly: WhiteSmokeID, then 25 WPlume
        /// and 25 WFallout slots. A change to one group's slot count needs the same change here to
        /// keep the two symmetric.
        /// </summary>
        public int? WhiteSmokeID { get; set; }
        public int? WPlume1 { get; set; }
        public int? WPlume2 { get; set; }
        public int? WPlume3 { get; set; }
        public int? WPlume4 { get; set; }
        public int? WPlume5 { get; set; }
        public int? WPlume6 { get; set; }
        public int? WPlume7 { get; set; }
        public int? WPlume8 { get; set; }
        public int? WPlume9 { get; set; }
        public int? WPlume10 { get; set; }
        public int? WPlume11 { get; set; }
        public int? WPlume12 { get; set; }
        public int? WPlume13 { get; set; }
        public int? WPlume14 { get; set; }
        public int? WPlume15 { get; set; }
        public int? WPlume16 { get; set; }
        public int? WPlume17 { get; set; }
        public int? WPlume18 { get; set; }
        public int? WPlume19 { get; set; }
        public int? WPlume20 { get; set; }
        public int? WPlume21 { get; set; }
        public int? WPlume22 { get; set; }
        public int? WPlume23 { get; set; }
        public int? WPlume24 { get; set; }
        public int? WPlume25 { get; set; }
        /// <summary>
        /// As with BFallout, WFallout n pairs with WPlume n by number, so WFallout12 goes with
        /// WPlume12.
        /// </summary>
        public bool? WFallout1 { get; set; }
        public bool? WFallout2 { get; set; }
        public bool? WFallout3 { get; set; }
        public bool? WFallout4 { get; set; }
        public bool? WFallout5 { get; set; }
        public bool? WFallout6 { get; set; }
        public bool? WFallout7 { get; set; }
        public bool? WFallout8 { get; set; }
        public bool? WFallout9 { get; set; }
        public bool? WFallout10 { get; set; }
        public bool? WFallout11 { get; set; }
        public bool? WFallout12 { get; set; }
        public bool? WFallout13 { get; set; }
        public bool? WFallout14 { get; set; }
        public bool? WFallout15 { get; set; }
        public bool? WFallout16 { get; set; }
        public bool? WFallout17 { get; set; }
        public bool? WFallout18 { get; set; }
        public bool? WFallout19 { get; set; }
        public bool? WFallout20 { get; set; }
        public bool? WFallout21 { get; set; }
        public bool? WFallout22 { get; set; }
        public bool? WFallout23 { get; set; }
        public bool? WFallout24 { get; set; }
        public bool? WFallout25 { get; set; }
    }


    /// <summary>
    /// Stores one student's answers for a test in the same flat style. Unlike SmokeSchoolTestKey it
    /// has no per-slot fallout flags, but it adds Key and PD slots plus a total and a TR string for
    /// each colour.
    /// </summary>
    public class SmokeSchoolTestResult
    {
        /// <summary>
        /// SmokeSchoolTestID is the only non-nullable field here and defaults to 0 on a new
        /// instance; every other value-typed property is nullable.
        /// </summary>
        public int SmokeSchoolTestID { get; set; }
        public int? StudentID { get; set; }
        /// <summary>
        /// Sunglass is bool?, so an unset value stays null rather than false.
        /// </summary>
        public bool? Sunglass { get; set; }
        /// <summary>
        /// CourseID and TestNo repeat the names used on SmokeSchoolTestKey, but nothing here ties a
        /// result to a key object, so any matching between them happens outside this class.
        /// </summary>
        public int? CourseID { get; set; }
        public int? TestNo { get; set; }
        public int? BlackSmokeID { get; set; }
        /// <summary>
        /// BlackPlume1 to BlackPlume25 use the full colour word, while SmokeSchoolTestKey uses a B
        /// prefix for the same slot numbers. Mapping between the two means pairing BPlume n with
        /// BlackPlume n by hand.
        /// </summary>
        public int? BlackPlume1 { get; set; }
        public int? BlackPlume2 { get; set; }
        public int? BlackPlume3 { get; set; }
        public int? BlackPlume4 { get; set; }
        public int? BlackPlume5 { get; set; }
        public int? BlackPlume6 { get; set; }
        public int? BlackPlume7 { get; set; }
        public int? BlackPlume8 { get; set; }
        public int? BlackPlume9 { get; set; }
        public int? BlackPlume10 { get; set; }
        public int? BlackPlume11 { get; set; }
        public int? BlackPlume12 { get; set; }
        public int? BlackPlume13 { get; set; }
        public int? BlackPlume14 { get; set; }
        public int? BlackPlume15 { get; set; }
        public int? BlackPlume16 { get; set; }
        public int? BlackPlume17 { get; set; }
        public int? BlackPlume18 { get; set; }
        public int? BlackPlume19 { get; set; }
        public int? BlackPlume20 { get; set; }
        public int? BlackPlume21 { get; set; }
        public int? BlackPlume22 { get; set; }
        public int? BlackPlume23 { get; set; }
        public int? BlackPlume24 { get; set; }
        public int? BlackPlume25 { get; set; }
        /// <summary>
        /// WhiteSmokeID starts the white answers; like BlackSmokeID it is a bare nullable number.
        /// </summary>
        public int? WhiteSmokeID { get; set; }
        public int? WhitePlume1 { get; set; }
        public int? WhitePlume2 { get; set; }
        public int? WhitePlume3 { get; set; }
        public int? WhitePlume4 { get; set; }
        public int? WhitePlume5 { get; set; }
        public int? WhitePlume6 { get; set; }
        public int? WhitePlume7 { get; set; }
        public int? WhitePlume8 { get; set; }
        public int? WhitePlume9 { get; set; }
        public int? WhitePlume10 { get; set; }
        public int? WhitePlume11 { get; set; }
        public int? WhitePlume12 { get; set; }
        public int? WhitePlume13 { get; set; }
        public int? WhitePlume14 { get; set; }
        public int? WhitePlume15 { get; set; }
        public int? WhitePlume16 { get; set; }
        public int? WhitePlume17 { get; set; }
        public int? WhitePlume18 { get; set; }
        public int? WhitePlume19 { get; set; }
        public int? WhitePlume20 { get; set; }
        public int? WhitePlume21 { get; set; }
        public int? WhitePlume22 { get; set; }
        public int? WhitePlume23 { get; set; }
        public int? WhitePlume24 { get; set; }
        public int? WhitePlume25 { get; set; }
        /// <summary>
        /// BlackPD1 to BlackPD25 give one nullable int per slot, numbered like the plume slots, so
        /// BlackPD7 sits beside BlackPlume7.
        /// </summary>
        public int? BlackPD1 { get; set; }
        public int? BlackPD2 { get; set; }
        public int? BlackPD3 { get; set; }
        public int? BlackPD4 { get; set; }
        public int? BlackPD5 { get; set; }
        public int? BlackPD6 { get; set; }
        public int? BlackPD7 { get; set; }
        public int? BlackPD8 { get; set; }
        public int? BlackPD9 { get; set; }
        public int? BlackPD10 { get; set; }
        public int? BlackPD11 { get; set; }
        public int? BlackPD12 { get; set; }
        public int? BlackPD13 { get; set; }
        public int? BlackPD14 { get; set; }
        public int? BlackPD15 { get; set; }
        public int? BlackPD16 { get; set; }
        public int? BlackPD17 { get; set; }
        public int? BlackPD18 { get; set; }
        public int? BlackPD19 { get; set; }
        public int? BlackPD20 { get; set; }
        public int? BlackPD21 { get; set; }
        public int? BlackPD22 { get; set; }
        public int? BlackPD23 { get; set; }
        public int? BlackPD24 { get; set; }
        public int? BlackPD25 { get; set; }
        /// <summary>
        /// The WhitePD slots mirror BlackPD for the white group, slot for slot.
        /// </summary>
        public int? WhitePD1 { get; set; }
        public int? WhitePD2 { get; set; }
        public int? WhitePD3 { get; set; }
        public int? WhitePD4 { get; set; }
        public int? WhitePD5 { get; set; }
        public int? WhitePD6 { get; set; }
        public int? WhitePD7 { get; set; }
        public int? WhitePD8 { get; set; }
        public int? WhitePD9 { get; set; }
        public int? WhitePD10 { get; set; }
        public int? WhitePD11 { get; set; }
        public int? WhitePD12 { get; set; }
        public int? WhitePD13 { get; set; }
        public int? WhitePD14 { get; set; }
        public int? WhitePD15 { get; set; }
        public int? WhitePD16 { get; set; }
        public int? WhitePD17 { get; set; }
        public int? WhitePD18 { get; set; }
        public int? WhitePD19 { get; set; }
        public int? WhitePD20 { get; set; }
        public int? WhitePD21 { get; set; }
        public int? WhitePD22 { get; set; }
        public int? WhitePD23 { get; set; }
        public int? WhitePD24 { get; set; }
        public int? WhitePD25 { get; set; }
        /// <summary>
        /// BlackTotalPD and WhiteTotalPD are stored separately from their 25 slot values. Setting a
        /// BlackPD slot does not change BlackTotalPD, so code that writes the slots must also write
        /// the total if the two are to agree.
        /// </summary>
        public int? BlackTotalPD { get; set; }
        public int? WhiteTotalPD { get; set; }
        /// <summary>
        /// BlackTR and WhiteTR are free strings, null on a new instance, and no set of allowed
        /// values is enforced here.
        /// </summary>
        public string BlackTR { get; set; }
        public string WhiteTR { get; set; }
        /// <summary>
        /// BKey1 to BKey25 sit on the result itself, so a result carries its own per-slot key
        /// values beside the answers. Being int? values, they are copies that do not follow later
        /// changes to a SmokeSchoolTestKey object.
        /// </summary>
        public int? BKey1 { get; set; }
        public int? BKey2 { get; set; }
        public int? BKey3 { get; set; }
        public int? BKey4 { get; set; }
        public int? BKey5 { get; set; }
        public int? BKey6 { get; set; }
        public int? BKey7 { get; set; }
        public int? BKey8 { get; set; }
        public int? BKey9 { get; set; }
        public int? BKey10 { get; set; }
        public int? BKey11 { get; set; }
        public int? BKey12 { get; set; }
        public int? BKey13 { get; set; }
        public int? BKey14 { get; set; }
        public int? BKey15 { get; set; }
        public int? BKey16 { get; set; }
        public int? BKey17 { get; set; }
        public int? BKey18 { get; set; }
        public int? BKey19 { get; set; }
        public int? BKey20 { get; set; }
        public int? BKey21 { get; set; }
        public int? BKey22 { get; set; }
        public int? BKey23 { get; set; }
        public int? BKey24 { get; set; }
        public int? BKey25 { get; set; }
        /// <summary>
        /// WKey1 to WKey25 repeat the same per-slot layout for the white group.
        /// </summary>
        public int? WKey1 { get; set; }
        public int? WKey2 { get; set; }
        public int? WKey3 { get; set; }
        public int? WKey4 { get; set; }
        public int? WKey5 { get; set; }
        public int? WKey6 { get; set; }
        public int? WKey7 { get; set; }
        public int? WKey8 { get; set; }
        public int? WKey9 { get; set; }
        public int? WKey10 { get; set; }
        public int? WKey11 { get; set; }
        public int? WKey12 { get; set; }
        public int? WKey13 { get; set; }
        public int? WKey14 { get; set; }
        public int? WKey15 { get; set; }
        public int? WKey16 { get; set; }
        public int? WKey17 { get; set; }
        public int? WKey18 { get; set; }
        public int? WKey19 { get; set; }
        public int? WKey20 { get; set; }
        public int? WKey21 { get; set; }
        public int? WKey22 { get; set; }
        public int? WKey23 { get; set; }
        public int? WKey24 { get; set; }
        public int? WKey25 { get; set; }
        /// <summary>
        /// ExpiredCourseID is a second nullable course number held apart from CourseID; the two can
        /// differ, and either or both can be null.
        /// </summary>
        public int? ExpiredCourseID { get; set; }
    }

    /// <summary>
    /// Groups people into two lists. Neither property has an initializer, so both are null on a new
    /// instance, and calling Add on passlist before assigning it throws NullReferenceException.
    /// </summary>
    public class TestResultList
    {
        /// <summary>
        /// Nothing stops the same Person from appearing in both passlist and faillist, or in
        /// neither.
        /// </summary>
        public List<Person> passlist { get; set; }
        public List<Person> faillist { get; set; }
    }
}
