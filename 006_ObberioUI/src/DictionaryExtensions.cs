/*
 * Converts a string dictionary into an Android Bundle, putting each entry through a private helper
 * that picks the typed Put method from the value's runtime type.
 */
using Android.OS;
using System.Collections.Generic;
using System.Linq;

namespace Obberio.UI;

public static class DictionaryExtensions
{
  public static Bundle ToBundle(this IDictionary<string, string> dictionary)
  {
    var bundle = new Bundle();
    // ToList copies the entries first, because List provides ForEach and IDictionary does not.
    dictionary.ToList().ForEach(x => bundle.Put(x.Key, x.Value));

    return bundle;
  }

  private static void Put(this Bundle @this, string key, object value)
  {
    switch (value)
    {
      case bool valueBool:
        @this.PutBoolean(key, valueBool);
        return;

      case char valueChar:
        @this.PutChar(key, valueChar);
        return;

      case double valueDouble:
        @this.PutDouble(key, valueDouble);
        return;

      case float valueFloat:
        @this.PutFloat(key, valueFloat);
        return;

      case long valueLong:
        @this.PutLong(key, valueLong);
        return;

      case int valueInt:
        @this.PutInt(key, valueInt);
        return;

      case short valueShort:
        @this.PutShort(key, valueShort);
        return;

      case string valueString:
        @this.PutString(key, valueString);
        return;

      default:
        // A null value matches no typed pattern, so it lands here and is stored under its key as a
        // null string; any other unmatched type throws.
        if (value == null)
        {
          @this.PutString(key, default);
          return;
        }

        throw new System.ArgumentException($"Couldn't put object of type {value.GetType()} into {nameof(Bundle)}");
    }
  }
}
