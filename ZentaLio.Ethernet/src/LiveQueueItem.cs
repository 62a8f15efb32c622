/*
 * Pairs an index with either a numeric value or a text value, one per constructor.
 */
using System;

namespace ZentaLio.Ethernet
{
    public class LiveQueueItem
    {
        public int Index;
        public uint Value;
        public string ValueString;

        public LiveQueueItem(int new_index, uint new_value)
        {
            Index = new_index;
            Value = new_value;
            ValueString = "";
        }

        public LiveQueueItem(int new_index, string _valueString)
        {
            Index = new_index;
            // Text entries get uint.MaxValue as Value, while numeric entries get an empty
            // ValueString.
            Value = uint.MaxValue;
            ValueString = _valueString;
        }
    }
}
