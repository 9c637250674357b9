/*
 * Checks the branches and error paths of the AML pages: missing permission, refused service
 * answers, invalid forms, the masterId 2 variant, the overview's totals, the VAT sum, tax-number
 * warnings and the spouse field. Each test's IAnalysisService is a DispatchProxy spy that forwards
 * calls to the in-memory back end, so a test can see which service methods a page called and can
 * force the answer of a named method. Pages are reached through the example's Home page, or
 * rendered alone by RenderPage when a parameter such as Permission must be set directly. Seeding
 * still goes straight to the back end, which the spy does not record.
 */
using System.Reflection;
using Blazored.Toast;
using Bunit;
using Bunit.Rendering;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Stubs.Backend;
using Valratra.Meldavo.CRM.MoneyLaundering.View;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Operations;
using Valratra.Meldavo.SharedModel.Operations.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1;

namespace Valratra.Meldavo.CRM.MoneyLaundering.Tests;

/// <summary>
/// The branches and error paths the jobs rest on.
/// </summary>
public class RuleTests : CrmTestContext
{
    private readonly AnalysisServiceSpy spy;

    public RuleTests()
    {
        // DispatchProxy.Create builds a type that derives from AnalysisServiceSpy and implements
        // IAnalysisService; the compiler does not see that relation, so the cast goes through
        // object.
        var service = DispatchProxy.Create<IAnalysisService, AnalysisServiceSpy>();
        spy = (AnalysisServiceSpy)(object)service;
        // The base constructor has already run AddCrmServices, so this registration is the last
        // one, and it is the one DI returns for IAnalysisService.
        Services.AddSingleton(provider =>
        {
            // The back end can only be reached through the provider, so the target is set when the
            // service is first resolved, before any call can reach Invoke.
            spy.Target = provider.GetRequiredService<InMemoryBackend>();
            return service;
        });
    }

    /// <summary>Renders one AML page with the toasts beside it, as the example's page does.</summary>
    private IRenderedComponent<ContainerFragment> RenderPage(Type page, params (string Name, object? Value)[] parameters) =>
        Render(builder =>
        {
            // BlazoredToasts is rendered beside the page so that the toasts the page raises appear
            // in the markup the test reads.
            builder.OpenComponent<BlazoredToasts>(0);
            builder.CloseComponent();
            builder.OpenComponent(1, page);
            foreach (var (name, value) in parameters)
            {
                builder.AddAttribute(2, name, value);
            }

            builder.CloseComponent();
        });

    /// <summary>
    /// Each page is paired with the error text it shows without permission; Detail's text is worded
    /// differently from the others.
    /// </summary>
    public static TheoryData<Type, string> Pages => new()
    {
        { typeof(View.Index), "Erro: Não tem permissão de acesso" },
        { typeof(Detail), "Erro: No permission" },
        { typeof(Person), "Erro: Não tem permissão de acesso" },
        { typeof(Company), "Erro: Não tem permissão de acesso" },
        { typeof(Property), "Erro: Não tem permissão de acesso" },
        { typeof(Services), "Erro: Não tem permissão de acesso" },
    };

    [Theory]
    [MemberData(nameof(Pages))]
    public void Without_permission_a_page_shows_its_error_and_the_spinner_and_calls_nothing(Type page, string error)
    {
        // The analysis is created in the back end directly, which the spy does not record, so
        // Calls starts empty.
        var id = NewAnalysis();
        var cut = RenderPage(page, ("AnalysisId", id), ("Permission", false));

        Assert.Contains(error, cut.Markup);
        // The spinner stays and no input is rendered, which shows the page stopped before loading
        // anything.
        Assert.NotNull(cut.Find(".spinner-border"));
        Assert.Empty(cut.FindAll("select, input"));
        Assert.Empty(spy.Calls);
    }

    [Fact]
    public async Task A_refused_answer_shows_the_services_errors()
    {
        // An id with no analysis gives the back end's error, and the page falls back to its start,
        // with Add Business.
        var cut = OpenHome("?analysisId=99");
        Assert.Contains("Error: Analysis 99 not found.", cut.Markup);
        Assert.NotNull(Link(cut, "Add Business"));

        var id = NewAnalysis();
        // The forced answer must have the method's return type, a task of BaseResponse; its errors
        // show in one toast, joined by a comma.
        spy.Answers["CompanyAdd"] = Task.FromResult(new BaseResponse { Errors = ["Company number taken", "Try later"] });
        cut = OpenHome($"?analysisId={id}");
        Link(cut, "Add Company").Click();
        FillCompany(cut);
        Link(cut, "Save").Click();

        Assert.Contains("Action!: Company number taken, Try later", cut.Markup);
        // After a refused save, the form keeps what was typed.
        Assert.Equal("Norte Lda", cut.Find("input[placeholder='Name']").GetAttribute("value"));
        // The spy answered without forwarding the call, so the back end holds no company.
        Assert.Empty((await Backend.CompanyList(id)).Items);
    }

    /// <summary>
    /// Each row names the link that opens a form, the toast an empty save shows, and the service
    /// method that must not be called.
    /// </summary>
    [Theory]
    [InlineData("Update details", "Action!: Required Fields", "Update")]
    [InlineData("Edit", "Add property: Por favor preencha os campos obrigatórios", "PropertyUpdate")]
    [InlineData("Add Person", "Add person: Por favor preencha os campos obrigatórios", "PersonAdd")]
    [InlineData("Add Company", "Action!: Por favor preencha os campos obrigatórios", "CompanyAdd")]
    public void An_invalid_form_shows_the_required_fields_and_saves_nothing(string form, string toast, string save)
    {
        var cut = OpenHome($"?analysisId={NewAnalysis()}");
        Link(cut, form).Click();
        // Save is clicked on the form just as it opened, without filling anything.
        Link(cut, "Save").Click();

        Assert.Contains(toast, cut.Markup);
        Assert.Contains("Required Field", cut.Find(".validation-message").TextContent);
        // Validation stops the save before the page calls the service.
        Assert.DoesNotContain(save, spy.Calls);
    }

    [Fact]
    public async Task With_master_id_2_the_tax_numbers_are_not_asked()
    {
        var id = NewAnalysis();
        // masterId=2 in the query switches the Detail and Person forms to their variant without
        // tax-number inputs.
        var cut = OpenHome($"?analysisId={id}&masterId=2");

        Link(cut, "Update details").Click();
        // The ^= selector matches both tax-number inputs, whose placeholders start with the same
        // words.
        Assert.Empty(cut.FindAll("input[placeholder^='Fiscal Identification Number']"));
        FillDetail(cut);
        Link(cut, "Save").Click();
        var detail = (await Backend.DetailById(id)).Value!;
        // The four hidden tax numbers are stored as N/A.
        Assert.All(new[] { detail.AgencySellerFiscalIdNumber, detail.AgencyBuyerFiscalIdNumber, detail.AgentSellerFiscalIdNumber, detail.AgentBuyerFiscalIdNumber }, number => Assert.Equal("N/A", number));

        Link(cut, "Add Person").Click();
        Assert.Empty(cut.FindAll("input[placeholder='Fiscal ID No']"));
        FillPerson(cut, "passport", "AB1234567");
        Link(cut, "Save").Click();
        // With no tax-number input of its own, the person's FiscalIdNumber takes the document
        // number that FillPerson typed.
        Assert.Equal("AB1234567", Assert.Single((await Backend.PersonList(id)).Items).FiscalIdNumber);
    }

    [Fact]
    public async Task The_overview_shows_agency_totals_this_analysis_totals_negated_and_the_forecast()
    {
        var id = NewAnalysis();
        AddParties(id, new PersonModel { Type = "S" }, new PersonModel { Type = "B" }, new CompanyModel { Type = "B" });
        // A paid invoice for products 2, 3 and 4 under id 0 sets the totals to UBO 20, Filtragem
        // 10 and Analise 5, as asserted below.
        Backend.MarkInvoicePaid((await Backend.CreateInvoice(0, new InvoiceRequest { Products = [2, 3, 4] })).Value);
        // This analysis's statement is forced to UBO -1, Filtragem -2 and a line of another
        // service type.
        spy.Answers["StatementListById"] = Task.FromResult(new ListResponse<StatementModel>
        {
            IsSuccess = true,
            Items = [new() { ServiceType = "UBO", Balance = -1 }, new() { ServiceType = "Filtragem", Balance = -2 }, new() { ServiceType = "Other", Balance = -5 }],
        });

        var cut = OpenHome($"?analysisId={id}");

        Assert.Contains("UBO: 20, Filtragem: 10, Analise: 5", cut.Markup);
        // The difference shows this analysis's balances negated: UBO -1 gives 1 and Filtragem -2
        // gives 2; Analise has no line, so it shows 0, and the Other line is not shown.
        Assert.Contains("Difference: UBO 1, Filtragem 2, Analise 0", cut.Markup);
        Assert.Contains("Companies: 0, Persons: 0, Property: 1", cut.Markup);
    }

    [Fact]
    public void Services_add_23_percent_vat_and_count_a_product_once()
    {
        var cut = OpenHome();
        Link(cut, "Save").Click();
        // Checking product 1 twice must count it once: 50,00 € plus product 3's 40,00 € make 90,00
        // €, and 90 × 1.23 = 110,70 €.
        Set(cut, "#product-1", true);
        Set(cut, "#product-1", true);
        Set(cut, "#product-3", true);
        Assert.Matches(@"Amount 90,00 €.*VAT number 23%.*Total 110,70 €", cut.Markup);

        // Without product 1, only 40,00 € remains, and 40 × 1.23 = 49,20 €.
        Set(cut, "#product-1", false);
        Assert.Matches(@"Amount 40,00 €.*Total 49,20 €", cut.Markup);

        Set(cut, "#product-3", false);
        // With no product checked, Payment is disabled.
        Assert.Contains("disabled", Link(cut, "Payment").ClassName);
    }

    [Fact]
    public void Tax_number_warnings_ask_a_person_for_1_2_or_3_and_a_company_for_5()
    {
        var cut = OpenHome($"?analysisId={NewAnalysis()}");
        Link(cut, "Add Person").Click();
        // The check runs when the input loses focus, hence the Blur after each change; for a
        // person, numbers starting with 1, 2 or 3 pass, and only 512345678 warns, which gives one
        // toast.
        foreach (var number in new[] { "123456789", "223456789", "323456789", "512345678" })
        {
            Set(cut, "input[placeholder='Fiscal ID No']", number);
            cut.Find("input[placeholder='Fiscal ID No']").Blur();
        }

        Assert.Single(cut.FindAll(".blazored-toast"));
        Assert.Contains("Add person: ATENÇÃO: Deve introduzir um nif individual.", cut.Markup);

        Link(cut, "Back").Click();
        Link(cut, "Add Company").Click();
        // For a company the rule is reversed: 512345678 passes and 123456789 warns.
        foreach (var number in new[] { "512345678", "123456789" })
        {
            Set(cut, "input[placeholder='NIPC']", number);
            cut.Find("input[placeholder='NIPC']").Blur();
        }

        // There are two toasts because the person's warning is still shown beside the company's.
        Assert.Equal(2, cut.FindAll(".blazored-toast").Count);
        Assert.Contains("Action!: ATENÇÃO: Deve introduzir um nif de empresa.", cut.Markup);
    }

    [Fact]
    public async Task The_spouse_is_asked_for_maried_and_cleared_for_another_status()
    {
        var id = NewAnalysis();
        // The seeded buyer is the only other person, so it is the one the new seller can be linked
        // to.
        AddParties(id, new PersonModel { Name = "Rui Silva", Type = "B" });
        var spouse = Assert.Single((await Backend.PersonList(id)).Items).Id;
        var cut = OpenHome($"?analysisId={id}");

        Link(cut, "Add Person").Click();
        FillPerson(cut, "passport", "AB1234567");
        Set(cut, "input[placeholder='Fiscal ID No']", "123456789");
        // The marital status value is spelled maried, as the select's option is; choosing it shows
        // the spouse select, which then becomes the second select.
        Set(cut, "select", "maried");
        Set(cut, "select", spouse.ToString(), 1);
        Link(cut, "Save").Click();
        var person = (await Backend.PersonList(id)).Items.Single(p => p.Name == "Ana Silva");
        Assert.Equal(spouse, person.MaritalLinkId);

        Link(cut, "Edit").Click();
        // The spouse select offers an empty option and the other person only, not the person being
        // edited.
        Assert.Equal(["", spouse.ToString()], cut.FindAll("select")[1].Children.Select(o => o.GetAttribute("value")));
        Set(cut, "select", "divorced");
        // Choosing divorced removes the spouse select, which leaves nine selects.
        Assert.Equal(9, cut.FindAll("select").Count);
        Link(cut, "Save").Click();

        // Saving with another status clears the stored spouse link.
        Assert.Null((await Backend.PersonById(id, person.Id)).Value!.MaritalLinkId);
    }
}
