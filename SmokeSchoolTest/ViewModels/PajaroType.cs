/*
 * Defines three PajaroType values, None first, so None is the default.
 */
namespace SmokeSchoolTest.ViewModels
{
    public enum PajaroType
    {
        None,
        Fallout,
        Plume
    }
}
