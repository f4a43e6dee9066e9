/*
 * Bundles a black smoke key with its login information in one object.
 */
namespace SmokeSchoolTest.Models
{
    public class PostBlackKey
    {
        public BlackSmokeTestKey testkey { set; get; }
        public AuthenticateResponseModel loginInfo { set; get; }
    }
}
