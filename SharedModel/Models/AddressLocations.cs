/*
 * One entry an address-location search returns: full and level name.
 */
namespace Valratra.Meldavo.SharedModel.Models.AddressLocations;

public class AddressLocationListItem
{
    public string? FullName { get; set; }
    public string? LevelName { get; set; }
}
