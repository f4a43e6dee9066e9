/*
 * Controller contract for range elements: resets the full range or only the visual range.
 */
namespace DevExpress.XamarinForms.Charts.Internal {
    public interface IRangeBaseController : INativeElementController {
        void ResetRange();
        void ResetVisualRange();
    }
}
