/*
 * Series data kinds: numeric, date-time and qualitative, each plain, range or weighted, plus
 * financial.
 */
using System;

namespace DevExpress.XamarinForms.Charts {
    public enum SeriesDataType { 
        Numeric, DateTime, Qualitative,
        RangeNumeric, RangeDateTime, RangeQualitative,
        WeightedNumeric, WeightedDateTime, WeightedQualitative,
        Financial
    }
}
