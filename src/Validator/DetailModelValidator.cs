/*
 * Checks a money-laundering detail model before use, flagging every required field left blank with
 * the same localized "RequiredField" message. Each field gets a plain NotEmpty rule, except the
 * financed value, which is required only when the proposal says it has financing.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Valratra.Meldavo.CRM.MoneyLaundering.Resources;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;

namespace Valratra.Meldavo.CRM.MoneyLaundering.Validator
{
    public class DetailModelValidator : AbstractValidator<DetailModel>
    {
        public DetailModelValidator(IStringLocalizer<Detail> localizer)
        {
            // NotEmpty fails on null, on empty or whitespace-only strings and on a value equal to
            // its type's default, such as zero for a number.
            RuleFor(p => p.BusinessTypeDescription).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.ProposalProposedValue).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.ProposalGuaranteeValue).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.ProposalValueDueAtContract).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.ProposalValueDueAtConclusion).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.ContractNumber).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.ContractJudicialDistrictName).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.Price).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgencySellerName).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgencySellerCommercialName).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgencySellerFiscalIdNumber).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.ContrahentTypeSeller).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.ContrahentTypeBuyer).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgencySellerLicence).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgentSellerName).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgentSellerFiscalIdNumber).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgencyBuyerName).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgencyBuyerLicence).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgencyBuyerFiscalIdNumber).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgentBuyerName).NotEmpty().WithMessage(localizer["RequiredField"]);
            RuleFor(p => p.AgentBuyerFiscalIdNumber).NotEmpty().WithMessage(localizer["RequiredField"]);
            // Unlike the rules above, this one only checks for presence: a financed value of zero
            // passes. The check applies only when ProposalHasFinancing is exactly true, so false
            // or null skip it; for example, true with no financed value fails.
            RuleFor(p => p.ProposalFinancedValue).Custom((x, context) =>
            {
                if (context.InstanceToValidate.ProposalHasFinancing == true && !x.HasValue)
                {
                    // Here the localizer is read during each validation run, while the messages in
                    // the rules above are built once, when the validator is constructed.
                    context.AddFailure(localizer["RequiredField"]);
                }
            });
        }
    }
}
