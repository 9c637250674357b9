/*
 * Drives the example's Home page the way a user would, one test for each job of the AML pages, and
 * checks both the rendered markup and what the in-memory back end then holds. OpenHome moves
 * between pages through the query string, while Link, Set and Search click links, change inputs
 * and pick the first typeahead result. Data a test needs but does not exercise is put straight
 * into the back end with NewAnalysis, AddParties or SubmittableAnalysis, so only the job under
 * test passes through the controls. Saves are checked by reading the back end, not only the page.
 */
using Bunit;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Operations.MoneyLaundering;

namespace Valratra.Meldavo.CRM.MoneyLaundering.Tests;

/// <summary>
/// One test for each job of the AML pages, from the example's page as a user does it.
/// </summary>
public class JobTests : CrmTestContext
{
    [Fact]
    public async Task Start_an_analysis_from_a_listing()
    {
        // Opened with no query, the page has no analysis yet and offers Add Business.
        var cut = OpenHome();
        Link(cut, "Add Business").Click();
        // The search text is lower case, yet it finds the listing whose contract number is stored
        // in upper case, as checked below.
        Search(cut, "lis-2024-0002");
        // The listing's price must show before Create, which proves the search result was really
        // picked.
        Assert.Contains("540 000,00 €", cut.Markup);
        Link(cut, "Create").Click();

        // The analysis Create makes is the first in this test's back end, so it is read back as id
        // 1.
        var detail = await Backend.DetailById(1);
        Assert.Equal("LIS-2024-0002", detail.Value!.ContractNumber);
        // The Add Person link shows that the page has moved on to the new analysis's overview.
        Assert.NotNull(Link(cut, "Add Person"));
        Assert.Contains("Bruno Costa", cut.Markup);
        Assert.Contains("LIS-2024-0002", cut.Markup);
    }

    [Fact]
    public async Task Open_an_analysis_from_a_seller_or_a_buyer_prospect()
    {
        // Seller prospect 4 and buyer prospect 2 each open an analysis through the query string,
        // and each must show its own contract number.
        var cut = OpenHome("?prospectSellerId=4");
        Assert.Contains("OPO-2024-0004", cut.Markup);

        cut = OpenHome("?prospectBuyerId=2");
        Assert.Contains("OPO-2024-0003", cut.Markup);
        // The buyer prospect's analysis is stored under id 3 with the contract number the page
        // showed.
        Assert.Equal("OPO-2024-0003", (await Backend.DetailById(3)).Value!.ContractNumber);
    }

    [Fact]
    public void See_an_analysis_overview()
    {
        var id = NewAnalysis();
        // Both parties are put into the back end directly, so only the overview is exercised.
        AddParties(id, new PersonModel { Name = "Ana Silva", Email = "ana@example.pt", Type = "S" }, new CompanyModel { Name = "Norte Lda", Type = "B" });

        var cut = OpenHome($"?analysisId={id}");

        // The \s* in these patterns lets whatever whitespace the markup leaves between elements
        // sit between the texts; .* skips what stands between the seller's email and the buyer
        // agent, who shows as N/D.
        var stakeholders = cut.Find(".vl-right").TextContent;
        Assert.Matches(@"Seller Agents\s*Ana Ribeiro\s*Seller Client\s*Ana Silva\s*ana@example.pt.*Buyer Agent\s*N/D\s*Buyer Client\s*Norte Lda", stakeholders);
        // The second .col-md-6 block holds the transaction.
        var transaction = cut.FindAll(".col-md-6")[1].TextContent;
        Assert.Matches(@"Apartment\s*T2\s*LIS-2024-0001\s*285 000,00 €\s*Two-bedroom flat", transaction);
        // No services have been bought yet, so every counter is 0.
        Assert.Contains("UBO: 0, Filtragem: 0, Analise: 0", cut.Markup);
        Assert.Contains("Companies: 1, Persons: 1, Property: 1", cut.Markup);
    }

    [Fact]
    public async Task Update_the_details()
    {
        var id = NewAnalysis();
        var cut = OpenHome($"?analysisId={id}");
        Link(cut, "Update details").Click();
        FillDetail(cut);
        // Each tax-number input appears twice on the Detail form, and the loop fills both copies
        // by index 0 and 1; with masterId 2 they are not shown at all, as RuleTests checks.
        for (var index = 0; index < 2; index++)
        {
            Set(cut, "input[placeholder='Fiscal Identification Number']", "501234567", index);
            Set(cut, "input[placeholder='Fiscal Identification Number (NIF)']", "123456789", index);
        }

        Link(cut, "Save").Click();

        // Read back from the back end: the value typed as the text 1000 must be stored as the
        // number 1000.
        var detail = (await Backend.DetailById(id)).Value!;
        Assert.True(detail.IsValid);
        Assert.Equal("Sale", detail.BusinessTypeDescription);
        Assert.Equal(1000, detail.ProposalProposedValue);
        // Once the details are valid, the area around the warning button no longer says Invalid
        // model.
        Assert.DoesNotContain("Invalid model", cut.Find(".btn-warning").ParentElement!.TextContent);
    }

    [Fact]
    public async Task Edit_the_property()
    {
        var id = NewAnalysis();
        var cut = OpenHome($"?analysisId={id}");
        // The property's Edit link is the last one on the overview, whereas Link would take the
        // first; unlike Link, this compares the text without trimming it.
        cut.FindAll("a").Last(a => a.TextContent == "Edit").Click();
        foreach (var field in new[] { "No", "Street", "Floor", "State", "City", "Passbook Number", "Property classification" })
        {
            Set(cut, $"input[placeholder='{field}']", field + " 1");
        }

        foreach (var field in new[] { "Total of Bedrooms", "Total of Rooms", "Total of Bathrooms" })
        {
            Set(cut, $"input[placeholder='{field}']", "2");
        }

        // Two inputs share the m2 placeholder; the second feeds PropertyGrossArea, as the
        // assertion of 95 shows.
        Set(cut, "input[placeholder='m2']", "80");
        Set(cut, "input[placeholder='m2']", "95", 1);
        // Picks the first location found for bonfim, which is stored under its full name Porto,
        // Porto, Bonfim.
        Search(cut, "bonfim");
        Link(cut, "Save").Click();

        var property = (await Backend.PropertyList(id)).Value!;
        Assert.True(property.IsValid);
        Assert.Equal("Porto, Porto, Bonfim", property.AddressLocationLevelFullName);
        Assert.Equal(2, property.PropertyTotalRooms);
        Assert.Equal(95, property.PropertyGrossArea);
        Assert.NotNull(Link(cut, "Add Person"));
    }

    [Fact]
    public async Task Add_or_edit_a_person()
    {
        var id = NewAnalysis();
        var cut = OpenHome($"?analysisId={id}");
        Link(cut, "Add Person").Click();
        // A blank form for a new person carries the heading New Person.
        Assert.Equal("New Person", cut.Find("h4").TextContent);
        FillPerson(cut, "citizencard", "12345678 9 ZZ1");
        Set(cut, "input[placeholder='Fiscal ID No']", "123456789");
        Link(cut, "Save").Click();

        var saved = Assert.Single((await Backend.PersonList(id)).Items);
        // Comparing one tuple checks all four fields in a single assertion; Nationality and
        // ProfessionId come from the selects that FillPerson sets at index 2 and 6.
        Assert.Equal(("Ana Silva", "123456789", "PRT", 1), (saved.Name, saved.FiscalIdNumber, saved.Nationality, saved.ProfessionId));

        // Link takes the first Edit link, the person's, because the property's comes last.
        Link(cut, "Edit").Click();
        // The edit form comes back filled in from the stored person.
        Assert.Equal("Ana Silva", cut.Find("input[placeholder='Name']").GetAttribute("value"));
        Set(cut, "input[placeholder='Name']", "Ana Sousa");
        Link(cut, "Save").Click();

        // Single proves that the edit replaced the person instead of adding a second one.
        Assert.Equal("Ana Sousa", Assert.Single((await Backend.PersonList(id)).Items).Name);
        Assert.Contains("Ana Sousa", cut.Markup);
    }

    [Fact]
    public async Task Add_or_edit_a_company()
    {
        var id = NewAnalysis();
        var cut = OpenHome($"?analysisId={id}");
        Link(cut, "Add Company").Click();
        FillCompany(cut);
        Link(cut, "Save").Click();

        var saved = Assert.Single((await Backend.CompanyList(id)).Items);
        // Location comes from FillCompany's search for porto, and Country from its second select.
        Assert.Equal(("Norte Lda", "B", "68100", "Porto, Porto, Bonfim", "ESP"), (saved.Name, saved.Type, saved.ActivityCode, saved.Location, saved.Country));

        Link(cut, "Edit").Click();
        // When editing, the typeahead shows the stored location as its selection.
        Assert.Contains("Porto, Porto, Bonfim", cut.Find(".blazored-typeahead__selected").TextContent);
        Set(cut, "input[placeholder='Name']", "Norte SA");
        Link(cut, "Save").Click();

        Assert.Equal("Norte SA", Assert.Single((await Backend.CompanyList(id)).Items).Name);
    }

    [Fact]
    public async Task Remove_a_person_and_a_company()
    {
        var id = NewAnalysis();
        // The overview lists the person's Remove link before the company's, so each Link call
        // below removes one party in turn.
        AddParties(id, new PersonModel { Name = "Ana Silva", Type = "S" }, new CompanyModel { Name = "Norte Lda", Type = "B" });
        var cut = OpenHome($"?analysisId={id}");

        Link(cut, "Remove").Click();
        Assert.Equal("Person confirmation", cut.Find(".modal-title").TextContent);
        // The footer link confirms the removal.
        cut.Find(".modal-footer a").Click();
        // After each removal the page must leave its loading state instead of staying on the
        // spinner.
        Assert.False(cut.FindComponent<View.Index>().Instance.Loading);
        Link(cut, "Remove").Click();
        Assert.Equal("Company confirmation", cut.Find(".modal-title").TextContent);
        cut.Find(".modal-footer a").Click();
        Assert.False(cut.FindComponent<View.Index>().Instance.Loading);

        Assert.Empty((await Backend.PersonList(id)).Items);
        Assert.Empty((await Backend.CompanyList(id)).Items);
        // No confirmation dialog is left open.
        Assert.Empty(cut.FindAll(".modal"));
        Assert.DoesNotContain("Norte Lda", cut.Markup);
    }

    [Fact]
    public async Task Buy_services()
    {
        var id = NewAnalysis();
        AddParties(id, new PersonModel { Name = "Ana Silva", Type = "S" });
        var cut = OpenHome($"?analysisId={id}");
        // From the overview, Save leads to the services list; Skip(1) leaves out the first strong
        // element, so only the product names are compared.
        Link(cut, "Save").Click();
        Assert.Equal(["UBO pack 5", "UBO pack 20", "Screening pack 10", "Analysis pack 5"], cut.FindAll("strong").Skip(1).Select(s => s.TextContent));
        Set(cut, "#product-2", true);
        Set(cut, "#product-4", true);
        // With the 23% VAT that RuleTests checks, products 2 and 4 cost 280,00 € together, and 280
        // × 1.23 = 344,40 €.
        Assert.Contains("Total 344,40 €", cut.Markup);
        Link(cut, "Payment").Click();

        // The invoice is created but not paid, so nothing is booked on the agency's statement yet.
        Assert.Contains("Invoice 4 is awaiting payment.", cut.Markup);
        Assert.Empty((await Backend.StatementListByAgency()).Items);
        Link(cut, "Back to the analysis").Click();
        // Submit stays disabled after the unpaid purchase.
        Assert.Contains("disabled", Link(cut, "Submit").ClassName);
    }

    [Fact]
    public async Task Submit_the_analysis()
    {
        // SubmittableAnalysis prepares a valid, paid analysis, so the test can go straight to
        // Submit.
        var id = SubmittableAnalysis();
        var cut = OpenHome($"?analysisId={id}");
        Link(cut, "Submit").Click();
        // Picks the submit option in the dialog; the footer link then confirms it.
        Set(cut, "input[type=radio][value=partial-sellers]", "partial-sellers");
        cut.Find(".modal-footer a").Click();

        Assert.Contains("Submit: Success", cut.Markup);
        // .* does not cross line breaks, so the newlines are replaced first to let the pattern
        // span the whole result block.
        Assert.Matches(@"resultCodeId: 0.*errorDescription: .*Risk Score: 0.*Document: aml-analysis-1.pdf", cut.Markup.Replace("\n", " "));
        var booked = (await Backend.StatementListById(id)).Items;
        // Submitting books one Filtragem unit and one Analise unit, bought with products 3 and 4
        // in SubmittableAnalysis.
        Assert.Equal(["Filtragem -1", "Analise -1"], booked.Select(e => $"{e.ServiceType} {e.Balance}"));
        // The option picked in the dialog is stored on the analysis.
        Assert.Equal("partial-sellers", (await Backend.DetailById(id)).Value!.SubmitOption);
    }

    [Fact]
    public async Task Read_the_result_and_download_its_pdf()
    {
        var id = SubmittableAnalysis();
        // The analysis is submitted through the back end, so the page opens on an analysis that
        // already has a result.
        await Backend.Submit(id, new SubmitRequest { SubmitOption = "full" });
        // bUnit's JS interop is strict by default, so the page's saveAsFile2 call must be planned;
        // the setup also records the arguments of that call.
        var save = JSInterop.Setup<object>("saveAsFile2", _ => true);
        var cut = OpenHome($"?analysisId={id}");
        Assert.Contains("Document: aml-analysis-1.pdf", cut.Markup);
        Link(cut, "Download").Click();

        var arguments = Assert.Single(save.Invocations).Arguments;
        // The file name is four lower-case hexadecimal characters followed by .pdf.
        Assert.Matches(@"^[0-9a-f]{4}\.pdf$", (string)arguments[0]!);
        Assert.Equal("application/pdf", arguments[1]);
        // The third argument is the file's content in Base64; once decoded, it must equal the
        // bytes the back end's DownloadResult returns.
        var pdf = Convert.FromBase64String((string)arguments[2]!);
        Assert.Equal((await Backend.DownloadResult(id)).Value, pdf);
        // %PDF is how every PDF file starts.
        Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
    }

    /// <summary>A valid analysis with a seller person, a buyer company and a paid balance.</summary>
    private int SubmittableAnalysis()
    {
        // Each call below blocks on its task, because this helper is not async.
        var id = NewAnalysis();
        // The stored detail and property are saved back as they are, through the back end's update
        // calls.
        Backend.Update(id, Backend.DetailById(id).Result.Value!).Wait();
        Backend.PropertyUpdate(id, Backend.PropertyList(id).Result.Value!).Wait();
        AddParties(id, new PersonModel { Name = "Ana Silva", Type = "S", Nationality = "PRT" }, new CompanyModel { Name = "Norte Lda", Type = "B", Country = "ESP" });
        // Products 1, 3 and 4 are invoiced and the invoice is marked paid, which gives the balance
        // that Submit_the_analysis expects one Filtragem and one Analise unit to be taken from.
        Backend.MarkInvoicePaid(Backend.CreateInvoice(id, new InvoiceRequest { Products = [1, 3, 4] }).Result.Value);
        return id;
    }
}
