/*
 * Root of a JSON form, holding a list of named groups that each hold controls. FormGroups is null
 * until assigned, so readers must check it before iterating.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class JsonFormData
    {
        private List<JsonFormGroup> formGroups;

        public List<JsonFormGroup> FormGroups { get => formGroups; set => formGroups = value; }
    }
}
