/*
 * Code-behind for a Blazor component that loads one money-laundering analysis detail by id, edits
 * it in a form and saves it back through the injected analysis service. Initialization checks the
 * Permission parameter, fills four option lists with localized labels and fetches the detail into
 * DetailModel. Saving validates the form's EditContext, sends DetailModel to Update and, on
 * success, hands AnalysisId to the parent through the NavigateToAnalisys callback. Loading and
 * Loaded expose progress to the markup, and failures from either call become error toasts.
 */
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Valratra.Meldavo.CRM.MoneyLaundering.Resources;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Operations;
using Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1;

namespace Valratra.Meldavo.CRM.MoneyLaundering.View
{
    public partial class Detail
    {
        [Inject] private IToastService? toastService { get; set; }
        [Inject] private IAnalysisService? AnalysisService { get; set; }

        [Inject] private IStringLocalizer<Resources.Detail>? Loc { get; set; }

        /// <summary>
        /// Invoked with AnalysisId only after a successful save.
        /// </summary>
        [Parameter] public EventCallback<int> NavigateToAnalisys { get; set; }
        [Parameter] public int AnalysisId { get; set; }
        /// <summary>
        /// Read only during initialization; saving does not check it again.
        /// </summary>
        [Parameter] public bool Permission { get; set; }
        /// <summary>
        /// A value of 2 makes saving fill placeholder fiscal numbers.
        /// </summary>
        [Parameter] public int? MasterId { get; set; }

        /// <summary>
        /// Set while initialization or a save is in progress.
        /// </summary>
        public bool Loading { get; set; }
        /// <summary>
        /// Set after the fetch attempt ends, whether it succeeded or not.
        /// </summary>
        public bool Loaded { get; set; }

        /// <summary>
        /// Stays null until a successful fetch.
        /// </summary>
        public DetailModel? DetailModel { get; set; }

        public List<ComboItem> CollectionOfOriginOfFunds { get; set; } = new();
        public List<ComboItem> CollectionOfProvenanceOfFunds { get; set; } = new();
        public List<ComboItem> CollectionOfPurchasingPurpose { get; set; } = new();
        public List<ComboItem> CollectionOfPaymentOptions { get; set; } = new();

        protected override async Task OnInitializedAsync()
        {
            Loading = true;

            // Without permission the method returns early, so Loading stays true, Loaded stays
            // false, and neither the option lists nor the detail are loaded.
            if (!Permission)
            {
                toastService?.ShowError(Loc!["NoPermission"], "Erro");
                return;
            }

            // Ids are fixed strings in every culture; only Name comes from the localizer. Each
            // list is separate, so "other" can appear in several lists.
            CollectionOfOriginOfFunds.Add(new() { Id = "own-funds", Name = Loc["OwnFunds"] });
            CollectionOfOriginOfFunds.Add(new() { Id = "financing", Name = Loc["Financing"] });
            CollectionOfOriginOfFunds.Add(new() { Id = "mixed", Name = Loc["Mixed"] });

            CollectionOfProvenanceOfFunds.Add(new() { Id = "bank-deposit", Name = Loc["BankDeposit"] });
            CollectionOfProvenanceOfFunds.Add(new() { Id = "savings-treasury-certificates", Name = Loc["SavingsTreasuryCertificates"] });
            CollectionOfProvenanceOfFunds.Add(new() { Id = "assets-sale", Name = Loc["AssetsSale"] });
            CollectionOfProvenanceOfFunds.Add(new() { Id = "other", Name = Loc["Other"] });

            CollectionOfPurchasingPurpose.Add(new() { Id = "housing", Name = Loc["Housing"] });
            CollectionOfPurchasingPurpose.Add(new() { Id = "lease", Name = Loc["Lease"] });
            CollectionOfPurchasingPurpose.Add(new() { Id = "investment", Name = Loc["Investment"] });
            CollectionOfPurchasingPurpose.Add(new() { Id = "other", Name = Loc["Other"] });

            CollectionOfPaymentOptions.Add(new() { Id = "bank-check", Name = Loc["BankCheck"] });
            CollectionOfPaymentOptions.Add(new() { Id = "cash", Name = Loc["Cash"] });
            CollectionOfPaymentOptions.Add(new() { Id = "transfer", Name = Loc["Transfer"] });
            CollectionOfPaymentOptions.Add(new() { Id = "assets", Name = Loc["Assets"] });
            CollectionOfPaymentOptions.Add(new() { Id = "other", Name = Loc["Other"] });

            try
            {
                // If the response is null, nothing is shown and DetailModel keeps its previous
                // value. Errors are joined with ", ", so ["A", "B"] shows "A, B".
                var response = await AnalysisService!.DetailById(AnalysisId);
                if (response != null)
                {
                    if (response.IsSuccess)
                    {
                        DetailModel = response.Value!;
                    }
                    else
                    {
                        toastService?.ShowError(string.Join(", ", response.Errors!), Loc!["ToastTitle"]);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the fetch shows one generic toast and does not stop Loaded
                // being set below.
                toastService?.ShowError(Loc!["ToastError"], Loc!["ToastTitle"]);
            }

            Loaded = true;
            Loading = false;
        }

        /// <summary>
        /// Placeholders are applied first, then validation runs. Only a valid form calls Update,
        /// and Loading is cleared on every path.
        /// </summary>
        private async Task OnSaveModel(EditContext editContext)
        {

            Loading = true;
            // The markup shows the fiscal number inputs only when MasterId is 1; for 2 the four
            // hidden numbers (agency and agent, seller and buyer) are set to "N/A" before
            // validation runs, and they stay set even if validation fails.
            if (MasterId != null && MasterId == 2)
            {
                DetailModel.AgencySellerFiscalIdNumber = "N/A";
                DetailModel.AgencyBuyerFiscalIdNumber = "N/A";
                DetailModel.AgentSellerFiscalIdNumber = "N/A";
                DetailModel.AgentBuyerFiscalIdNumber = "N/A";
            }

            if (editContext.Validate())
            {
                // Re-renders so the Loading state shows before awaiting the update.
                StateHasChanged();
                try
                {
                    BaseResponse? response = await AnalysisService!.Update(AnalysisId, DetailModel!);
                    if (response != null)
                    {
                        if (response.IsSuccess)
                        {
                            toastService?.ShowSuccess(Loc!["ToastSuccess"], Loc!["ToastTitle"]);
                            // If the parent bound no handler, invoking the callback does nothing.
                            await NavigateToAnalisys.InvokeAsync(AnalysisId);
                        }
                        else
                        {
                            toastService?.ShowError(string.Join(", ", response.Errors!), Loc!["ToastTitle"]);
                        }
                    }
                }
                catch (Exception)
                {
                    toastService?.ShowError(Loc!["ToastError"], Loc!["ToastTitle"]);
                }
            }
            else
            {
                // No service call is made when validation fails.
                toastService?.ShowError(Loc!["RequiredFields"], Loc!["ToastTitle"]);
            }

            Loading = false;
        }

        /// <summary>
        /// Pairs a fixed Id with a localized display Name for the option lists.
        /// </summary>
        public class ComboItem
        {
            public string Id { get; set; }
            public string Name { get; set; }
        }
    }
}
