/*
 * Validates a PersonModel, reporting failures as localized messages taken from the injected string
 * localizer. The constructor registers every rule once, and FluentValidation runs them all on each
 * validation call, collecting every failure rather than stopping at the first one. Most fields
 * only need to be non-empty. The document number, document due date, birthdate and employer rules
 * also check other properties of the same instance through context.InstanceToValidate.
 */
using System;
using FluentValidation;
using Microsoft.Extensions.Localization;
using Valratra.Meldavo.CRM.MoneyLaundering.Resources;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using System.Text.RegularExpressions;

namespace Valratra.Meldavo.CRM.MoneyLaundering.Validator;

public class PersonModelValidator : AbstractValidator<PersonModel>
{
    public PersonModelValidator(IStringLocalizer<Person> localizer)
    {
        RuleFor(p => p.Name).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.FiscalIdNumber).NotEmpty().WithMessage(localizer["RequiredField"]);
        // An empty or null value passes this length check, so it yields only the NotEmpty failure
        // from the rule above. A 10-character value fails here.
        RuleFor(p => p.FiscalIdNumber).MaximumLength(9).WithMessage(p => localizer.GetString("MaxLengthText", 9));
        RuleFor(p => p.Type).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.Nationality).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.DocumentIdType).NotEmpty().WithMessage(localizer["RequiredField"]);
        // A missing value always fails, and the pattern check then runs only for the citizencard
        // type. Any other document type accepts any non-empty value.
        RuleFor(p => p.DocumentIdNumber).Custom((value, context) =>
        {
            if (string.IsNullOrEmpty(value))
            {
                context.AddFailure(localizer["RequiredField"]);
            }
            if (context.InstanceToValidate.DocumentIdType == "citizencard" && !string.IsNullOrEmpty(value))
            {
                // Allows 7 to 14 letters, digits, whitespace or literal '?' characters. For
                // example, "12345678 9 ZZ4" has 14 characters and matches.
                var pattern = "^[a-zA-Z0-9\\s?]{7,14}$";
                var matches = Regex.Match(value, pattern, RegexOptions.IgnoreCase);
                if (!matches.Success)
                {
                    context.AddFailure(localizer["Número inválido. Exemplo 00000000 0 ZZ4"]);
                }
            }
        });
        RuleFor(p => p.DocumentIdDueDate).Custom((x, context) =>
        {
            PersonModel p = context.InstanceToValidate;
            // Lifelong being null counts the same as false, so the due date is required.
            if (p.Lifelong != true && x == null)
            {
                context.AddFailure(localizer["RequiredField"]);
            }
            // The comparison is strict, so a due date of today is still accepted.
            if (p.Lifelong != true && x != null && x < DateTime.Today)
            {
                context.AddFailure(localizer["DocumentDueDateGreater"]);
            }
        });

        RuleFor(p => p.BirthPlace).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.AddressCountry).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.FiscalAddressCountry).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.Address).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.FiscalAddress).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.Birthdate).NotNull().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.Birthdate).Custom((x, context) =>
        {
            PersonModel p = context.InstanceToValidate;
            // A null birthdate is skipped here because the NotNull rule above already reports it.
            if (x != null && p.GetAge() < 18)
                context.AddFailure(localizer["DateBirth18Greater"]);
        });
        RuleFor(p => p.Employer).Custom((x, context) =>
        {
            // The employer is required only when NoEmployer compares equal to false.
            if (context.InstanceToValidate.NoEmployer == false && string.IsNullOrEmpty(x))
            {
                context.AddFailure(localizer["RequiredField"]);
            }
        });
        RuleFor(p => p.ProfessionId).NotEmpty().WithMessage(localizer["RequiredField"]);
        RuleFor(p => p.MaritalStatus).NotEmpty().WithMessage(localizer["RequiredField"]);
    }
}
