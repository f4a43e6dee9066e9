/*
 * Two shapes for a question and its reply: FAQ has an ID and calls the reply Response, while
 * FAQItem has no ID and calls it Answer.
 */
namespace SmokeSchoolTest.Models
{
    public class FAQ
    {
        public int ID { get; set; }
        public string Question { get; set; }
        public string Response { get; set; }
    }

    public class FAQItem
    {
        public string Question { get; set; }
        public string Answer { get; set; }
    }
}
