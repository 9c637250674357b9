using System.Globalization;

namespace Valratra.Meldavo.CRM.Shared.Helpers;

public static class HtmlHelper
{
    // Portuguese figures: a space between thousands and a comma before the decimals.
    private static readonly NumberFormatInfo Portuguese = new() { NumberGroupSeparator = " ", NumberDecimalSeparator = "," };

    /// <summary>
    /// A euro amount written the Portuguese way, e.g. "1 234,50 €"; empty for null.
    /// </summary>
    public static string ConvertDecimalToMoney(decimal? value, string? currencySymbol = null)
    {
        return value is decimal amount ? $"{amount.ToString("N2", Portuguese)} {currencySymbol ?? "€"}" : string.Empty;
    }

    /// <summary>
    /// A whole percentage such as 23 written as "23%"; empty for null.
    /// </summary>
    public static string ConvertDecimalToPercent(decimal? value)
    {
        return value is decimal percent ? $"{percent.ToString("0.##", Portuguese)}%" : string.Empty;
    }
}
