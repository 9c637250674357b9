// Stand-in for the CRM's API server, in memory: the money-laundering, reference-data, address-location,
// prospect and prospect-buyer services over the small data file beside it (data.json). Billing stays a
// stand-in: an invoice is recorded unpaid, and only a test's own call to MarkInvoicePaid pays it. A
// submission goes to the screening provider's stand-in (ScreeningProvider), which answers at once.
using System.Text.Json;
using Valratra.Meldavo.SharedModel.Models.AddressLocations;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Models.Prospects;
using Valratra.Meldavo.SharedModel.Models.ReferenceData;
using Valratra.Meldavo.SharedModel.Operations;
using Valratra.Meldavo.SharedModel.Operations.AddressLocation;
using Valratra.Meldavo.SharedModel.Operations.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Operations.Prospect;
using Valratra.Meldavo.SharedModel.Services.AddressLocations.V2;
using Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1;
using Valratra.Meldavo.SharedModel.Services.ProspectBuyers.V1;
using Valratra.Meldavo.SharedModel.Services.Prospects.V2;
using Valratra.Meldavo.SharedModel.Services.ReferenceData.V2;

namespace Stubs.Backend;

public class InMemoryBackend : IAnalysisService, IReferenceDataService, IAddressLocationsService, IProspectsService, IProspectBuyersService
{
    private const int Draft = 1;
    private const int Screened = 4;
    private static readonly Dictionary<int, string> StatusNames = new() { [Draft] = "Draft", [Screened] = "Screened" };
    private static readonly Dictionary<string, string> ServiceTypes = new() { ["TMLUBO"] = "UBO", ["TMLFILTRAGEM"] = "Filtragem", ["TMLANALISE"] = "Analise" };

    private readonly Data data;
    private readonly ScreeningProvider screeningProvider = new();
    private readonly Dictionary<int, DetailModel> analyses = new();
    private readonly Dictionary<int, PropertyModel> properties = new(); // by analysis id
    private readonly Dictionary<int, byte[]> reports = new(); // by analysis id
    private readonly List<PartyModel> parties = new();
    private readonly List<Invoice> invoices = new();
    private readonly List<(int? AnalysisId, StatementModel Entry)> statement = new();
    private int lastId;

    public InMemoryBackend()
    {
        using var stream = typeof(InMemoryBackend).Assembly.GetManifestResourceStream("data.json")!;
        data = JsonSerializer.Deserialize<Data>(stream, JsonSerializerOptions.Web)!;
    }

    public Task<BaseResponse<int>> CreateByProspectSellerId(int prospectId)
    {
        var listing = data.Listings.FirstOrDefault(l => l.ProspectId == prospectId);
        if (listing is null)
        {
            return Failed<BaseResponse<int>>($"Listing {prospectId} not found.");
        }

        var analysisId = ++lastId;
        analyses[analysisId] = new DetailModel
        {
            StatusId = Draft,
            Status = new StatusModel { Name = StatusNames[Draft] },
            ContractNumber = listing.ContractNumber,
            Price = listing.Price,
            AgentSellerName = listing.AgentName,
        };
        properties[analysisId] = new PropertyModel
        {
            Id = ++lastId,
            PropertyTypeDescription = listing.PropertyTypeDesc,
            PropertySubTypeDescription = listing.PropertySubTypeDesc,
            ContractNumber = listing.ContractNumber,
            SellingPrice = listing.Price,
            PhotoUrl = listing.Photo,
            AgentName = listing.AgentName,
            Description = listing.Description,
        };
        return Succeeded(new BaseResponse<int> { Value = analysisId });
    }

    public Task<BaseResponse<int>> CreateByProspectBuyerId(int prospectBuyerId)
    {
        var buyer = data.ProspectBuyers.FirstOrDefault(b => b.Id == prospectBuyerId);
        return buyer is null
            ? Failed<BaseResponse<int>>($"Prospect buyer {prospectBuyerId} not found.")
            : CreateByProspectSellerId(buyer.ProspectId);
    }

    public Task<BaseResponse<DetailModel>> DetailById(int analysisId) => Find(analyses, analysisId);

    public Task<BaseResponse> Update(int analysisId, DetailModel model) => Replace(analyses, analysisId, model, saved => saved.IsValid = true);

    public Task<BaseResponse<PropertyModel>> PropertyList(int analysisId) => Find(properties, analysisId);

    public Task<BaseResponse> PropertyUpdate(int analysisId, PropertyModel model) => Replace(properties, analysisId, model, saved => saved.IsValid = true);

    public Task<ListResponse<PersonModel>> PersonList(int analysisId) => PartyList<PersonModel>(analysisId);

    public Task<BaseResponse<PersonModel>> PersonById(int analysisId, int personId) => PartyById<PersonModel>(analysisId, personId);

    public Task<BaseResponse> PersonAdd(int analysisId, PersonModel model) => PartyAdd(analysisId, model);

    public Task<BaseResponse> PersonUpdate(int analysisId, PersonModel model) => PartyUpdate(analysisId, model);

    public Task<BaseResponse> PersonDelete(int analysisId, int personId) => PartyDelete<PersonModel>(analysisId, personId);

    public Task<ListResponse<CompanyModel>> CompanyList(int analysisId) => PartyList<CompanyModel>(analysisId);

    public Task<BaseResponse<CompanyModel>> CompanyById(int analysisId, int companyId) => PartyById<CompanyModel>(analysisId, companyId);

    public Task<BaseResponse> CompanyAdd(int analysisId, CompanyModel model) => PartyAdd(analysisId, model);

    public Task<BaseResponse> CompanyUpdate(int analysisId, CompanyModel model) => PartyUpdate(analysisId, model);

    public Task<BaseResponse> CompanyDelete(int analysisId, int companyId) => PartyDelete<CompanyModel>(analysisId, companyId);

    public Task<ListResponse<ActivityModel>> Activities() => Succeeded(new ListResponse<ActivityModel> { Items = data.Activities.ToList() });

    public Task<ListResponse<ProfessionModel>> Professions() => Succeeded(new ListResponse<ProfessionModel> { Items = data.Professions.ToList() });

    public Task<ListResponse<CountryModel>> Countries() => Succeeded(new ListResponse<CountryModel> { Items = data.Countries.ToList() });

    public Task<ListResponse<AddressLocationListItem>> AddressLocations(ListAddressLocationRequest request) =>
        Succeeded(new ListResponse<AddressLocationListItem> { Items = data.AddressLocations.Where(l => Matches(l.FullName, request.SearchKey)).ToList() });

    public Task<ListResponse<Prospect>> Search(SearchProspectsRequest request) =>
        Succeeded(new ListResponse<Prospect> { Items = data.Listings.Where(l => Matches(l.ContractNumber, request.ContractNumber)).ToList<Prospect>() });

    public Task<ListResponse<ProductModel>> Products() => Succeeded(new ListResponse<ProductModel> { Items = data.Products.ToList() });

    /// <summary>
    /// Records an unpaid invoice for the products, for any analysis id (0 before an analysis exists).
    /// </summary>
    public Task<BaseResponse<int>> CreateInvoice(int analysisId, InvoiceRequest request)
    {
        var unknown = request.Products.Where(id => data.Products.All(p => p.Id != id)).ToList();
        if (unknown.Count > 0)
        {
            return Failed<BaseResponse<int>>($"Products {string.Join(", ", unknown)} not found.");
        }

        var invoice = new Invoice(++lastId, request.Products.ToList());
        invoices.Add(invoice);
        return Succeeded(new BaseResponse<int> { Value = invoice.Id });
    }

    /// <summary>
    /// Billing's stand-in: pays the invoice, crediting the agency's statement with each product's
    /// Units under its service type. No start calls this; only tests do.
    /// </summary>
    public void MarkInvoicePaid(int invoiceId)
    {
        var invoice = invoices.Single(i => i.Id == invoiceId);
        if (invoice.Paid)
        {
            return;
        }

        invoice.Paid = true;
        foreach (var product in data.Products.Where(p => invoice.Products.Contains(p.Id)))
        {
            statement.Add((null, new StatementModel { ServiceType = ServiceTypes[product.Code!], Balance = product.Units }));
        }
    }

    public Task<ListResponse<StatementModel>> StatementListByAgency() =>
        Succeeded(new ListResponse<StatementModel> { Items = statement.Select(e => e.Entry).ToList() });

    public Task<ListResponse<StatementModel>> StatementListById(int analysisId) =>
        analyses.ContainsKey(analysisId)
            ? Succeeded(new ListResponse<StatementModel> { Items = statement.Where(e => e.AnalysisId == analysisId).Select(e => e.Entry).ToList() })
            : NotFound<ListResponse<StatementModel>>(analysisId);

    /// <summary>
    /// Books on the analysis one UBO unit per company, one Filtragem unit per person of the parties the
    /// option covers and one Analise unit for the property, and has them screened.
    /// </summary>
    public Task<BaseResponse> Submit(int analysisId, SubmitRequest request)
    {
        if (!analyses.TryGetValue(analysisId, out var analysis))
        {
            return NotFound<BaseResponse>(analysisId);
        }

        if (analysis.StatusId != Draft)
        {
            return Failed<BaseResponse>($"Analysis {analysisId} was already submitted.");
        }

        var screened = parties.Where(p => p.TransactionMoneyLaunderingAnalysisId == analysisId && request.SubmitOption switch
        {
            "partial-sellers" => p.Type == "S",
            "partial-buyers" => p.Type != "S",
            _ => true,
        }).ToList();
        foreach (var party in screened)
        {
            statement.Add((analysisId, new StatementModel { ServiceType = party is CompanyModel ? "UBO" : "Filtragem", Balance = -1 }));
        }

        statement.Add((analysisId, new StatementModel { ServiceType = "Analise", Balance = -1 }));

        var result = screeningProvider.Screen(analysisId, request.SubmitOption, screened);
        analysis.SubmitOption = request.SubmitOption;
        analysis.StatusId = Screened;
        analysis.Status = new StatusModel { Name = StatusNames[Screened] };
        analysis.ResultCodeId = result.CodeId;
        analysis.ResultErrorDescription = result.ErrorDescription;
        analysis.ResultRiskScore = result.RiskScore;
        analysis.ResultDocumentName = result.DocumentName;
        reports[analysisId] = result.Report;
        return Succeeded(new BaseResponse());
    }

    public Task<BaseResponse<byte[]>> DownloadResult(int analysisId) =>
        reports.TryGetValue(analysisId, out var report)
            ? Succeeded(new BaseResponse<byte[]> { Value = report })
            : Failed<BaseResponse<byte[]>>($"Analysis {analysisId} has no result.");

    private static Task<BaseResponse<T>> Find<T>(Dictionary<int, T> store, int analysisId) =>
        store.TryGetValue(analysisId, out var value)
            ? Succeeded(new BaseResponse<T> { Value = Copy(value) })
            : NotFound<BaseResponse<T>>(analysisId);

    private static Task<BaseResponse> Replace<T>(Dictionary<int, T> store, int analysisId, T model, Action<T> markValid)
    {
        if (!store.ContainsKey(analysisId))
        {
            return NotFound<BaseResponse>(analysisId);
        }

        var saved = Copy(model);
        markValid(saved);
        store[analysisId] = saved;
        return Succeeded(new BaseResponse());
    }

    private IEnumerable<T> PartiesOf<T>(int analysisId) where T : PartyModel =>
        parties.OfType<T>().Where(p => p.TransactionMoneyLaunderingAnalysisId == analysisId);

    private Task<ListResponse<T>> PartyList<T>(int analysisId) where T : PartyModel =>
        analyses.ContainsKey(analysisId)
            ? Succeeded(new ListResponse<T> { Items = PartiesOf<T>(analysisId).Select(p => Copy(p)).ToList() })
            : NotFound<ListResponse<T>>(analysisId);

    private Task<BaseResponse<T>> PartyById<T>(int analysisId, int id) where T : PartyModel
    {
        var party = PartiesOf<T>(analysisId).FirstOrDefault(p => p.Id == id);
        return party is null ? PartyNotFound<BaseResponse<T>>(analysisId, id) : Succeeded(new BaseResponse<T> { Value = Copy(party) });
    }

    private Task<BaseResponse> PartyAdd<T>(int analysisId, T model) where T : PartyModel
    {
        if (!analyses.ContainsKey(analysisId))
        {
            return NotFound<BaseResponse>(analysisId);
        }

        var saved = Copy(model);
        saved.Id = ++lastId;
        saved.TransactionMoneyLaunderingAnalysisId = analysisId;
        saved.IsValid = true;
        parties.Add(saved);
        return Succeeded(new BaseResponse());
    }

    private Task<BaseResponse> PartyUpdate<T>(int analysisId, T model) where T : PartyModel
    {
        var index = parties.FindIndex(p => p is T && p.Id == model.Id && p.TransactionMoneyLaunderingAnalysisId == analysisId);
        if (index < 0)
        {
            return PartyNotFound<BaseResponse>(analysisId, model.Id);
        }

        var saved = Copy(model);
        saved.IsValid = true;
        parties[index] = saved;
        return Succeeded(new BaseResponse());
    }

    private Task<BaseResponse> PartyDelete<T>(int analysisId, int id) where T : PartyModel =>
        parties.RemoveAll(p => p is T && p.Id == id && p.TransactionMoneyLaunderingAnalysisId == analysisId) > 0
            ? Succeeded(new BaseResponse())
            : PartyNotFound<BaseResponse>(analysisId, id);

    private static bool Matches(string? text, string? key) => text?.Contains(key ?? string.Empty, StringComparison.OrdinalIgnoreCase) == true;

    // Callers get copies, as from a real server, so a page editing a model changes nothing until saved.
    private static T Copy<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value))!;

    private static Task<T> Succeeded<T>(T response) where T : BaseResponse
    {
        response.IsSuccess = true;
        return Task.FromResult(response);
    }

    private static Task<T> Failed<T>(string error) where T : BaseResponse, new() => Task.FromResult(new T { Errors = { error } });

    private static Task<T> NotFound<T>(int analysisId) where T : BaseResponse, new() => Failed<T>($"Analysis {analysisId} not found.");

    private static Task<T> PartyNotFound<T>(int analysisId, int id) where T : BaseResponse, new() =>
        Failed<T>($"Record {id} of analysis {analysisId} not found.");

    private sealed class Data
    {
        public List<Listing> Listings { get; set; } = new();
        public List<ProspectBuyer> ProspectBuyers { get; set; } = new();
        public List<CountryModel> Countries { get; set; } = new();
        public List<ActivityModel> Activities { get; set; } = new();
        public List<ProfessionModel> Professions { get; set; } = new();
        public List<AddressLocationListItem> AddressLocations { get; set; } = new();
        public List<ProductModel> Products { get; set; } = new();
    }

    private sealed class Listing : Prospect
    {
        public string? Description { get; set; }
    }

    private sealed record ProspectBuyer(int Id, int ProspectId);

    private sealed record Invoice(int Id, List<int> Products)
    {
        public bool Paid { get; set; }
    }
}
