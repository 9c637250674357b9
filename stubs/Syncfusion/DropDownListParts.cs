// Stand-in for the child tags of Syncfusion.Blazor's SfDropDownList (not served here): they hand the
// list the names of its value and text fields and its select handler.
using Microsoft.AspNetCore.Components;

namespace Syncfusion.Blazor.DropDowns;

internal interface IDropDownListHost
{
    void SetFields(DropDownListFieldSettings settings);
}

public class DropDownListFieldSettings : ComponentBase
{
    [CascadingParameter] private IDropDownListHost? Host { get; set; }

    /// <summary>The item's property that gives the value.</summary>
    [Parameter] public string? Value { get; set; }

    /// <summary>The item's property that gives the text shown.</summary>
    [Parameter] public string? Text { get; set; }

    protected override void OnInitialized() => Host?.SetFields(this);
}

public class DropDownListEvents<TValue, TItem> : ComponentBase
{
    [CascadingParameter] private SfDropDownList<TValue, TItem>? Host { get; set; }

    [Parameter] public EventCallback<SelectEventArgs<TItem>> OnValueSelect { get; set; }

    protected override void OnInitialized()
    {
        if (Host is not null)
        {
            Host.Events = this;
        }
    }
}
