/*
 * Holds the username and password of a login request as two plain strings.
 */
using System.ComponentModel.DataAnnotations;

namespace SmokeSchoolTest.Models
{
    public class AuthenticateModel
    {
        public string Username { set; get; }
        public string Password { set; get; }
    }
}
