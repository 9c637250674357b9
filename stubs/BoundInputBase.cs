// Part of the stand-ins for Syncfusion.Blazor and Blazored.Typeahead: what their bound inputs share.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;

namespace Stubs;

/// <summary>
/// Hands a new value to the bound property and tells the enclosing EditForm, if any, that the
/// field changed, so that its validator checks that field.
/// </summary>
public abstract class BoundInputBase : ComponentBase
{
    [CascadingParameter] private EditContext? EditContext { get; set; }

    protected async Task NotifyAsync<T>(T value, EventCallback<T> changed, Expression<Func<T>>? expression)
    {
        await changed.InvokeAsync(value);
        if (expression != null)
        {
            EditContext?.NotifyFieldChanged(FieldIdentifier.Create(expression));
        }
    }
}
