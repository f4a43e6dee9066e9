/*
 * Carries the result of a login: the granted roles, the student, test number and course it maps
 * to, and an expired flag.
 */
namespace SmokeSchoolTest.Models
{
    public class AuthenticateResponseModel
    {
        public string[] roles { set; get; }
        public int studentID { set; get; }
        public int TestNo { set; get; }
        public int courseID { set; get; }
        public bool expired { set; get; }
    }
}
