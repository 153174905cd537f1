/*
 * Base for all barcode kinds; keeps the caller's string as OriginalValue and a trimmed copy as
 * Value.
 */
using System;

namespace velnovio.Domain.Common.Standard.ValueObjects
{
    public abstract class Barcode
    {
        protected Barcode(string barcode)
        {
            // A null input leaves both Value and OriginalValue null.
            if (barcode != null)
            {
                this.Value = barcode.Trim();
                this.OriginalValue = barcode;
            }
        }

        public virtual string Value { get; set; }
       
        public string OriginalValue { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
