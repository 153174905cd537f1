using System;
using velnovio.MobileShared.Enums;

namespace velnovio.MobileShared.Helpers
{
    public static class InputActionHelper
    {
        /// <summary>
        /// The action a special barcode stands for: a barcode that spells an action's name (any case),
        /// e.g. "BOXRANGE"; null for any other code.
        /// </summary>
        public static InputActionEnum? FindAction(string scanned)
        {
            var code = scanned?.Trim();
            if (string.IsNullOrEmpty(code) || char.IsDigit(code[0]))
            {
                return null;
            }

            return Enum.TryParse(code, true, out InputActionEnum action) ? action : (InputActionEnum?)null;
        }
    }
}
