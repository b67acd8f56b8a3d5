using System;

namespace Obberio.UI.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Converts a phone number to its international format. It substitutes  the "+" sign at since start with "00".
    /// </summary>
    /// <param name="phoneNumber"></param>
    /// <param name="internationalCode"></param>
    /// <returns></returns>
    public static string ToInternational(this string phoneNumber, string internationalCode)
    {
        try
        {
            string output = phoneNumber.Replace(" ", string.Empty);

            if (string.IsNullOrWhiteSpace(output) || output.Length < 2)
            {
                return output;
            }

            string prefix = output.Substring(0, 2);

            if (prefix.Substring(0, 1).Equals("+"))
            {
                return output.Replace("+", "00");
            }

            if (prefix.Substring(0, 2) == "00" || output.Substring(0, 2) == "00")
            {
                return output;
            }

            // Leading zeros are trimmed so the national trunk zero is not kept after the country
            // code.
            return $"00{internationalCode}{output.TrimStart('0')}";
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Creates an abbreviation from a string by concatenating the first two initials.
    /// </summary>
    /// <param name="value">The string.</param>
    /// <returns>The abbreviation, or null if the string is empty.</returns>
    public static string CreateAvatarAbbreviation(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return null;
        }

        // The split stops after two parts, so "Anne-Marie Smith" gives "AM": the second initial
        // comes from the text after the first separator.
        var nameParts = value.Split(new[] { ' ', '-', ',', '.' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string result = string.Empty;

        if (nameParts.Length > 0)
        {
            result += nameParts[0][0];
        }
        if (nameParts.Length > 1)
        {
            result += nameParts[1][0];
        }

        return result.ToUpper();
    }

    /// <summary>
    /// Concatenate the LinkedIn base link with a username, used to redirect to user's LinkedIn profile.
    /// </summary>
    /// <param name="username">The user's name.</param>
    /// <returns>The user's LinkedIn profile link or null if username is empty.</returns>
    public static string CreateLinkedInLink(string username)
    {
        if (string.IsNullOrEmpty(username))
        {
            return null;
        }

        return $"https://www.linkedin.com/in/{username}";
    }

    /// <summary>
    /// Removes the first occurrence of a substring from a string.
    /// </summary>
    /// <param name="source">The string in which to remove the substring.</param>
    /// <param name="remove">The substring to remove.</param>
    /// <returns>A string that contains the original string with the first occurrence of the
    /// specified substring removed.</returns>
    public static string RemoveFirst(this string source, string remove)
    {
        // Ordinal comparison matches the text exactly, independent of the current culture.
        var index = source.IndexOf(remove, StringComparison.Ordinal);
        return index < 0 ? source : source.Remove(index, remove.Length);
    }
}
