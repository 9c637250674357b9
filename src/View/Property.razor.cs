/*
 * Edits the property details of one analysis and can start a new analysis from a chosen prospect.
 * Initialization checks the Permission parameter, then loads the property model through
 * AnalysisService when an analysis id and a property id are set, and otherwise uses the add title.
 * Saving validates the edit form, sends ModelObject to PropertyUpdate and, on success, passes the
 * analysis id to the NavigateToAnalisys callback. Two search methods return prospect and address
 * location items for lookups, and their change handlers store the choice. The address choice is
 * also copied into ModelObject, and the Loading and Loaded flags bracket the asynchronous work.
 */
#pragma warning disable CA1416 // Validate platform compatibility

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

using Microsoft.Extensions.Localization;

using Valratra.Meldavo.CRM.MoneyLaundering.Resources;
using Valratra.Meldavo.SharedModel.Models.AddressLocations;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;

using Valratra.Meldavo.SharedModel.Models.Prospects;

using Valratra.Meldavo.SharedModel.Operations;

using Valratra.Meldavo.SharedModel.Services.AddressLocations.V2;
using Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1;
using Valratra.Meldavo.SharedModel.Services.ProspectBuyers.V1;
using Valratra.Meldavo.SharedModel.Services.Prospects.V2;
using Syncfusion.Blazor.Inputs;
using Valratra.Meldavo.CRM.Shared.Helpers;
using Microsoft.AspNetCore.Components.Forms;
using Blazored.Toast.Services;



namespace Valratra.Meldavo.CRM.MoneyLaundering.View;

public partial class Property
{

    /// <summary>
    /// Toast Service.
    /// </summary>
    [Inject]
    private IToastService toastService { get; set; }

    /// <summary>
    /// The Address Service.
    /// </summary>
    [Inject]
    IAddressLocationsService AddressService { get; set; }

    /// <summary>
    /// The Prospect Buyer Service.
    /// </summary>
    [Inject]
    IProspectBuyersService ProspectBuyerService { get; set; }

    /// <summary>
    /// The Prospects Service.
    /// </summary>
    [Inject]
    IProspectsService ProspectsService { get; set; }

    /// <summary>
    /// The Analysis Service.
    /// </summary>
    [Inject]
    IAnalysisService AnalysisService { get; set; }

    /// <summary>
    /// Localizer.
    /// </summary>
    [Inject]
    private IStringLocalizer<Resources.Property> Loc { get; set; }

    /// <summary>
    /// Navigate.
    /// </summary>
    [Parameter]
    public EventCallback<int> NavigateToAnalisys { get; set; }

    /// <summary>
    /// Gets or sets the Analysis Id.
    /// </summary>
    [Parameter]
    public int AnalysisId { get; set; }

    /// <summary>
    /// Gets or sets the PropertyId.
    /// </summary>
    [Parameter]
    public int? PropertyId { get; set; }

    /// <summary>
    /// Gets or sets the Permission.
    /// </summary>
    [Parameter]
    public bool Permission { get; set; }

    /// <summary>
    /// Gets or sets the Loading.
    /// </summary>
    public bool Loading { get; set; } = false;

    /// <summary>
    /// Gets or sets the Loaded.
    /// </summary>
    public bool Loaded { get; set; } = false;

    /// <summary>
    /// Gets or sets the ModelObject.
    /// </summary>
    public PropertyModel ModelObject { get; set; } = new PropertyModel();

    /// <summary>
    /// Gets or sets the SelectedProspect.
    /// </summary>
    public Prospect SelectedProspect { get; set; }

    /// <summary>
    /// Gets or sets the SelectedProspectId.
    /// </summary>
    public int SelectedProspectId { get; set; }

    /// <summary>
    /// Gets or sets the PageTitleLabel.
    /// </summary>
    public string PageTitleLabel { get; set; }

    /// <summary>
    /// Gets or sets the ErrorMessage.
    /// </summary>
    public string ErrorMessage { get; set; }

    // Search and Select fields
    public AddressLocationListItem selectedAddressLocation { get; set; } = new AddressLocationListItem();

    protected override async Task OnInitializedAsync()
    {
        Loading = true;
        
        // Without permission the method returns right after the toast, so Loading stays true,
        // Loaded stays false and PageTitleLabel is never set.
        if (!Permission)
        {
            toastService.ShowError("Não tem permissão de acesso. Por favor tente mais tarde.", "Erro");

            return;
        }

        PageTitleLabel = Loc["PageTitle"];

        // PropertyId only has to be non-null, because the load is keyed by AnalysisId alone; for
        // example, AnalysisId 5 with PropertyId 0 still loads.
        if (AnalysisId > 0 && PropertyId != null)
        {
            BaseResponse<PropertyModel> response = await AnalysisService.PropertyList(AnalysisId);

            // A null response shows the generic localized error, while a failed response shows its
            // errors joined with ", ", so errors "A" and "B" read "A, B".
            if (response != null && response.IsSuccess == true)
            {
                ModelObject = response.Value;

                // Copies the stored full name into the address selection so the lookup starts with
                // the existing value, and SelectedAddressChanged keeps both in step afterwards.
                selectedAddressLocation.FullName = ModelObject.AddressLocationLevelFullName;
            }
            else
                toastService.ShowError(response == null ? Loc["ToastError"] : String.Join(", ", response.Errors), Loc["ToastTitle"]);
        }
        else
            PageTitleLabel = Loc["AddTitle"];

        Loaded = true;

        Loading = false;

    }

    private async Task OnSaveModel(EditContext editContext)
    {
        Loading = true;

        // Validation runs the form's validators against the bound model, and if it fails no
        // service call is made and only the required-fields toast appears.
        if (editContext.Validate())
        {
            try
            {
                // The update is keyed by AnalysisId, the same key the initial load uses.
                BaseResponse response = await AnalysisService.PropertyUpdate(AnalysisId, ModelObject);

                if (response != null && response.IsSuccess == true)
                {
                    toastService.ShowSuccess(Loc["ToastSuccess"], Loc["ToastTitle"]);

                    // Navigation runs only after a successful update and success toast, with the
                    // parent receiving the analysis id through the callback.
                    await NavigateToAnalisys.InvokeAsync(AnalysisId);
                }
                else
                    toastService.ShowError(String.Join(", ", response.Errors), Loc["ToastTitle"]);
            }
            catch (Exception)
            {
                // Any exception from the update or the navigation callback shows only the generic
                // toast, and because nothing is rethrown, Loading is still reset below.
                toastService.ShowError(Loc["ToastError"], Loc["ToastTitle"]);
            }
        }
        else
            toastService.ShowError("Por favor preencha os campos obrigatórios", Loc["ToastTitle"]);

        Loading = false;
    }

    /// <summary>
    /// The typed text is sent as a contract number, and the method returns null when the service
    /// gives back no response.
    /// </summary>
    private async Task<IEnumerable<Prospect>> SearchItems(string searchText)
    {
        try
        {
            var response = await ProspectsService.Search(new SharedModel.Operations.Prospect.SearchProspectsRequest() { ContractNumber = searchText });

            if (response != null)
            {
                return response.Items;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }

        return null;
    }

    /// <summary>
    /// Both branches end up assigning the argument, so the selection always mirrors the lookup's
    /// current value, including null when it is cleared.
    /// </summary>
    private void SelectedProspectChanged(Prospect result)
    {
        if (result != null)
            this.SelectedProspect = result;
        else
            this.SelectedProspect = null;

    }

    private async Task OnCreateAnalisysClick()
    {
        // Clears any message left from an earlier failed attempt before trying again.
        ErrorMessage = string.Empty;

        try
        {
            // With no prospect selected, the generic error is shown and no analysis is created.
            if (SelectedProspect != null)
            {
                BaseResponse<int> response = await AnalysisService.CreateByProspectSellerId(SelectedProspect.ProspectId);

                if (response != null && response.IsSuccess == true)
                {
                    // Replaces the AnalysisId parameter with the id of the newly created analysis
                    // before it is handed to the callback.
                    this.AnalysisId = response.Value;

                    toastService.ShowSuccess(Loc["ToastSuccess"], Loc["ToastTitle"]);

                    await NavigateToAnalisys.InvokeAsync(AnalysisId);
                }
                else
                    toastService.ShowError(String.Join(", ", response.Errors), Loc["ToastTitle"]);
            }
            else
                toastService.ShowError(Loc["ToastError"], Loc["ToastTitle"]);
        }
        catch (Exception)
        {
            toastService.ShowError(Loc["ToastError"], Loc["ToastTitle"]);

            // ErrorMessage is set only when an exception occurs, not when the service reports
            // failure.
            ErrorMessage = Loc["ToastError"];
        }
    }

    private async Task<IEnumerable<AddressLocationListItem>> SearchLocation(string searchText)
    {
        // The typed text becomes the search key with an empty code prefix, and there is no try
        // block here, so service exceptions reach the caller.
        var response = await AddressService.AddressLocations(new SharedModel.Operations.AddressLocation.ListAddressLocationRequest() { SearchKey = searchText, StartWithCode = string.Empty });

        if (response != null)
        {
            return response.Items;
        }

        return null;
    }

    /// <summary>
    /// Keeps the selected item and ModelObject.AddressLocationLevelFullName in step, so the saved
    /// model carries the chosen location's full name.
    /// </summary>
    private void SelectedAddressChanged(AddressLocationListItem result)
    {
        if (result != null)
        {
            this.selectedAddressLocation = result;

            ModelObject.AddressLocationLevelFullName = result.FullName;
        }
        else
        {
            // Clearing the lookup sets the selection to null and the model's full name to an empty
            // string.
            this.selectedAddressLocation = null;

            ModelObject.AddressLocationLevelFullName = string.Empty;
        }
    }

}
