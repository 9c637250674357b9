/*
 * Code-behind of a Blazor form that loads, edits and saves a company attached to a
 * money-laundering analysis. When Permission is granted, initialization fetches the existing
 * company if CompanyId is positive, then loads the activity and country lists for the pickers;
 * without permission it only shows an error toast. OnSaveModel validates the form's EditContext
 * and calls add or update depending on whether Model.Id is zero. It reports the outcome by toast
 * and, on success, raises NavigateToAnalisys with the analysis id. Location search and selection
 * keep selectedAddressLocation and Model.Location in step, while Loading and Loaded expose
 * progress to the markup.
 */
using Blazored.Toast.Services;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using Valratra.Meldavo.CRM.MoneyLaundering.Resources;
using Valratra.Meldavo.SharedModel.Models.AddressLocations;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Models.ReferenceData;
using Valratra.Meldavo.SharedModel.Operations;
using Valratra.Meldavo.SharedModel.Operations.AddressLocation;
using Valratra.Meldavo.SharedModel.Services.AddressLocations.V2;
using Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1;
using Valratra.Meldavo.SharedModel.Services.ReferenceData.V2;
using Syncfusion.Blazor.Inputs;

namespace Valratra.Meldavo.CRM.MoneyLaundering.View
{
    public partial class Company
    {
        /// <summary>
        /// Raised only after a successful add or update, carrying AnalysisId so the parent can
        /// return to that analysis.
        /// </summary>
        [Parameter] public EventCallback<int> NavigateToAnalisys { get; set; }
        [Parameter] public int AnalysisId { get; set; }
        /// <summary>
        /// Null or non-positive means a new company is being created; a positive value loads that
        /// company for editing.
        /// </summary>
        [Parameter] public int? CompanyId { get; set; }
        [Parameter] public bool Permission { get; set; }
        /// <summary>
        /// Set true at the start of initialization and saving, and cleared at the end of each path
        /// that runs to completion.
        /// </summary>
        public bool Loading { get; set; } = false;
        /// <summary>
        /// Becomes true only when the permitted load path finishes, even if some of its lookups
        /// failed.
        /// </summary>
        public bool Loaded { get; set; } = false;
        public string? PageTitleLabel { get; set; } = null!;

        /// <summary>
        /// Starts as an empty model whose Id stays 0 unless a company is loaded, which is what
        /// makes OnSaveModel choose add.
        /// </summary>
        public CompanyModel Model { get; set; } = new CompanyModel();

        protected override async Task OnInitializedAsync()
        {
            Loading = true;

            // Without permission nothing is fetched and Loaded stays false.
            if (!Permission)
            {
                toastService.ShowError("Não tem permissão de acesso. Por favor tente mais tarde.", "Erro");
                return;
            }
            else
            {
                PageTitleLabel = Loc["PageTitle"];
                // Set before loading so a new company is already tied to the analysis; a
                // successfully loaded model replaces the object wholesale.
                Model.TransactionMoneyLaunderingAnalysisId = AnalysisId;

                if (CompanyId.HasValue && CompanyId.Value > 0)
                {
                    var companyModel = await AnalysisService.CompanyById(AnalysisId, CompanyId.Value);

                    // On a null or failed result the empty model remains, so saving falls back to
                    // adding, though the title keeps the edit wording.
                    if (companyModel is not null && companyModel.IsSuccess)
                    {
                        Model = companyModel.Value!;
                        // Seeds the location picker with the stored text so the current location
                        // shows in the field.
                        selectedAddressLocation.FullName = Model.Location;
                    }
                }
                else
                {
                    PageTitleLabel = Loc["AddTitle"];
                }

                // Lookup failures leave the lists empty rather than stopping the load.
                var activities = await AnalysisService.Activities();

                if (activities is not null && activities.IsSuccess)
                {
                    CollectionOfActivities = activities.Items;
                }

                var countries = await ReferenceDataService.Countries();

                if (countries is not null && countries.IsSuccess)
                {
                    CollectionOfCountries = countries.Items;
                }

                Loaded = true;
            }

            Loading = false;
        }

        public List<ActivityModel> CollectionOfActivities { get; set; } = new List<ActivityModel>();
        public List<CountryModel> CollectionOfCountries { get; set; } = new List<CountryModel>();

        private async Task OnSaveModel(Microsoft.AspNetCore.Components.Forms.EditContext editContext)
        {
            Loading = true;

            // Runs the form's validators; an invalid form gets a required-fields message and no
            // service call.
            if (editContext.Validate())
            {
                try
                {
                    // Id 0 means the model was never loaded from the service: with CompanyId
                    // absent this calls CompanyAdd, while a loaded company with Id 12 goes to
                    // CompanyUpdate.
                    if (Model.Id == 0)
                    {
                        var response = await AnalysisService.CompanyAdd(AnalysisId, Model);

                        if (response is not null)
                        {
                            if (response.IsSuccess)
                            {
                                toastService.ShowSuccess(Loc["ToastSuccess"], Loc["ToastTitle"]);

                                await NavigateToAnalisys.InvokeAsync(AnalysisId);
                            }
                            else
                            {
                                // Service errors are joined into one message, so ["A","B"] is
                                // shown as "A, B".
                                toastService.ShowError(string.Join(", ", response.Errors), Loc["ToastTitle"]);
                            }
                        }
                        else
                        {
                            // A null response is reported as a generic localized failure.
                            toastService.ShowError(Loc["ToastError"], Loc["ToastTitle"]);
                        }
                    }
                    else
                    {
                        var response = await AnalysisService.CompanyUpdate(AnalysisId, Model);

                        if (response is not null)
                        {
                            if (response.IsSuccess)
                            {
                                toastService.ShowSuccess(Loc["ToastSuccess"], Loc["ToastTitle"]);

                                await NavigateToAnalisys.InvokeAsync(AnalysisId);
                            }
                            else
                            {
                                toastService.ShowError(string.Join(", ", response.Errors), Loc["ToastTitle"]);
                            }
                        }
                        else
                        {
                            toastService.ShowError(Loc["ToastError"], Loc["ToastTitle"]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the service call or the navigation callback is shown as
                    // its message instead of escaping the handler.
                    toastService.ShowError(ex.Message, Loc["ToastTitle"]);
                }
            }
            else 
            {
                toastService.ShowError("Por favor preencha os campos obrigatórios", Loc["ToastTitle"]);
            }

            Loading = false;
        }

        /// <summary>
        /// On leaving the field, warns without blocking the save when a non-empty value does not
        /// start with "5"; empty values pass silently.
        /// </summary>
        private void BlurHandler(FocusOutEventArgs args)
        {
            if (!string.IsNullOrEmpty(args.Value))
            {
                if (!args.Value.StartsWith("5"))
                {
                    toastService.ShowWarning("ATENÇÃO: Deve introduzir um nif de empresa.", Loc["ToastTitle"]);
                }
            }
        }


        [Inject]
        private IToastService toastService { get; set; } = null!;

        [Inject]
        private IAddressLocationsService AddressService { get; set; } = null!;

        [Inject]
        private IReferenceDataService ReferenceDataService { get; set; } = null!;

        [Inject]
        private IAnalysisService AnalysisService { get; set; } = null!;

        [Inject]
        private IStringLocalizer<Resources.Company> Loc { get; set; } = null!;

        /// <summary>
        /// Searches locations by free text with an empty code prefix; returns the items, or null
        /// when the service returns null.
        /// </summary>
        async Task<IEnumerable<AddressLocationListItem>?> SearchLocation(string searchText)
        {
            var res = await AddressService.AddressLocations(new ListAddressLocationRequest()
            {
                SearchKey = searchText,
                StartWithCode = string.Empty
            });

            if (res is not null)
            {
                return res.Items;
            }

            return null;
        }

        public AddressLocationListItem selectedAddressLocation { get; set; } = new AddressLocationListItem();

        /// <summary>
        /// Copies the picked item's FullName into the model so it is saved; clearing the picker
        /// empties Model.Location.
        /// </summary>
        void SelectedAddressChanged(AddressLocationListItem result)
        {
            if (result is not null)
            {
                selectedAddressLocation = result;

                Model.Location = result.FullName;
            }
            else
            {
                selectedAddressLocation = null!;

                Model.Location = string.Empty;
            }
        }
    }
}
