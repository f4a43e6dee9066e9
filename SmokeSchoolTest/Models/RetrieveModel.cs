/*
 * Carries a first name, a last name and an email as three strings.
 */
namespace SmokeSchoolTest.Models
{
    public class RetrieveModel
    {
        public string Firstname { set; get; }
        public string Lastname { set; get; }
        public string Email { set; get; }
    }
}
