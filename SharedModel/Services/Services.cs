/*
 * Contracts of the back-end services the CRM calls. Every method is asynchronous and answers with
 * a BaseResponse or a subclass of it, so success and errors travel in IsSuccess and Errors.
 * IAnalysisService covers a whole analysis: two create methods that answer with an int, reading
 * and updating its details and property, the people and companies on it, lookup lists, products
 * and invoicing, statements, submission, and the result as bytes. Most of its methods take an
 * analysisId. The other interfaces each serve one lookup, and IProspectBuyersService declares
 * nothing.
 */
using Valratra.Meldavo.SharedModel.Models.AddressLocations;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Models.Prospects;
using Valratra.Meldavo.SharedModel.Models.ReferenceData;
using Valratra.Meldavo.SharedModel.Operations;
using Valratra.Meldavo.SharedModel.Operations.AddressLocation;
using Valratra.Meldavo.SharedModel.Operations.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Operations.Prospect;

namespace Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1
{
    public interface IAnalysisService
    {
        Task<BaseResponse<int>> CreateByProspectSellerId(int prospectId);
        Task<BaseResponse<int>> CreateByProspectBuyerId(int prospectBuyerId);
        Task<BaseResponse<DetailModel>> DetailById(int analysisId);
        Task<BaseResponse> Update(int analysisId, DetailModel model);

        /// <summary>
        /// Despite its name, this answers with a single PropertyModel, not a ListResponse.
        /// </summary>
        Task<BaseResponse<PropertyModel>> PropertyList(int analysisId);
        Task<BaseResponse> PropertyUpdate(int analysisId, PropertyModel model);

        Task<ListResponse<PersonModel>> PersonList(int analysisId);
        Task<BaseResponse<PersonModel>> PersonById(int analysisId, int personId);
        Task<BaseResponse> PersonAdd(int analysisId, PersonModel model);
        /// <summary>
        /// Unlike PersonById and PersonDelete, this takes no person id, so the person to change can
        /// only be identified from the model, whose Id comes from PartyModel; CompanyUpdate works
        /// the same way.
        /// </summary>
        Task<BaseResponse> PersonUpdate(int analysisId, PersonModel model);
        Task<BaseResponse> PersonDelete(int analysisId, int personId);

        Task<ListResponse<CompanyModel>> CompanyList(int analysisId);
        Task<BaseResponse<CompanyModel>> CompanyById(int analysisId, int companyId);
        Task<BaseResponse> CompanyAdd(int analysisId, CompanyModel model);
        Task<BaseResponse> CompanyUpdate(int analysisId, CompanyModel model);
        Task<BaseResponse> CompanyDelete(int analysisId, int companyId);

        Task<ListResponse<ActivityModel>> Activities();
        Task<ListResponse<ProfessionModel>> Professions();
        Task<ListResponse<ProductModel>> Products();
        Task<BaseResponse<int>> CreateInvoice(int analysisId, InvoiceRequest request);

        Task<ListResponse<StatementModel>> StatementListByAgency();
        Task<ListResponse<StatementModel>> StatementListById(int analysisId);

        Task<BaseResponse> Submit(int analysisId, SubmitRequest request);
        Task<BaseResponse<byte[]>> DownloadResult(int analysisId);
    }
}

namespace Valratra.Meldavo.SharedModel.Services.ReferenceData.V2
{
    public interface IReferenceDataService
    {
        Task<ListResponse<CountryModel>> Countries();
    }
}

namespace Valratra.Meldavo.SharedModel.Services.AddressLocations.V2
{
    public interface IAddressLocationsService
    {
        Task<ListResponse<AddressLocationListItem>> AddressLocations(ListAddressLocationRequest request);
    }
}

namespace Valratra.Meldavo.SharedModel.Services.Prospects.V2
{
    public interface IProspectsService
    {
        Task<ListResponse<Prospect>> Search(SearchProspectsRequest request);
    }
}

namespace Valratra.Meldavo.SharedModel.Services.ProspectBuyers.V1
{
    /// <summary>
    /// Injected by the Property page, which calls none of it.
    /// </summary>
    public interface IProspectBuyersService
    {
    }
}
