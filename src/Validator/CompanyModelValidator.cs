/*
 * Validates a CompanyModel with FluentValidation, requiring Name, FiscalIdNumber, Type,
 * ActivityCode and Country to be non-empty.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Valratra.Meldavo.CRM.MoneyLaundering.Resources;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;

namespace Valratra.Meldavo.CRM.MoneyLaundering.Validator
{
    public class CompanyModelValidator : AbstractValidator<CompanyModel>
    {
        /// <summary>
        /// Every rule reports the same localized RequiredField text from the Company resource
        /// localizer; NotEmpty fails on null, empty or whitespace strings and on a property's
        /// default value.
        /// </summary>
        public CompanyModelValidator(IStringLocalizer<Company> localizer)
        {
            RuleFor(p => p.Name)
                .NotEmpty().WithMessage(localizer["RequiredField"]);

            RuleFor(p => p.FiscalIdNumber)
                .NotEmpty().WithMessage(localizer["RequiredField"]);

            RuleFor(p => p.Type)
                .NotEmpty().WithMessage(localizer["RequiredField"]);

            RuleFor(p => p.ActivityCode)
                .NotEmpty().WithMessage(localizer["RequiredField"]);

            RuleFor(p => p.Country)
                .NotEmpty().WithMessage(localizer["RequiredField"]);
        }
    }
}
