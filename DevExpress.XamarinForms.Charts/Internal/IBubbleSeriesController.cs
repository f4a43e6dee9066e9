/*
 * Controller contract for bubble series, adding a reset of minimum and maximum sizes.
 */
namespace DevExpress.XamarinForms.Charts.Internal {
    public interface IBubbleSeriesController : INativeElementController {
        void ResetMinMaxSizes();
    }
}
