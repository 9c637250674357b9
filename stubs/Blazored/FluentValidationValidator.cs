// Stand-in for Blazored.FluentValidation's FluentValidationValidator (not served here): runs the
// FluentValidation validator that DI holds for the EditForm's model, on the whole model when the form
// is validated and on one field when it changes, into the messages ValidationMessage shows.
using FluentValidation;
using FluentValidation.Results;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;

namespace Blazored.FluentValidation;

public class FluentValidationValidator : ComponentBase, IDisposable
{
    [CascadingParameter] private EditContext EditContext { get; set; } = default!;

    [Inject] private IServiceProvider ServiceProvider { get; set; } = default!;

    private ValidationMessageStore messages = default!;

    protected override void OnInitialized()
    {
        messages = new ValidationMessageStore(EditContext);
        EditContext.OnValidationRequested += ValidateModel;
        EditContext.OnFieldChanged += ValidateField;
    }

    private void ValidateModel(object? sender, ValidationRequestedEventArgs args)
    {
        messages.Clear();
        foreach (var failure in Validate(null))
        {
            messages.Add(EditContext.Field(failure.PropertyName), failure.ErrorMessage);
        }

        EditContext.NotifyValidationStateChanged();
    }

    private void ValidateField(object? sender, FieldChangedEventArgs args)
    {
        var field = args.FieldIdentifier;
        messages.Clear(field);
        // Only fields of the form's root model are validated; a changed field of a nested object
        // just has its messages cleared. Blazored.FluentValidation validates such fields too,
        // through their property path.
        if (field.Model == EditContext.Model)
        {
            messages.Add(field, Validate(field.FieldName).Select(failure => failure.ErrorMessage));
        }

        EditContext.NotifyValidationStateChanged();
    }

    private IEnumerable<ValidationFailure> Validate(string? propertyName)
    {
        var model = EditContext.Model;
        if (ServiceProvider.GetService(typeof(IValidator<>).MakeGenericType(model.GetType())) is not IValidator validator)
        {
            return [];
        }

        var context = ValidationContext<object>.CreateWithOptions(model, options =>
        {
            if (propertyName is not null)
            {
                options.IncludeProperties(propertyName);
            }
        });
        return validator.Validate(context).Errors;
    }

    public void Dispose()
    {
        EditContext.OnValidationRequested -= ValidateModel;
        EditContext.OnFieldChanged -= ValidateField;
    }
}
