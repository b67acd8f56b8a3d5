/*
 * Builds a key listener that accepts only digits, and adds the minus sign and the current
 * culture's decimal separator when the input type sets the signed or decimal flag. Callers get one
 * through Create, and the base NumberKeyListener filters keys against the computed array.
 */
using System.Globalization;
using System.Linq;
using Android.Text;
using Android.Text.Method;

namespace Obberio.UI.Droid.Renderers
{
    /// <summary>
    /// Accepts the digits, plus the sign and the current culture's decimal separator when the input type
    /// allows them.
    /// </summary>
    public class LocalizedDigitsKeyListener : NumberKeyListener
    {
        private readonly char[] acceptedChars;

        private LocalizedDigitsKeyListener(InputTypes inputType)
        {
            InputType = inputType;
            var chars = "0123456789";
            if (inputType.HasFlag(InputTypes.NumberFlagSigned))
                chars += "-";
            if (inputType.HasFlag(InputTypes.NumberFlagDecimal))
                chars += NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // Distinct removes repeats, since the separator is appended as a whole string that may
            // share characters with what is already there.
            acceptedChars = chars.Distinct().ToArray();
        }

        public override InputTypes InputType { get; }

        public static NumberKeyListener Create(InputTypes inputTypes) => new LocalizedDigitsKeyListener(inputTypes);

        protected override char[] GetAcceptedChars() => acceptedChars;
    }
}
