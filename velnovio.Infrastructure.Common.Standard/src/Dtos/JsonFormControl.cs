/*
 * Describes one field of a JSON-driven form: its name, label, description and string value, its UI
 * type, whether it may be edited, a sequence of CodeItem entries and an optional set of
 * validators.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class JsonFormControl
    {
        private string name;

        public string Name { get => name; set => name = value; }

        private UIType type = UIType.Input;


        public UIType Type { get => type; set => type = value; }

        private string label;
        public string Label { get => label; set => label = value; }


        private string description;

        public string Description { get => description; set => description = value; }

        private string value;

        /// <summary>
        /// this.value is needed here because the setter's implicit value parameter hides the field
        /// of the same name.
        /// </summary>
        public string Value { get => value; set => this.value = value; }

        /// <summary>
        /// Editable starts true and Type starts as UIType.Input. The string fields, Data and
        /// Validators all start null.
        /// </summary>
        private bool editable = true;

        public bool Editable { get => editable; set => editable = value; }

        private IEnumerable<CodeItem> data;

        public IEnumerable<CodeItem> Data { get => data; set => data = value; }

        private JsonFormValidators validators;

        public JsonFormValidators Validators { get => validators; set => validators = value; }
    }
}
