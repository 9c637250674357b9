/*
 * Code-behind for a Blazor page that loads one money laundering analysis, or first creates it from
 * a prospect seller or buyer id, and shows its detail, persons, companies, property and balance
 * texts. OnInitializedAsync checks Permission, then either loads by AnalysisId or creates an
 * analysis and loads the id it gets back. Every later reload goes through LoadData, which fills
 * the component state fields that the markup reads. Add and edit actions change no data here; they
 * pass AnalysisId, and sometimes a model, to the parent through the Navigate callbacks. Deletes
 * and submit take two steps: a click stores the choice and sets a confirm modal flag, and the
 * confirm handler calls the service and then reloads through LoadData.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using System.Linq;
using System.Threading.Tasks;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using Microsoft.JSInterop;

namespace Valratra.Meldavo.CRM.MoneyLaundering.View
{
    public partial class Index : ComponentBase
    {
        #region Injections

        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Resources.Index> Loc { get; set; }

        [Inject]
        private Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1.IAnalysisService AnalysisService { get; set; }

        [Inject]
        private Blazored.Toast.Services.IToastService toastService { get; set; }

        [Inject]
        private NavigationManager navigation { get; set; }

        [Inject]
        private IJSRuntime jsRuntime { get; set; }
        #endregion

        #region States

        [Parameter]
        public EventCallback<int> NavigateToDetail { get; set; }

        [Parameter]
        public EventCallback<int> NavigateToServices { get; set; }

        [Parameter]
        public EventCallback<int> NavigateToProperty { get; set; }

        [Parameter]
        public EventCallback<(int analysisId, int propertyId)> NavigateToEditProperty { get; set; }

        [Parameter]
        public EventCallback<(int analysisId, PersonModel editModel)> NavigateToPerson { get; set; }

        [Parameter]
        public EventCallback<(int analysisId, CompanyModel editModel)> NavigateToCompany { get; set; }

        [Parameter]
        public int? MasterID { get; set; }

        /// <summary>
        /// Zero means no analysis exists yet, and OnInitializedAsync then replaces it with the id
        /// returned by a create call; a negative value leads to no load at all.
        /// </summary>
        [Parameter]
        public int AnalysisId { get; set; }

        /// <summary>
        /// Read only when AnalysisId is 0; if both prospect ids are set, the seller id is used and
        /// the buyer id is ignored.
        /// </summary>
        [Parameter]
        public int? ProspectSellerId { get; set; }

        [Parameter]
        public int? ProspectBuyerId { get; set; }

        /// <summary>
        /// Checked once in OnInitializedAsync; when false, nothing is created or loaded.
        /// </summary>
        [Parameter]
        public bool Permission { get; set; }


        #endregion

        #region Component State

        public bool Loading { get; set; }
        public bool Loaded { get; set; }
        /// <summary>
        /// Set by LoadData from DetailById and reset to null when that call fails; in that case the
        /// person, company and property values keep whatever they held before.
        /// </summary>
        public DetailModel DetailModel { get; set; }
        /// <summary>
        /// Starts as an empty model, so OnEditPropertyClick and the property count in LoadData have
        /// an object before any load. It becomes null only if PropertyList succeeds with a null
        /// Value.
        /// </summary>
        public PropertyModel PropertyModel { get; set; } = new PropertyModel();
        public List<PersonModel> CollectionOfPersons { get; set; } = new List<PersonModel>();
        public List<CompanyModel> CollectionOfCompanies { get; set; } = new List<CompanyModel>();
        /// <summary>
        /// True when the agency statement balances for the three service types sum above zero; it
        /// keeps its previous value if that statement call fails.
        /// </summary>
        public bool HasBalance { get; set; }
        public string BalanceExtension { get; set; } = string.Empty;
        public string BalanceForecast { get; set; } = string.Empty;
        public string CurrentBalanceExtension { get; set; } = string.Empty;
        #endregion

        #region Local State
        public bool ConfirmPersonModalShow { get; set; }
        public bool ConfirmCompanyModalShow { get; set; }
        public bool ConfirmSubmitModalShow { get; set; }
        /// <summary>
        /// Sent as is in the SubmitRequest built by OnConfirmSubmitClick.
        /// </summary>
        public string SubmitOption { get; set; } = "full";

        /// <summary>
        /// Holds the row picked in OnDeletePersonClick until the confirm handler uses its Id; it is
        /// reset to a new model after a successful delete.
        /// </summary>
        public PersonModel SelectedPersonModel { get; set; } = new();
        public CompanyModel SelectedCompanyModel { get; set; } = new();
        /// <summary>
        /// Cleared each time the submit modal is opened or confirmed.
        /// </summary>
        public string SubmitErrorMessage { get; set; }
        #endregion

        #region Component Handlers

        /// <summary>
        /// Decides between loading an existing analysis and creating one from a prospect, and shows
        /// a toast instead of throwing on failure.
        /// </summary>
        protected async override Task OnInitializedAsync()
        {
            Loading = true;

            // Returns before Loaded is set, so no data is fetched and Loaded stays false.
            if (!Permission)
            {
                toastService.ShowError("Não tem permissão de acesso. Por favor tente mais tarde.", "Erro");
                return;
            }

            // A positive id is loaded directly; 0 takes the create path; a negative id skips both
            // and only sets the flags below.
            if (AnalysisId > 0)
            {
                try
                {
                    await LoadData(AnalysisId);
                }
                catch (Exception ex)
                {

                    toastService.ShowError("Ocorreu um problema, por favor tente mais tarde.", "Erro");
                }
            }
            else if (AnalysisId == 0)
            {
                if ((ProspectSellerId.HasValue || ProspectBuyerId.HasValue))
                {
                    try
                    {
                        // Only one create call is made. When the seller id has a value, the buyer
                        // branch is never reached.
                        if (ProspectSellerId.HasValue)
                        {
                            var response = await AnalysisService.CreateByProspectSellerId(ProspectSellerId.Value);

                            // A null response gives no toast; the method just falls through and
                            // marks itself loaded.
                            if(response is not null)
                            {
                                if (response.IsSuccess)
                                {
                                    // The new id is stored before loading, so the later handlers
                                    // that pass AnalysisId refer to the created analysis.
                                    AnalysisId = response.Value;

                                    await LoadData(AnalysisId);
                                }
                                else
                                {
                                    toastService.ShowError(string.Join(", ", response.Errors), "Erro");
                                }
                            }

                        }
                        else if (ProspectBuyerId.HasValue)
                        {
                            var response = await AnalysisService.CreateByProspectBuyerId(ProspectBuyerId.Value);

                            if (response is not null)
                            {
                                if (response.IsSuccess)
                                {
                                    AnalysisId = response.Value;

                                    await LoadData(AnalysisId);
                                }
                                else
                                {
                                    toastService.ShowError(string.Join(", ", response.Errors), "Erro");
                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {

                        toastService.ShowError("Ocorreu um problema, por favor tente mais tarde.", "Erro");
                    }
                }

            }

            // Reached on every path except the permission check, including after caught errors.
            Loaded = true;
            Loading = false;
        }

        /// <summary>
        /// Fetches the detail first, then the person, company and property lists, then two
        /// statement lists, and builds the localized balance texts from their counts and sums. Only
        /// the detail step catches its own errors; an exception from a later call goes to the
        /// caller. It sets Loading to true but never clears it, so callers reset it.
        /// </summary>
        async Task LoadData(int id)
        {
            Loading = true;

            // An id of 0 or less changes no state apart from Loading.
            if (id > 0)
            {
                try
                {
                    var response = await AnalysisService.DetailById(id);

                    if (response is not null)
                    {
                        if (response.IsSuccess)
                        {
                            DetailModel = response.Value;
                        }
                        else
                        {
                            // Failures are turned into exceptions so the catch below handles the
                            // error response and the null response in one place.
                            throw new Exception(string.Join(", ", response.Errors));
                        }
                    }
                    else
                    {
                        throw new Exception("Request fail");
                    }

                }
                catch (Exception ex)
                {
                    toastService.ShowError(ex.Message, "Error");

                    DetailModel = null;

                    // Stops here, so the lists and balance texts are not refreshed when the detail
                    // cannot be loaded.
                    return;
                }

                // A null or unsuccessful list response leaves the previous collection in place
                // without a message.
                var responsePersons = await AnalysisService.PersonList(id);

                if(responsePersons is not null && responsePersons.IsSuccess)
                {
                    CollectionOfPersons = responsePersons.Items;
                }

                var responseCompanies = await AnalysisService.CompanyList(id);

                if (responseCompanies is not null && responseCompanies.IsSuccess)
                {
                    CollectionOfCompanies = responseCompanies.Items;

                }

                var responseProperty = await AnalysisService.PropertyList(id);

                if(responseProperty is not null && responseProperty.IsSuccess)
                {
                    PropertyModel = responseProperty.Value;
                }

                var numberOfCompanies = CollectionOfCompanies.Count();
                var numberOfPersons = CollectionOfPersons.Count();
                // Counts the property as one when a model is present; there is at most one.
                var numberOfAnalisys = PropertyModel == null ? 0 : 1;

                // With 2 companies, 3 persons and a property, the placeholders get 2, 3 and 1.
                // This text is replaced below if the per-analysis statement call succeeds.
                BalanceForecast = string.Format(Loc["BalanceForecastDescription"], numberOfCompanies, numberOfPersons, numberOfAnalisys);

                var responseByAgency = await AnalysisService.StatementListByAgency();

                if (responseByAgency is not null && responseByAgency.IsSuccess)
                {
                    var list = responseByAgency.Items;

                    // Balances are grouped by the ServiceType strings "UBO", "Filtragem" and
                    // "Analise"; entries with any other type are left out of all three sums.
                    var balancePropertyAgency = list.Where(x => x.ServiceType == "UBO").Sum(f => f.Balance);
                    var balanceFilterAgency = list.Where(x => x.ServiceType == "Filtragem").Sum(f => f.Balance);
                    var balanceAnalysisAgency = list.Where(x => x.ServiceType == "Analise").Sum(f => f.Balance);

                    BalanceExtension = string.Format(Loc["BalanceExtensionDescription"], balancePropertyAgency, balanceFilterAgency, balanceAnalysisAgency);
                    // Uses the sum of the three groups, so one positive group can outweigh
                    // negative ones.
                    HasBalance = (balancePropertyAgency + balanceFilterAgency + balanceAnalysisAgency) > 0;
                }

                // Statement entries for this analysis only, as opposed to the agency-wide list
                // above.
                var responseById = await AnalysisService.StatementListById(id);

                if(responseById is not null && responseById.IsSuccess)
                {
                    var list = responseById.Items;

                    var balancePropertyHistory = list.Where(x => x.ServiceType == "UBO").Sum(f => f.Balance);
                    var balanceFilterHistory = list.Where(x => x.ServiceType == "Filtragem").Sum(f => f.Balance);
                    var balanceAnalysisHistory = list.Where(x => x.ServiceType == "Analise").Sum(f => f.Balance);


                    // The sums are negated for display; for example, history sums of -1, -2 and -1
                    // show as 1, 2 and 1.
                    CurrentBalanceExtension = string.Format(Loc["CurrentBalanceExtensionLabel"], balancePropertyHistory * -1, balanceFilterHistory * -1, balanceAnalysisHistory * -1);
                    // Adds the history sums to the counts. With 2 companies, 3 persons, one
                    // property and sums of -1, -2 and -1, the placeholders become 1, 1 and 0.
                    BalanceForecast = string.Format(Loc["BalanceForecastDescription"], numberOfCompanies + balancePropertyHistory, numberOfPersons + balanceFilterHistory, numberOfAnalisys + balanceAnalysisHistory);
                }
            }
        }

        // Property-related

        private async Task OnAddPropertyClick()
        {
            await NavigateToProperty.InvokeAsync(AnalysisId);
        }

        private async Task OnEditPropertyClick()
        {
            // Sends the Id of the property loaded by LoadData together with AnalysisId as one
            // tuple.
            await NavigateToEditProperty.InvokeAsync((AnalysisId, PropertyModel.Id));
        }

        // Person - Related

        private async Task OnAddPersonClick()
        {
            // Passes null in place of a model; OnEditPersonClick uses the same callback with the
            // row's model.
            await NavigateToPerson.InvokeAsync((AnalysisId, null));
        }

        private async Task OnEditPersonClick(PersonModel editModel)
        {
            await NavigateToPerson.InvokeAsync((AnalysisId, editModel));
        }

        private void OnDeletePersonClick(PersonModel editModel)
        {
            // Only stores the choice and opens the modal; no service call happens until the
            // confirm handler runs.
            SelectedPersonModel = editModel;
            ConfirmPersonModalShow = true;
        }

        private async Task OnConfirmRemovePersonClick(EditContext editContext)
        {
            try
            {
                // Deletes by the stored selection, so it relies on OnDeletePersonClick having run
                // first.
                var response = await AnalysisService.PersonDelete(AnalysisId, SelectedPersonModel.Id);

                if(response is not null)
                {
                    if (response.IsSuccess)
                    {
                        toastService.ShowSuccess(Loc["ToastRemovePersonSuccess"], Loc["ToastRemovePerson"]);
                        ConfirmPersonModalShow = false;
                        SelectedPersonModel = new();
                        // The modal is closed and the selection cleared before reloading, so a
                        // reload error does not keep the modal open.
                        await LoadData(AnalysisId);
                        // LoadData leaves Loading set to true, so it is cleared here after the
                        // reload.
                        Loading = false;
                    }
                    else
                    {
                        toastService.ShowError(string.Join(", ", response.Errors), "Erro");
                    }

                }
                else
                {
                    // A null response and a thrown exception show the same localized error.
                    toastService.ShowError(Loc["ToastRemovePersonError"], Loc["ToastRemovePerson"]);
                }
            }
            catch (Exception ex)
            {
                toastService.ShowError(Loc["ToastRemovePersonError"], Loc["ToastRemovePerson"]);
            }
        }

        // Company-related

        private async Task OnAddCompanyClick()
        {
            await NavigateToCompany.InvokeAsync((AnalysisId, null));
        }

        private async Task OnEditCompanyClick(CompanyModel editModel)
        {
            await NavigateToCompany.InvokeAsync((AnalysisId, editModel));
        }


        private void OnDeleteCompanyClick(CompanyModel editModel)
        {
            // Same two-step pattern as the person delete, with its own modal flag and selection.
            SelectedCompanyModel = editModel;
            ConfirmCompanyModalShow = true;
        }

        private async Task OnConfirmRemoveCompanyClick(EditContext editContext)
        {
            try
            {
                // Deletes by the stored company selection, so it relies on OnDeleteCompanyClick
                // having run first.
                var response = await AnalysisService.CompanyDelete(AnalysisId, SelectedCompanyModel.Id);

                if (response is not null)
                {
                    if (response.IsSuccess)
                    {
                        toastService.ShowSuccess(Loc["ToastRemoveCompanySuccess"], Loc["ToastRemoveCompany"]);
                        ConfirmCompanyModalShow = false;
                        SelectedCompanyModel = new();
                        // Reloads after a successful delete, and the next line clears the Loading
                        // flag that LoadData left set.
                        await LoadData(AnalysisId);
                        Loading = false;
                    }
                    else
                    {
                        toastService.ShowError(string.Join(", ", response.Errors), "Erro");
                    }

                }
                else
                {
                    toastService.ShowError(Loc["ToastRemoveCompanyError"], Loc["ToastRemoveCompany"]);
                }
            }
            catch (Exception ex)
            {
                toastService.ShowError(Loc["ToastRemoveCompanyError"], Loc["ToastRemoveCompany"]);
            }
        }

        // Detail-related

        private async Task OnUpdateDetailClick()
        {
            await NavigateToDetail.InvokeAsync(AnalysisId);
        }

        // Services - Related

        private async Task OnAddServicesClick()
        {
            await NavigateToServices.InvokeAsync(AnalysisId);
        }


        private void OnSumbitClick()
        {
            // Clears any earlier error text before the confirm modal is shown again.
            SubmitErrorMessage = string.Empty;

            ConfirmSubmitModalShow = true;

        }

        private async Task OnConfirmSubmitClick()
        {
            SubmitErrorMessage = string.Empty;

            // The modal is closed before the request, so it stays closed whatever the outcome.
            ConfirmSubmitModalShow = false;

            try
            {
                // Sends the option chosen in the modal, "full" unless the markup changed it.
                var response = await AnalysisService.Submit(AnalysisId, new SharedModel.Operations.MoneyLaundering.SubmitRequest()
                {
                    SubmitOption = this.SubmitOption,
                });

                if (response is not null)
                {
                    if (response.IsSuccess)
                    {
                        toastService.ShowSuccess(Loc["ToastSubmitSuccess"], Loc["ToastSubmit"]);
                        // Loading is set before the reload and cleared after it, because LoadData
                        // does not reset it itself.
                        Loading = true;
                        await LoadData(AnalysisId);
                        Loading = false;

                    }
                    else
                    {
                        // Server errors are joined into one comma-separated message under the
                        // submit title.
                        toastService.ShowError(string.Join(", ", response.Errors), Loc["ToastSubmit"]);
                    }

                }
                else
                {
                    toastService.ShowError(Loc["ToastSubmitError"], Loc["ToastSubmit"]);
                }
            }
            catch (Exception ex)
            {
                toastService.ShowError(Loc["ToastSubmitError"], Loc["ToastSubmit"]);
            }
        }

        private async Task OnDownloadClick()
        {
            try
            {
                var response = await AnalysisService.DownloadResult(AnalysisId);

                if (response is not null)
                {
                    if (response.IsSuccess)
                    {
                        // The name is the first four characters of a new GUID, for example
                        // "3f2a.pdf", so it is not tied to the analysis id.
                        var randomFileName = Guid.NewGuid().ToString().Substring(0,4) + ".pdf" ;
                        // The PDF bytes are Base64-encoded and passed with the file name and MIME
                        // type to the JavaScript function "saveAsFile2".
                        await jsRuntime.InvokeAsync<object>(
                            "saveAsFile2",
                            randomFileName,
                            "application/pdf",
                            Convert.ToBase64String(response.Value));
                    }
                    else
                    {
                        toastService.ShowError(string.Join(", ", response.Errors), Loc["ToastDownload"]);
                    }

                }
                else
                {
                    // Uses the submit error text under the download title, both for a null
                    // response and for an exception.
                    toastService.ShowError(Loc["ToastSubmitError"], Loc["ToastDownload"]);
                }
            }
            catch (Exception ex)
            {
                toastService.ShowError(Loc["ToastSubmitError"], Loc["ToastDownload"]);
            }
        }

        #endregion
    }
}
