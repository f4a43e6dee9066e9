/*
 * Internal contract exposing a series' XY data and its ValueType flags.
 */
using System;

namespace DevExpress.XamarinForms.Charts.Internal {
    interface IXYSeriesDataOwner {
        IXYSeriesData Data { get; }
        DevExpress.XamarinForms.Charts.ValueType SeriesValueTypes { get; }
    }
}
