/*
 * Request bodies the services take: the option an analysis is submitted with, the product ids an
 * invoice buys, and the keys of the address-location and prospect searches.
 */
namespace Valratra.Meldavo.SharedModel.Operations.MoneyLaundering
{
    public class SubmitRequest
    {
        /// <summary>"full", "partial-sellers" or "partial-buyers".</summary>
        public string? SubmitOption { get; set; }
    }

    public class InvoiceRequest
    {
        /// <summary>The ids of the products bought.</summary>
        public List<int> Products { get; set; } = new();
    }
}

namespace Valratra.Meldavo.SharedModel.Operations.AddressLocation
{
    public class ListAddressLocationRequest
    {
        public string? SearchKey { get; set; }
        public string? StartWithCode { get; set; }
    }
}

namespace Valratra.Meldavo.SharedModel.Operations.Prospect
{
    public class SearchProspectsRequest
    {
        public string? ContractNumber { get; set; }
    }
}
