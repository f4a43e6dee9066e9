namespace SmokeSchoolTest.Models
{
    /// <summary>
    /// The details sent when a student registers for the course of an authorization code.
    /// </summary>
    public class RegistryModel
    {
        public string SecurityCode { set; get; }
        public string FirstName { set; get; }
        public string LastName { set; get; }
        public string Email { set; get; }
        public string PhoneNo { set; get; }
        public string Address { set; get; }
        public string City { set; get; }
        public string State { set; get; }
        public string Zipcode { set; get; }
        public string Password { set; get; }
    }
}
