/*
 * A chart's native controller reads selected items, sets selection by series and point index,
 * shows or hides hints by screen point or by index, and suspends or resumes rendering.
 */
namespace DevExpress.XamarinForms.Charts.Internal {
    public interface IChartBaseController : INativeElementController {
        SeriesPointInfo[] SelectedItems { get; }
        void SetSelected(int seriesIndex, int pointIndex, bool isSelect);
        void HideHint();
        void ShowHint(Xamarin.Forms.Point screenPoint);
        void ShowHint(int seriesIndex, int pointIndex);
        void ResumeRender();
        void SuspendRender();
    }
}
