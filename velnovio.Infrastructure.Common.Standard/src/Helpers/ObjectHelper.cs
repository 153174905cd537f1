/*
 * Copies an object's property values into an ExpandoObject for access by name.
 */
using System.Dynamic;
using System.Collections.Generic;
using System.ComponentModel;

namespace velnovio.Infrastructure.Common.Standard.Helpers
{
    public static class ObjectHelper
    {
        // Make instance dynamic
        public static dynamic ToDynamic(object value)
        {
            IDictionary<string, object> expando = new ExpandoObject();

            // Uses the runtime type's properties; a null value throws NullReferenceException at
            // GetType.
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(value.GetType()))
            {
                expando.Add(pd.Name, pd.GetValue(value));
            }

            return expando as ExpandoObject;
        }
    }
}
