/*
 * Code-behind for a Blazor form that creates or edits one person within an analysis identified by
 * AnalysisId. OnInitializedAsync checks Permission, fills the fixed marital-status and
 * document-type lists, and loads the other persons of the analysis, the edited person, professions
 * and countries. BlurHandler and OnValueSelectDropdown react to single field events while the form
 * is open. OnSaveModel validates the form, chooses add or update from Model.Id, reports the
 * outcome through toasts and, on success, hands AnalysisId back to the parent through
 * NavigateToAnalisys.
 */
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Valratra.Meldavo.CRM.MoneyLaundering.Resources;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Models.ReferenceData;
using Valratra.Meldavo.SharedModel.Operations;
using Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1;
using Valratra.Meldavo.SharedModel.Services.ReferenceData.V2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.Blazor.DropDowns;
using Syncfusion.Blazor.Inputs;


namespace Valratra.Meldavo.CRM.MoneyLaundering.View
{
    public partial class Person
    {
        #region Dependency Injection
        /// <summary>
        /// Supplies the page title and all toast titles and messages that are not hard-coded in
        /// this class.
        /// </summary>
        [Inject] private IStringLocalizer<Resources.Person> Loc { get; set; } = default!;
        [Inject] private IAnalysisService AnalysisService { get; set; } = default!;
        [Inject] private IReferenceDataService ReferenceDataService { get; set; } = default!;
        [Inject] private IToastService toastService { get; set; } = default!;
        [Inject] private NavigationManager navigation { get; set; } = default!;
        [Inject] private Microsoft.JSInterop.IJSRuntime jsRuntime { get; set; } = default!;
        #endregion

        #region Properties
        /// <summary>
        /// Raised with AnalysisId after a successful add or update, so the parent decides where to
        /// go next.
        /// </summary>
        [Parameter] public EventCallback<int> NavigateToAnalisys { get; set; }
        [Parameter] public int AnalysisId { get; set; }
        /// <summary>
        /// Null or not above zero means a new person: the title becomes the add title and nothing
        /// is fetched by id.
        /// </summary>
        [Parameter] public int? PersonId { get; set; }
        /// <summary>
        /// When false, initialization stops right after showing an error toast, so no data is
        /// loaded.
        /// </summary>
        [Parameter] public bool Permission { get; set; }
        /// <summary>
        /// Only the values 1 and 2 change behaviour: 1 enables the blur warning, 2 copies the
        /// document number into the fiscal number on save.
        /// </summary>
        [Parameter] public int? MasterId { get; set; }

        /// <summary>
        /// Loading is true while initialization or a save is running; Loaded turns true only once
        /// initialization has run to its end.
        /// </summary>
        public bool Loading { get; set; }
        public bool Loaded { get; set; }
        public PersonModel Model { get; set; } = new PersonModel();
        public string? PageTitleLabel { get; set; }

        public List<ProfessionModel> CollectionOfProfessions { get; set; } = new List<ProfessionModel>();
        public List<CountryModel> CollectionOfCountries { get; set; } = new List<CountryModel>();
        public List<ComboItem> CollectionOfDocumentTypes { get; set; } = new List<ComboItem>();
        public List<ComboItem> CollectionOfMaritalStatus { get; set; } = new List<ComboItem>();
        /// <summary>
        /// Candidate persons for the marital link, drawn from the same analysis and excluding the
        /// person being edited.
        /// </summary>
        public List<PersonModel> CollectionOfMaritalLinks { get; set; } = new List<PersonModel>();
        #endregion

        #region Events
        protected async override Task OnInitializedAsync()
        {
            Loading = true;

            // Leaving here keeps Loading true and Loaded false, since the end of this method is
            // never reached.
            if (Permission == false)
            {
                toastService.ShowError("Não tem permissão de acesso. Por favor tente mais tarde.", "Erro");
                return;
            }


            CollectionOfMaritalStatus.Add(new ComboItem { Id = "single", Name = "Solteiro" });
            CollectionOfMaritalStatus.Add(new ComboItem { Id = "maried", Name = "Casado regime de bens adquiridos" });
            CollectionOfMaritalStatus.Add(new ComboItem { Id = "maried-no-acquired", Name = "Casado sem bens adquiridos" });
            CollectionOfMaritalStatus.Add(new ComboItem { Id = "separate", Name = "Separado" });
            CollectionOfMaritalStatus.Add(new ComboItem { Id = "divorced", Name = "Divorciado" });
            CollectionOfMaritalStatus.Add(new ComboItem { Id = "widower", Name = "Viúvo" });

            var responsePersonList = await AnalysisService.PersonList(AnalysisId);
            if (responsePersonList != null)
            {
                if (responsePersonList.IsSuccess == true)
                {
                    CollectionOfMaritalLinks = responsePersonList.Items;
                    if (PersonId != null)
                    {
                        // Removes the edited person from the candidates, so a person cannot be
                        // linked to themself.
                        CollectionOfMaritalLinks = CollectionOfMaritalLinks.Where(x => x.Id != PersonId).ToList();
                    }
                }
            }

            PageTitleLabel = Loc["PageTitle"];
            // Only lasts for a new person; when an existing person loads, Model is replaced
            // wholesale by the service value.
            Model.TransactionMoneyLaunderingAnalysisId = AnalysisId;
            if (PersonId != null)
            {
                if (PersonId > 0)
                {
                    var response = await AnalysisService.PersonById(AnalysisId, PersonId.Value);
                    if (response != null)
                    {
                        if (response.IsSuccess == true)
                        {
                            // A null or failed response leaves the blank Model in place while the
                            // title stays the default page title.
                            Model = response.Value;
                        }
                    }
                }
                else
                {
                    PageTitleLabel = Loc["AddTitle"];
                }
            }
            else
            {
                PageTitleLabel = Loc["AddTitle"];
            }


            var responseProfessionList = await AnalysisService.Professions();
            if (responseProfessionList != null)
            {
                if (responseProfessionList.IsSuccess == true)
                {
                    // A failed or null response keeps the empty list, so the dropdown simply shows
                    // no options.
                    CollectionOfProfessions = responseProfessionList!.Items!;
                }
            }


            var responseCountryList = await ReferenceDataService.Countries();
            if (responseCountryList != null)
            {
                if (responseCountryList.IsSuccess == true)
                {
                    CollectionOfCountries = responseCountryList!.Items!;
                }
            }


            // Items are added on each run of this method, after the remote lists have loaded.
            CollectionOfDocumentTypes.Add(new ComboItem { Id = "citizencard", Name = "Cartão de Cidadão" });
            CollectionOfDocumentTypes.Add(new ComboItem { Id = "idcard", Name = "Bilhete de Identidade" });
            CollectionOfDocumentTypes.Add(new ComboItem { Id = "passport", Name = "Passaporte" });
            CollectionOfDocumentTypes.Add(new ComboItem { Id = "residencecard", Name = "Cartão de Residência" });

            Loaded = true;
            Loading = false;
        }

        private void BlurHandler(FocusOutEventArgs args)
        {
            if (MasterId != null)
            {
                if (MasterId == 1)
                {
                    // Runs only when MasterId is 1 and the field is not empty; for example
                    // "512345678" triggers the warning, while "212345678" does not.
                    if (!String.IsNullOrEmpty(args.Value))
                    {
                        if (!args.Value.StartsWith("1") && !args.Value.StartsWith("2") && !args.Value.StartsWith("3"))
                        {
                            toastService.ShowWarning("ATENÇÃO: Deve introduzir um nif individual.", Loc["ToastTitle"]);
                        }
                    }
                }
            }
        }

        private async Task OnSaveModel(EditContext editContext)
        {
            Loading = true;
            if (MasterId != null)
            {
                if (MasterId == 2)
                {
                    // Done before validation so that the validator sees the copied value in
                    // FiscalIdNumber.
                    Model.FiscalIdNumber = Model.DocumentIdNumber;
                }
            }
            // Failed validation skips the service calls and shows a generic required-fields toast
            // instead.
            if (editContext.Validate())
            {
                try
                {
                    // An Id of 0 means the person has not been stored yet, so it is added; any
                    // other Id is sent as an update.
                    if (Model.Id == 0)
                    {
                        var response = await AnalysisService.PersonAdd(AnalysisId, Model);
                        if (response != null)
                        {
                            if (response.IsSuccess)
                            {
                                toastService.ShowSuccess(Loc["ToastSuccess"], Loc["ToastTitle"]);
                                await NavigateToAnalisys.InvokeAsync(AnalysisId);
                            }
                            else
                            {
                                // Service errors are shown as a single toast, for example ["a",
                                // "b"] becomes "a, b".
                                var displayMessage = String.Join(", ", response.Errors!);
                                toastService.ShowError(displayMessage, Loc["ToastTitle"]);
                            }
                        }
                        else
                        {
                            // A null response is treated as a failure with the generic localized
                            // error message.
                            toastService.ShowError(Loc["ToastError"], Loc["ToastTitle"]);
                        }
                    }
                    else
                    {
                        var response = await AnalysisService.PersonUpdate(AnalysisId, Model);
                        if (response != null)
                        {
                            if (response.IsSuccess)
                            {
                                toastService.ShowSuccess(Loc["ToastSuccess"], Loc["ToastTitle"]);
                                await NavigateToAnalisys.InvokeAsync(AnalysisId);
                            }
                            else
                            {
                                var displayMessage = String.Join(", ", response.Errors!);
                                toastService.ShowError(displayMessage, Loc["ToastTitle"]);
                            }
                        }
                        else
                        {
                            toastService.ShowError(Loc["ToastError"], Loc["ToastTitle"]);
                        }
                    }
                }
                catch (Exception e)
                {
                    toastService.ShowError(e.Message, Loc["ToastTitle"]);
                }
            }
            else
            {
                toastService.ShowError("Por favor preencha os campos obrigatórios", Loc["ToastTitle"]);
            }
            // Reached on every path, including validation failure and caught exceptions.
            Loading = false;
        }

        /// <summary>
        /// Any selected status other than "maried" clears MaritalLinkId, including
        /// "maried-no-acquired", so only that one status keeps a linked spouse.
        /// </summary>
        public void OnValueSelectDropdown(SelectEventArgs<ComboItem> args)
        {
            if (args.ItemData.Id != "maried")
            {
                Model.MaritalLinkId = null;
            }
        }
        #endregion

        /// <summary>
        /// Id and Name pair that backs the marital-status and document-type dropdowns; Id is the
        /// value compared in OnValueSelectDropdown.
        /// </summary>
        public class ComboItem
        {
            public string? Id { get; set; }
            public string? Name { get; set; }
        }
    }

}
