/*
 * A country in the reference-data service's Countries list: code and name.
 */
namespace Valratra.Meldavo.SharedModel.Models.ReferenceData;

public class CountryModel
{
    public string? IsoCode3 { get; set; }
    public string? Name { get; set; }
}
