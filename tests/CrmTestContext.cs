using AngleSharp.Dom;
using Bunit;
using Example;
using Example.Components.Pages;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Stubs.Backend;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;

namespace Valratra.Meldavo.CRM.MoneyLaundering.Tests;

/// <summary>
/// A bUnit context with the example's registrations, where a test opens the example's page as a user
/// would and drives the AML pages through their controls.
/// </summary>
public abstract class CrmTestContext : BunitContext
{
    protected CrmTestContext()
    {
        Services.AddCrmServices();
    }

    protected InMemoryBackend Backend => Services.GetRequiredService<InMemoryBackend>();

    protected IRenderedComponent<Home> OpenHome(string query = "")
    {
        Services.GetRequiredService<NavigationManager>().NavigateTo("/" + query);
        return Render<Home>();
    }

    protected static IElement Link(IRenderedComponent<IComponent> cut, string text) =>
        cut.FindAll("a").First(a => a.TextContent.Trim() == text);

    protected static void Set(IRenderedComponent<IComponent> cut, string selector, object value, int index = 0) =>
        cut.FindAll(selector)[index].Change(value);

    protected static void Search(IRenderedComponent<IComponent> cut, string text)
    {
        cut.Find(".blazored-typeahead__input").Input(text);
        cut.Find(".blazored-typeahead__result").Click();
    }

    protected int NewAnalysis(int listingId = 1) => Backend.CreateByProspectSellerId(listingId).Result.Value;

    protected void AddParties(int analysisId, params PartyModel[] parties)
    {
        foreach (var party in parties)
        {
            var saved = party is PersonModel person ? Backend.PersonAdd(analysisId, person) : Backend.CompanyAdd(analysisId, (CompanyModel)party);
            Assert.True(saved.Result.IsSuccess);
        }
    }

    /// <summary>Fills the Person form for a valid seller; the tax number is left to the test.</summary>
    protected static void FillPerson(IRenderedComponent<IComponent> cut, string documentType, string documentNumber)
    {
        Set(cut, "input[type=radio][value=S]", "S");
        Set(cut, "input[placeholder='Name']", "Ana Silva");
        Set(cut, "input[type=date]", "1980-05-01");
        Set(cut, "input[placeholder='Birth Places']", "Lisboa");
        Set(cut, "select", "single");
        Set(cut, "select", documentType, 1);
        Set(cut, "input[placeholder='00000000 0 ZZ4']", documentNumber);
        Set(cut, "input[type=date]", "2030-01-01", 1);
        Set(cut, "select", "PRT", 2);
        Set(cut, "select", "1", 6);
        Set(cut, "input[placeholder='Address']", "Rua A 1");
        Set(cut, "select", "PRT", 7);
        Set(cut, "input[placeholder='Fiscal Address']", "Rua A 1");
        Set(cut, "select", "PRT", 8);
        Set(cut, "input[type=checkbox]", true);
    }

    /// <summary>Fills the Company form for a valid buyer.</summary>
    protected static void FillCompany(IRenderedComponent<IComponent> cut)
    {
        Set(cut, "input[type=radio][value=B]", "B");
        Set(cut, "input[placeholder='Name']", "Norte Lda");
        Set(cut, "input[placeholder='NIPC']", "509876543");
        Set(cut, "select", "68100");
        Search(cut, "porto");
        Set(cut, "select", "ESP", 1);
    }

    /// <summary>Fills the Detail form's fields that every MasterId shows.</summary>
    protected static void FillDetail(IRenderedComponent<IComponent> cut)
    {
        Set(cut, "input[placeholder='Business Type']", "Sale");
        foreach (var value in new[] { "Proposed Value", "Value of Guarantees", "Amount Due upon Contract", "Amount Due upon Conclusion" })
        {
            Set(cut, $"input[placeholder='{value}']", "1000");
        }

        Set(cut, "input[placeholder='Judicial District']", "Lisboa");
        Set(cut, "input[placeholder='Commercial Name']", "Casas Lda");
        Set(cut, "input[placeholder='Seller']", "Agency");
        Set(cut, "input[placeholder='Buyer']", "Agency");
        for (var index = 0; index < 2; index++)
        {
            Set(cut, "input[placeholder='Agency Name']", "Casas Lda", index);
            Set(cut, "input[placeholder='Partner´s licence']", "AMI-1234", index);
            Set(cut, "input[placeholder='Agent Name']", $"Agent {index}", index);
        }
    }
}

/// <summary>
/// bUnit's Click, Change and Input start the event and return at once. While a toast's timer renders,
/// the event waits its turn and a test could read the page before it ran; these wait for it. They are
/// found before bUnit's because they sit in the tests' own namespace.
/// </summary>
internal static class WaitedEvents
{
    public static void Click(this IElement element) =>
        element.ClickAsync(new MouseEventArgs()).GetAwaiter().GetResult();

    public static void Change(this IElement element, object value) =>
        element.ChangeAsync(new ChangeEventArgs { Value = value }).GetAwaiter().GetResult();

    public static void Input(this IElement element, object value) =>
        element.InputAsync(new ChangeEventArgs { Value = value }).GetAwaiter().GetResult();
}
