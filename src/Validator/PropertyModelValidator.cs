/*
 * Declares required-field rules for a property record: each listed member must be non-empty, and
 * every failure carries the same localized "RequiredField" message. The rules are registered once
 * in the constructor, so one validation pass can report several failures together.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Valratra.Meldavo.CRM.MoneyLaundering.Resources;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;

namespace Valratra.Meldavo.CRM.MoneyLaundering.Validator;

/// <summary>
/// Validator Class for PropertyModel.
/// </summary>
public class PropertyModelValidator : AbstractValidator<PropertyModel>
{
    /// <summary>
    /// Constructor of PropertyModelValidator.
    /// </summary>
    /// <param name="localizer">Service that provides string localization for a specific culture at runtime.</param>
    public PropertyModelValidator(IStringLocalizer<Property> localizer)
    {
        // The localizer indexer runs here in the constructor, so the message text is fixed in the
        // culture current when the validator is built, not when it later validates.
        RuleFor(p => p.LegalClassificationTypeDescription).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.PropertyTypeDescription).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.PropertySubTypeDescription).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.AddressStreetName).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.AddressBuildingNumber).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.AddressFloorNumber).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.AddressPostalCode).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.AddressLocality).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.AddressLocationLevelFullName).NotEmpty().WithMessage(localizer["RequiredField"]);
        // NotEmpty also fails on a type's default value, so for a non-nullable numeric count a
        // value of 0 is rejected, not only a missing one.
        RuleFor(p => p.PropertyTotalBedrooms).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.PropertyTotalRooms).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.PropertyTotalWc).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.PropertyNetArea).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.PropertyGrossArea).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.BuildingPassbookNumber).NotEmpty().WithMessage(localizer["RequiredField"]);
    }
}
