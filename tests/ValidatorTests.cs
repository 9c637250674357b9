/*
 * Checks the FluentValidation rules of the person, detail, company and property models, taking
 * each validator from a container built with the example's registrations and the real localizer,
 * so the messages compared are the ones the pages show. One provider is built once and shared by
 * every test. Person gives a model that passes every rule, and each test changes one or two fields
 * and reads, through Errors, only the messages for the property under test.
 */
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;
using Example;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;

namespace Valratra.Meldavo.CRM.MoneyLaundering.Tests;

/// <summary>
/// The validators' rules, each validator taken from DI with the real localizer, as the pages get it.
/// </summary>
public class ValidatorTests
{
    /// <summary>
    /// The message that every required rule gives.
    /// </summary>
    private const string Required = "Required Field";

    private static readonly IServiceProvider Services = new ServiceCollection()
        .AddLogging()
        .AddCrmServices()
        .BuildServiceProvider();

    /// <summary>
    /// Keeps only the messages for one property, in the order the validator produced them, so a
    /// test can compare the exact list.
    /// </summary>
    private static List<string> Errors<T>(T model, string property) =>
        Services.GetRequiredService<IValidator<T>>().Validate(model).Errors
            .Where(e => e.PropertyName == property).Select(e => e.ErrorMessage).ToList();

    /// <summary>
    /// A birthdate exactly 18 years back and a due date of today sit on the limits of their rules
    /// and still pass, so a test can break either one by a single day.
    /// </summary>
    private static PersonModel Person() => new()
    {
        Name = "Ana Silva", FiscalIdNumber = "123456789", Type = "S", Nationality = "PRT",
        DocumentIdType = "citizencard", DocumentIdNumber = "00000000 0 ZZ4", DocumentIdDueDate = DateTime.Today,
        BirthPlace = "Lisboa", Address = "Rua A", AddressCountry = "PRT", FiscalAddress = "Rua A", FiscalAddressCountry = "PRT",
        Birthdate = DateTime.Today.AddYears(-18), NoEmployer = true, ProfessionId = 1, MaritalStatus = "single",
    };

    [Fact]
    public void Person_citizen_card_number_is_7_to_14_letters_digits_or_spaces()
    {
        var person = Person();
        Assert.True(Services.GetRequiredService<IValidator<PersonModel>>().Validate(person).IsValid);

        // Hyphens and a length under seven fail the citizen card format.
        person.DocumentIdNumber = "12-34";
        Assert.Equal(["Número inválido. Exemplo 00000000 0 ZZ4"], Errors(person, "DocumentIdNumber"));

        // The format applies only to citizen cards, so the same number is accepted for a passport.
        person.DocumentIdType = "passport";
        Assert.Empty(Errors(person, "DocumentIdNumber"));

        // An empty number gives only the required message, not the format one as well.
        person.DocumentIdNumber = "";
        Assert.Equal([Required], Errors(person, "DocumentIdNumber"));
    }

    [Fact]
    public void Person_document_due_date_is_today_or_later_unless_lifelong()
    {
        var person = Person();
        person.DocumentIdDueDate = DateTime.Today.AddDays(-1);
        Assert.Equal(["Document Due Date must be greater than or equal today!"], Errors(person, "DocumentIdDueDate"));

        // A missing due date is required unless Lifelong is true.
        person.DocumentIdDueDate = null;
        Assert.Equal([Required], Errors(person, "DocumentIdDueDate"));

        person.Lifelong = true;
        Assert.Empty(Errors(person, "DocumentIdDueDate"));
    }

    [Fact]
    public void Person_is_18_or_older()
    {
        var person = Person();
        // One day short of 18 years fails.
        person.Birthdate = DateTime.Today.AddYears(-18).AddDays(1);
        Assert.Equal(["Person must be greater than 18 years old!"], Errors(person, "Birthdate"));

        person.Birthdate = null;
        Assert.Equal([Required], Errors(person, "Birthdate"));
    }

    [Fact]
    public void Person_employer_is_required_only_when_no_employer_is_false()
    {
        var person = Person();
        person.NoEmployer = false;
        Assert.Equal([Required], Errors(person, "Employer"));

        // Only false asks for an employer; null does not.
        person.NoEmployer = null;
        Assert.Empty(Errors(person, "Employer"));
    }

    [Fact]
    public void Detail_financed_value_is_required_only_with_financing()
    {
        var detail = new DetailModel { ProposalHasFinancing = true };
        Assert.Equal([Required], Errors(detail, "ProposalFinancedValue"));

        // Zero counts as a given value; only a missing one fails.
        detail.ProposalFinancedValue = 0;
        Assert.Empty(Errors(detail, "ProposalFinancedValue"));

        // Without financing, no financed value is asked for.
        detail = new DetailModel { ProposalHasFinancing = false };
        Assert.Empty(Errors(detail, "ProposalFinancedValue"));
    }

    [Fact]
    public void Company_and_property_require_their_fields()
    {
        var companyErrors = Services.GetRequiredService<IValidator<CompanyModel>>().Validate(new CompanyModel()).Errors;
        // The lists are compared in order, so each field must fail exactly once, in the
        // validator's rule order, and only with the required message.
        Assert.Equal(["Name", "FiscalIdNumber", "Type", "ActivityCode", "Country"], companyErrors.Select(e => e.PropertyName));
        Assert.All(companyErrors, e => Assert.Equal(Required, e.ErrorMessage));

        var propertyErrors = Services.GetRequiredService<IValidator<PropertyModel>>().Validate(new PropertyModel()).Errors;
        Assert.Equal(
            ["LegalClassificationTypeDescription", "PropertyTypeDescription", "PropertySubTypeDescription", "AddressStreetName",
             "AddressBuildingNumber", "AddressFloorNumber", "AddressPostalCode", "AddressLocality", "AddressLocationLevelFullName",
             "PropertyTotalBedrooms", "PropertyTotalRooms", "PropertyTotalWc", "PropertyNetArea", "PropertyGrossArea", "BuildingPassbookNumber"],
            propertyErrors.Select(e => e.PropertyName));
        Assert.All(propertyErrors, e => Assert.Equal(Required, e.ErrorMessage));
    }
}
