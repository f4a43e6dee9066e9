namespace DevExpress.XamarinForms.Charts {
    /// <summary>
    /// A point of a series, as the chart reports a selection.
    /// </summary>
    public class SeriesPointInfo {
    }
}
