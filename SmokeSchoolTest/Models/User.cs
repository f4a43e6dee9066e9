namespace SmokeSchoolTest.Models
{
    /// <summary>
    /// Facts about the service that the About page shows.
    /// </summary>
    public class User
    {
        public static string Certified_DateString { set; get; }
    }
}
