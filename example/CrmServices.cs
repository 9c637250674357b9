using Blazored.Toast;
using FluentValidation;
using Stubs.Backend;
using Valratra.Meldavo.CRM.MoneyLaundering.Validator;
using Valratra.Meldavo.SharedModel.Services.AddressLocations.V2;
using Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1;
using Valratra.Meldavo.SharedModel.Services.ProspectBuyers.V1;
using Valratra.Meldavo.SharedModel.Services.Prospects.V2;
using Valratra.Meldavo.SharedModel.Services.ReferenceData.V2;

namespace Example;

public static class CrmServices
{
    /// <summary>
    /// What the CRM registers for the AML pages: localization (the resources sit at their types'
    /// names), toasts, the validators and, in place of its API server, the in-memory back end, one
    /// instance for the app's life.
    /// </summary>
    public static IServiceCollection AddCrmServices(this IServiceCollection services)
    {
        services.AddLocalization();
        services.AddBlazoredToast();
        services.AddValidatorsFromAssemblyContaining<PersonModelValidator>();
        services.AddSingleton<InMemoryBackend>();
        services.AddSingleton<IAnalysisService>(provider => provider.GetRequiredService<InMemoryBackend>());
        services.AddSingleton<IReferenceDataService>(provider => provider.GetRequiredService<InMemoryBackend>());
        services.AddSingleton<IAddressLocationsService>(provider => provider.GetRequiredService<InMemoryBackend>());
        services.AddSingleton<IProspectsService>(provider => provider.GetRequiredService<InMemoryBackend>());
        services.AddSingleton<IProspectBuyersService>(provider => provider.GetRequiredService<InMemoryBackend>());
        return services;
    }
}
