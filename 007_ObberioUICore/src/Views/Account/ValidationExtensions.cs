/*
 * Maps a Validation value to localized text using the key "Validation_" plus the value's name, so
 * Required becomes "Validation_Required". Any exception thrown by the lookup yields "invalid".
 */
using System;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Account
{
    internal static class ValidationExtensions
    {
        public static string ToResourceString(this Validation value)
        {
            try
            {
                return global::Obberio.UI.Core.Resx.Resources.ResourceManager.GetString($"Validation_{value}") !;
            }
            catch (Exception)
            {
                return "invalid";
            }
        }
    }
}
