/*
 * Listing data the prospect service's Search returns for a SearchProspectsRequest, which carries a
 * contract number to look for.
 */
namespace Valratra.Meldavo.SharedModel.Models.Prospects;

/// <summary>
/// A listing of the CRM.
/// </summary>
public class Prospect
{
    public int ProspectId { get; set; }
    public string? ContractNumber { get; set; }
    public string? AgentName { get; set; }
    public string? PropertyTypeDesc { get; set; }
    public string? PropertySubTypeDesc { get; set; }
    public decimal? Price { get; set; }
    public string? Photo { get; set; }
}
