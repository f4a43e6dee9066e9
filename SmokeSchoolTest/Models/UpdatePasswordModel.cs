/*
 * Carries a username, password and security code as three plain settable strings.
 */
namespace SmokeSchoolTest.Models
{
    public class UpdatePasswordModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string SecurityCode { get; set; }
    }
}
