/*
 * Enumerations for chart selection, sweep direction and value levels, plus a combinable ValueType
 * flag set.
 */
using System;

namespace DevExpress.XamarinForms.Charts {
    public enum SelectionMode { 
        Multiple,
        None,
        Single
    }

	public enum SweepDirection { 
	    Clockwise, CounterClockwise
	}

    public enum ValueLevel { 
        Auto, Value, Weight, High, Low, Open, Close
    }

    [Flags]    
    public enum ValueType { 
        /// <summary>
        /// Powers of two, so flags combine bitwise; for example, High | Low equals 12.
        /// </summary>
        Value = 1, Weight = 2, High = 4, Low = 8, Open = 16, Close = 32, Value1 = 64, Value2 = 128
    }
}
