namespace DevExpress.XamarinForms.Charts.Internal {
    /// <summary>
    /// An update of a chart element, kept until a controller consumes it.
    /// </summary>
    public abstract class UserPublicActionBase {
    }
}
