/*
 * Validation limits attached to a form control. The defaults impose no bounds: the numeric range
 * and the length range both run from 0 to Int32.MaxValue, and Required starts false.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class JsonFormValidators
    {
        private int min = 0;

        public int Min { get => min; set => min = value; }

        private int max = Int32.MaxValue;

        public int Max { get => max; set => max = value; }

        private bool required ;

        public bool Required { get => required; set => required = value; }

        private int minLength =0;

        public int MinLength { get => minLength; set => minLength = value; }

        private int maxLength = Int32.MaxValue;

        public int MaxLength { get => maxLength; set => maxLength = value; }

        /// <summary>
        /// Pattern and Email are strings and start null. NullValidator is a flag and starts false.
        /// </summary>
        private string pattern;

        public string Pattern { get => pattern; set => pattern = value; }

        private bool nullValidator;

        public bool NullValidator { get => nullValidator; set => nullValidator = value; }

        private string email;

        public string Email { get => email; set => email = value; }

    }
}
