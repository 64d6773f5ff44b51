/*
 * Small types behind the channel panel: tone-text tests that reduce a typed tone to one canonical
 * form, a value-and-text pair for choice lists, a filter option with fixed None and All instances,
 * and event data naming the channel whose settings changed.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using JALBETIX.DP104.BaseClass.Datas;

/// <summary>
/// The tone texts of the channel panel: the "off" entry, and the tests for a tone code (a CTCSS
/// tone such as 88.5, or a DCS code such as D023N, the digital kind).
/// </summary>
internal static class PlaceholderText
{
    public static readonly string Off = "Off";

    public static bool IsCode(string text)
    {
        return Canonical(text) != null;
    }

    public static bool IsDigitalCode(string text)
    {
        string code = Canonical(text);
        // Canonical returns DCS codes upper-cased and starting with D and CTCSS tones as digits,
        // so the first character tells the two kinds apart.
        return code != null && code[0] == 'D';
    }

    internal static string Canonical(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }
        text = text.Trim().ToUpperInvariant();
        // Case and surrounding spaces are ignored, so " d023n " matches as "D023N"; only octal
        // digits pass, so "D089N" fails here and, not being a number either, gives null.
        if (Regex.IsMatch(text, "^D[0-7]{3}[NI]$"))
        {
            return text;
        }
        double tone;
        // The number is read in the current culture but always written with a dot and one decimal:
        // "100" becomes "100.0"; anything below 60 or above 260 gives null.
        if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out tone) && tone >= 60.0 && tone <= 260.0)
        {
            return tone.ToString("0.0", CultureInfo.InvariantCulture);
        }
        return null;
    }
}

internal sealed class ChoiceItem
{
    public ChoiceItem(int value, string text)
    {
        Value = value;
        Text = text;
    }

    public int Value { get; }

    public string Text { get; }
}

public sealed class FilterOption
{
    public int ID { get; set; }

    public string Name { get; set; }

    public static FilterOption CreateNone()
    {
        return new FilterOption { ID = 0, Name = "None" };
    }

    public static FilterOption CreateAll()
    {
        return new FilterOption { ID = 1, Name = "All" };
    }
}

public sealed class SettingsChangedEventArgs : EventArgs
{
    internal SettingsChangedEventArgs(ChannelSettings settings)
    {
        Settings = settings;
    }

    internal ChannelSettings Settings { get; }
}
