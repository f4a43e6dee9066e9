/*
 * Declares RecordTestViewModel, a class with no members.
 */
namespace SmokeSchoolTest.ViewModels
{
    public class RecordTestViewModel
    {
    }
}
