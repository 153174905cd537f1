/*
 * One named section of a JSON form, holding its controls in list order.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class JsonFormGroup
    {
        private string formGroupName;

        public string FormGroupName { get => formGroupName; set => formGroupName = value; }

        /// <summary>
        /// Stored separately from FormGroupName, and nothing here derives one from the other.
        /// </summary>
        private string formGroupNameTranslated;

        public string FormGroupNameTranslated { get => formGroupNameTranslated; set => formGroupNameTranslated = value; }


        /// <summary>
        /// Null until assigned.
        /// </summary>
        private List<JsonFormControl> controls;

        public List<JsonFormControl> Controls { get => controls; set => controls = value; }

    }
}
