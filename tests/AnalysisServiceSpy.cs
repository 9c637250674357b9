using System.Reflection;
using Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1;

namespace Valratra.Meldavo.CRM.MoneyLaundering.Tests;

/// <summary>
/// Stands between a page and the in-memory back end: records each call and lets a test answer a
/// method itself; every other call reaches the back end.
/// </summary>
public class AnalysisServiceSpy : DispatchProxy
{
    public IAnalysisService Target { get; set; } = default!;

    public List<string> Calls { get; } = new();

    public Dictionary<string, object> Answers { get; } = new();

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        Calls.Add(method!.Name);
        return Answers.TryGetValue(method.Name, out var answer) ? answer : method.Invoke(Target, args);
    }
}
