namespace DevExpress.XamarinForms.Charts.Internal {
    /// <summary>
    /// The platform controller of a chart element.
    /// </summary>
    public interface INativeElementController {
    }
}
