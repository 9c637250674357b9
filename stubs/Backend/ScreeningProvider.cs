// Stand-in for the external screening provider the CRM's back end hands a submitted analysis to. The
// real one screens the parties against its lists and answers later; this one answers at once, from
// the parties alone: the share of foreign parties as the risk score, and a one-page PDF report of who
// was screened.
using System.Globalization;
using System.Text;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;

namespace Stubs.Backend;

public record ScreeningResult(int CodeId, string ErrorDescription, decimal RiskScore, string DocumentName, byte[] Report);

public class ScreeningProvider
{
    public ScreeningResult Screen(int analysisId, string? option, IReadOnlyCollection<PartyModel> parties)
    {
        var foreign = parties.Count(party => (party is CompanyModel company ? company.Country : (party as PersonModel)?.Nationality) != "PRT");
        var riskScore = parties.Count == 0 ? 0 : Math.Round(100m * foreign / parties.Count, 2);

        var lines = new List<string> { $"AML screening report - analysis {analysisId}", $"Option: {option}" };
        lines.AddRange(parties.Select(party =>
            $"{(party is CompanyModel ? "Company" : "Person")} ({(party.Type == "S" ? "seller" : "buyer")}): {party.Name}, tax number {party.FiscalIdNumber}"));
        lines.Add($"Risk score: {riskScore}");

        return new ScreeningResult(
            parties.Count == 0 ? 1 : 0,
            parties.Count == 0 ? "No party was screened." : string.Empty,
            riskScore,
            $"aml-analysis-{analysisId}.pdf",
            WritePdf(lines));
    }

    private static byte[] WritePdf(IEnumerable<string> lines)
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        var page = builder.AddPage(PageSize.A4);
        var top = 800d;
        foreach (var line in lines)
        {
            page.AddText(WithoutAccents(line), 12, new PdfPoint(50, top), font);
            top -= 18;
        }

        return builder.Build();
    }

    // The standard PDF fonts carry no accented letters, so "João" is written "Joao".
    private static string WithoutAccents(string text) =>
        string.Concat(text.Normalize(NormalizationForm.FormD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark));
}
