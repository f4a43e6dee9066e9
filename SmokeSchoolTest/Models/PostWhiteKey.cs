/*
 * Same pairing as PostBlackKey, but holding a WhiteSmokeTestKey with the login information.
 */
namespace SmokeSchoolTest.Models
{
    public class PostWhiteKey
    {
        public WhiteSmokeTestKey testkey { set; get; }
        public AuthenticateResponseModel loginInfo { set; get; }
    }
}
