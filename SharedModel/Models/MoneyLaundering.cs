/*
 * Data of a money-laundering analysis as the analysis service passes it: the analysis with its
 * status and result, the property, the seller and buyer parties, and the product, activity,
 * profession and statement lists. People and companies share PartyModel, whose
 * TransactionMoneyLaunderingAnalysisId ties each to one analysis and whose Type marks the side.
 * Apart from PersonModel.GetAge, which derives an age from Birthdate and today's date, the types
 * hold only properties, most of them nullable.
 */
namespace Valratra.Meldavo.SharedModel.Models.MoneyLaundering;

/// <summary>
/// An analysis: the transaction's details, its status and, once screened, the result.
/// </summary>
public class DetailModel
{
    public int StatusId { get; set; }
    public StatusModel? Status { get; set; }
    public bool IsValid { get; set; }
    public string? SubmitOption { get; set; }

    public int? ResultCodeId { get; set; }
    public string? ResultErrorDescription { get; set; }
    public decimal? ResultRiskScore { get; set; }
    public string? ResultDocumentName { get; set; }

    public string? BusinessTypeDescription { get; set; }
    public decimal? ProposalProposedValue { get; set; }
    public decimal? ProposalGuaranteeValue { get; set; }
    public decimal? ProposalValueDueAtContract { get; set; }
    public decimal? ProposalValueDueAtConclusion { get; set; }
    /// <summary>
    /// ProposalHasFinancing is a nullable bool, so besides true and false it can be null; nothing
    /// here ties it to ProposalFinancedValue.
    /// </summary>
    public bool? ProposalHasFinancing { get; set; }
    public decimal? ProposalFinancedValue { get; set; }
    public string? ContractNumber { get; set; }
    public DateTime? ContractDate { get; set; }
    public string? ContractJudicialDistrictName { get; set; }
    public decimal? Price { get; set; }

    public string? AgencySellerName { get; set; }
    public string? AgencySellerCommercialName { get; set; }
    public string? AgencySellerFiscalIdNumber { get; set; }
    public string? AgencySellerLicence { get; set; }
    public string? AgentSellerName { get; set; }
    public string? AgentSellerFiscalIdNumber { get; set; }
    public string? AgencyBuyerName { get; set; }
    public string? AgencyBuyerLicence { get; set; }
    public string? AgencyBuyerFiscalIdNumber { get; set; }
    public string? AgentBuyerName { get; set; }
    public string? AgentBuyerFiscalIdNumber { get; set; }
    public string? ContrahentTypeSeller { get; set; }
    public string? ContrahentTypeBuyer { get; set; }

    public string? OriginOfFunds { get; set; }
    public string? ProvenanceOfFunds { get; set; }
    public string? PurchasingPurpose { get; set; }
    public string? PaymentOptions { get; set; }
}

public class StatusModel
{
    public string? Name { get; set; }
}

/// <summary>
/// What a person and a company of an analysis share: a seller ("S") or a buyer.
/// </summary>
public abstract class PartyModel
{
    public int Id { get; set; }
    /// <summary>
    /// Links the party to its analysis; the analysis service's person and company methods take that
    /// analysis's id beside the model.
    /// </summary>
    public int TransactionMoneyLaunderingAnalysisId { get; set; }
    /// <summary>
    /// Free text: the summary above names "S" for a seller, and nothing here limits the other
    /// values.
    /// </summary>
    public string? Type { get; set; }
    public string? Name { get; set; }
    public string? FiscalIdNumber { get; set; }
    public bool IsValid { get; set; }
}

public class PersonModel : PartyModel
{
    public string? Email { get; set; }
    public DateTime? Birthdate { get; set; }
    public string? BirthPlace { get; set; }
    public string? MaritalStatus { get; set; }
    public int? MaritalLinkId { get; set; }
    public string? DocumentIdType { get; set; }
    public string? DocumentIdNumber { get; set; }
    public DateTime? DocumentIdDueDate { get; set; }
    public bool? Lifelong { get; set; }
    public string? Nationality { get; set; }
    /// <summary>
    /// Up to three further nationalities besides Nationality, held in separate fields rather than a
    /// list.
    /// </summary>
    public string? NationalityOther1 { get; set; }
    public string? NationalityOther2 { get; set; }
    public string? NationalityOther3 { get; set; }
    public int? ProfessionId { get; set; }
    public string? Profession { get; set; }
    public string? Address { get; set; }
    public string? AddressCountry { get; set; }
    public string? FiscalAddress { get; set; }
    public string? FiscalAddressCountry { get; set; }
    public bool? NoEmployer { get; set; }
    public string? Employer { get; set; }

    /// <summary>
    /// Whole years from Birthdate to today; 0 without a birthdate.
    /// </summary>
    public int GetAge()
    {
        // A missing birthdate yields 0, which can't be told apart from a person under one year
        // old.
        if (Birthdate is not DateTime birthdate)
        {
            return 0;
        }

        var today = DateTime.Today;
        // Counts calendar years only; the next line takes one off when this year's birthday is
        // still ahead. Born on 15 June and checked on 1 March 24 years on: age starts at 24, today
        // moved back 24 years is 1 March of the birth year, earlier than 15 June, so the result is
        // 23.
        var age = today.Year - birthdate.Year;
        // Date drops any time of day, so the birthday itself already counts. Someone born on 29
        // February turns a year older only on 1 March in non-leap years, because 28 February moved
        // back to the birth year is still before the birthdate.
        return birthdate.Date > today.AddYears(-age) ? age - 1 : age;
    }
}

public class CompanyModel : PartyModel
{
    public string? ActivityCode { get; set; }
    public string? Country { get; set; }
    public string? Location { get; set; }
}

public class PropertyModel
{
    public int Id { get; set; }
    public bool IsValid { get; set; }
    public string? PhotoUrl { get; set; }
    public string? AgentName { get; set; }
    public string? ContractNumber { get; set; }
    public decimal? SellingPrice { get; set; }
    public string? Description { get; set; }
    public string? PropertyTypeDescription { get; set; }
    public string? PropertySubTypeDescription { get; set; }
    public string? LegalClassificationTypeDescription { get; set; }
    public string? AddressStreetName { get; set; }
    public string? AddressBuildingNumber { get; set; }
    public string? AddressFloorNumber { get; set; }
    public string? AddressPostalCode { get; set; }
    public string? AddressLocality { get; set; }
    public string? AddressLocationLevelFullName { get; set; }
    public int? PropertyTotalBedrooms { get; set; }
    public int? PropertyTotalRooms { get; set; }
    public int? PropertyTotalWc { get; set; }
    public decimal? PropertyNetArea { get; set; }
    public decimal? PropertyGrossArea { get; set; }
    public string? BuildingPassbookNumber { get; set; }
}

/// <summary>
/// A service that can be bought: Code is TMLUBO, TMLFILTRAGEM or TMLANALISE.
/// </summary>
public class ProductModel
{
    public int Id { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public int Units { get; set; }
    public decimal? Price { get; set; }
}

public class ActivityModel
{
    /// <summary>
    /// Unlike ProfessionModel and ProductModel, whose ids are ints, this id is a string.
    /// </summary>
    public string? Id { get; set; }
    public string? Name { get; set; }
}

public class ProfessionModel
{
    public int Id { get; set; }
    public string? Name { get; set; }
}

/// <summary>
/// One entry of a statement: units credited (positive) or used (negative) of a service type,
/// "UBO", "Filtragem" or "Analise".
/// </summary>
public class StatementModel
{
    /// <summary>
    /// The units left of a service type are the sum of its entries' Balance: a credit of 10 and two
    /// uses of -1 leave 8.
    /// </summary>
    public string? ServiceType { get; set; }
    public int Balance { get; set; }
}
