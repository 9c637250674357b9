using Blazored.Toast.Services;

namespace Valratra.Meldavo.CRM.MoneyLaundering;

/// <summary>
/// The pages show every toast with a heading; Blazored.Toast 4 has no heading, so it leads the message.
/// </summary>
public static class ToastServiceExtensions
{
    public static void ShowError(this IToastService toastService, string message, string heading) => toastService.ShowError($"{heading}: {message}");

    public static void ShowSuccess(this IToastService toastService, string message, string heading) => toastService.ShowSuccess($"{heading}: {message}");

    public static void ShowWarning(this IToastService toastService, string message, string heading) => toastService.ShowWarning($"{heading}: {message}");
}
