/*
 * A Blazor component lists products for an analysis, lets the user tick them, and shows the net
 * amount, the VAT rate and the gross total. On initialization it loads products through
 * IAnalysisService, but only when Permission is true. Each checkbox change updates
 * SelectedProducts and recomputes TotalAmount. The payment button sends the selected ids to
 * CreateInvoice and, on success, passes the returned value to NavigateToInvoice. The render tree
 * is built by hand: the product list, which RenderProductGroup splits by product Code, is drawn
 * only when Loading is false, otherwise a Spinner is drawn.
 */
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Valratra.Meldavo.CRM.MoneyLaundering.Resources;
using Valratra.Meldavo.CRM.Shared.Components;
using Valratra.Meldavo.CRM.Shared.Helpers;
using Valratra.Meldavo.SharedModel.Models.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Operations.MoneyLaundering;
using Valratra.Meldavo.SharedModel.Services.MoneyLaundering.V1;

namespace Valratra.Meldavo.CRM.MoneyLaundering.View
{
    public class Services : ComponentBase
    {
        /// <summary>
        /// Raised by the breadcrumb link with AnalysisId so the parent can return to the analysis
        /// view.
        /// </summary>
        [Parameter] public EventCallback<int> NavigateToAnalisys { get; set; }
        [Parameter] public EventCallback<int> NavigateToInvoice { get; set; }
        [Parameter] public int AnalysisId { get; set; }
        [Parameter] public bool Permission { get; set; }

        public bool Loading { get; set; }
        public bool Loaded { get; set; }
        /// <summary>
        /// Stays null if the product request fails or returns null; rendering and the total both
        /// depend on it being set.
        /// </summary>
        public List<ProductModel> CollectionOfProducts { get; set; }
        /// <summary>
        /// Net sum of the selected products' prices, without VAT; it is recomputed on every
        /// checkbox change.
        /// </summary>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// Holds product Ids with no duplicates, because ProductCheckBoxChanged adds an Id only
        /// when it is absent.
        /// </summary>
        public List<int> SelectedProducts { get; set; } = new();
        public decimal VatRate { get; set; } = 23;

        protected override async Task OnInitializedAsync()
        {
            // Loading is set before the permission check, so a caller without permission returns
            // early with Loading still true and Loaded false, and only the spinner is rendered.
            this.Loading = true;

            if (!Permission)
            {
                this.toastService.ShowError("Não tem permissão de acesso. Por favor tente mais tarde.", "Erro");
                return;
            }

            var result = await AnalysisService.Products();
            if (result != null && result.IsSuccess)
            {
                CollectionOfProducts = result.Items;
            }
            // The selection starts empty even if products failed to load, so the payment button
            // begins disabled.
            SelectedProducts = new();
            this.Loaded = true;
            this.Loading = false;
        }

        /// <summary>
        /// The parameter hides the AnalysisId property; the render tree passes the property value
        /// in.
        /// </summary>
        private async Task OnPaymentProcessClick(int AnalysisId)
        {
            this.Loading = true;
            try
            {
                var model = new InvoiceRequest
                {
                    Products = SelectedProducts
                };
                var result = await AnalysisService.CreateInvoice(AnalysisId, model);

                if (result != null)
                {
                    if (result.IsSuccess)
                    {
                        // Clearing the selection before navigating means that if the component is
                        // shown again, no product is ticked.
                        SelectedProducts = new();
                        this.toastService.ShowSuccess(Loc["ToastSuccess"], Loc["ToastTitle"]);
                        await this.NavigateToInvoice.InvokeAsync(result.Value);
                    }
                    else
                    {
                        // A failed result is shown by joining its error messages with commas into
                        // a single toast.
                        this.toastService.ShowError(string.Join(", ", result.Errors), Loc["ToastTitle"]);
                    }
                }
                else
                {
                    this.toastService.ShowError(Loc["ToastError"], Loc["ToastTitle"]);
                }
            }
            catch (Exception ex)
            {
                this.toastService.ShowError(Loc["ToastError"], Loc["ToastTitle"]);
            }

            // This sits after the try/catch, so the spinner is removed on success, on failure and
            // on an exception alike.
            this.Loading = false;
        }

        [Inject] private IToastService toastService { get; set; }
        [Inject] private IAnalysisService AnalysisService { get; set; }
        [Inject] private IStringLocalizer<Resources.Services> Loc { get; set; }

        public void ProductCheckBoxChanged(ChangeEventArgs args, int primaryKey)
        {
            // Assumes the checkbox change event carries a boolean value.
            if ((bool)args.Value)
            {
                if (!SelectedProducts.Any(a => a == primaryKey))
                    SelectedProducts.Add(primaryKey);
            }
            else
            {
                if (SelectedProducts.Any(a => a == primaryKey))
                    SelectedProducts.Remove(primaryKey);
            }

            // Sums over the whole product list and counts a missing price as zero; for example,
            // ticking products priced 10 and 25 gives 35, and then unticking the first gives 25.
            TotalAmount = CollectionOfProducts.Where(x => SelectedProducts.Contains(x.Id)).Sum(t => t.Price.GetValueOrDefault());
        }

        /// <summary>
        /// The sequence numbers are fixed literals, which Blazor's diffing uses to match each call
        /// in this method between renders; reordering or reusing them within this method would
        /// break that matching.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "section");
            builder.AddAttribute(1, "class", "page-breadcrumb");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "mt-2 page-breadcrumb__inner");
            builder.OpenElement(4, "span");
            builder.AddAttribute(5, "class", "page-breadcrumb__item");
            builder.OpenElement(6, "a");
            builder.AddAttribute(7, "href", "");
            // Preventing the default click stops the empty href from reloading the page, so only
            // the callback runs.
            builder.AddEventPreventDefaultAttribute(8, "onclick", true);
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigateToAnalisys.InvokeAsync(AnalysisId)));
            builder.OpenElement(10, "strong");
            builder.AddContent(11, Loc["BackButton"].Value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(12, "section");
            builder.AddAttribute(13, "class", "card");

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "card__header bg-light p-4");
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "row text-center");
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "col-12");
            builder.OpenElement(20, "h4");
            builder.AddAttribute(21, "class", "mb-0");
            builder.AddContent(22, Loc["PageTitle"].Value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "card__body");
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "card__content");
            builder.OpenElement(27, "section");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "m-5");

            // Once loading finishes, the page is a row with product groups in the wide left column
            // and the totals card in the right column.
            if (!Loading)
            {
                builder.OpenElement(30, "div");
                builder.AddAttribute(31, "class", "row");

                builder.OpenElement(32, "div");
                builder.AddAttribute(33, "class", "col-8");
                // RenderProductGroup enumerates CollectionOfProducts, so the groups are skipped
                // when the list is null or empty.
                if (CollectionOfProducts != null && CollectionOfProducts.Count > 0)
                {
                    // Each group gets its own outer sequence number (34, 35, 36), and inside it
                    // the numbering restarts in a region.
                    RenderProductGroup(builder, 34, "UboLabel", "TMLUBO");
                    RenderProductGroup(builder, 35, "FilterLabel", "TMLFILTRAGEM");
                    RenderProductGroup(builder, 36, "AnalisysLabel", "TMLANALISE");
                }
                builder.CloseElement();

                builder.OpenElement(37, "div");
                builder.AddAttribute(38, "class", "col-4");
                builder.OpenElement(39, "div");
                builder.AddAttribute(40, "class", "card");
                builder.AddMarkupContent(41, "<h5 class=\"card-header\">Total</h5>");
                builder.OpenElement(42, "div");
                builder.AddAttribute(43, "class", "card-body");

                builder.OpenElement(44, "p");
                builder.AddContent(45, Loc["AmountLabel"].Value);
                builder.AddContent(46, " ");
                // TotalAmount is the net amount here; VAT is added only in the gross line below.
                builder.AddContent(47, HtmlHelper.ConvertDecimalToMoney(TotalAmount, null));
                builder.CloseElement();

                builder.OpenElement(48, "p");
                builder.AddContent(49, Loc["VatNumberLabel"].Value);
                builder.AddContent(50, " ");
                builder.AddContent(51, HtmlHelper.ConvertDecimalToPercent(VatRate));
                builder.CloseElement();

                builder.OpenElement(52, "p");
                builder.AddContent(53, Loc["TotalLabel"].Value);
                builder.AddContent(54, " ");
                // Gross total adds VAT as a percentage of the summed price, e.g. 100.00 at 23
                // gives 100 * (23 / 100 + 1) = 123.00. VatRate is a whole percentage, not a
                // fraction.
                builder.AddContent(55, HtmlHelper.ConvertDecimalToMoney(TotalAmount * (VatRate / 100 + 1), null));
                builder.CloseElement();

                // The active button is drawn only when at least one product is ticked; the other
                // branch draws the same button with a disabled class and no click handler.
                if (SelectedProducts != null && SelectedProducts.Count > 0)
                {
                    builder.OpenElement(56, "a");
                    builder.AddAttribute(57, "href", "");
                    builder.AddEventPreventDefaultAttribute(58, "onclick", true);
                    builder.AddAttribute(59, "class", "btn btn-primary btn--rounded mr-3");
                    builder.AddAttribute(60, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnPaymentProcessClick(AnalysisId)));
                    builder.AddContent(61, Loc["PaymentButton"].Value);
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(62, "a");
                    builder.AddAttribute(63, "href", "");
                    builder.AddEventPreventDefaultAttribute(64, "onclick", true);
                    builder.AddAttribute(65, "class", "btn btn-primary btn--rounded mr-3 disabled");
                    builder.AddContent(66, Loc["PaymentButton"].Value);
                    builder.CloseElement();
                }

                // These close, in order, the card body, the totals card, the col-4 column and the
                // row.
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            else
            {
                // While Loading is true, a Spinner is drawn in place of the product list and the
                // totals.
                builder.OpenElement(67, "div");
                builder.AddAttribute(68, "class", "row mx-2 mb-4");
                builder.OpenElement(69, "div");
                builder.AddAttribute(70, "class", "col-12 form-item");
                builder.OpenComponent<Spinner>(71);
                builder.AddAttribute(72, "Display", Loading);
                builder.CloseComponent();
                builder.CloseElement();
                builder.CloseElement();
            }

            // These close the m-5 div, the inner section, the card content, the card body and the
            // outer card section, in that order.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Draws one card of products whose Code equals productCode, titled by the localized
        /// titleKey.
        /// </summary>
        private void RenderProductGroup(RenderTreeBuilder builder, int sequence, string titleKey, string productCode)
        {
            // The region gives this call its own sequence-number scope, so the inner numbers 0 to
            // 22 can be reused by every group and every loop pass without clashing.
            builder.OpenRegion(sequence);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card");
            builder.OpenElement(2, "h5");
            builder.AddAttribute(3, "class", "card-header");
            builder.AddContent(4, Loc[titleKey].Value);
            builder.CloseElement();

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "card-body");
            // Each product is one pass of this loop, and every pass reuses the same sequence
            // numbers, as Blazor expects for repeated content.
            foreach (var item in CollectionOfProducts.Where(x => x.Code == productCode))
            {
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "m-1");

                builder.OpenElement(9, "input");
                builder.AddAttribute(10, "type", "checkbox");
                builder.AddAttribute(11, "name", "product");
                builder.AddAttribute(12, "value", item.Id);
                builder.AddAttribute(13, "id", "product-" + item.Id.ToString());
                builder.AddAttribute(14, "class", "form-check-input");
                // Binding checked to SelectedProducts keeps the box state in line with the
                // selection after each re-render, including the reset after a successful invoice.
                builder.AddAttribute(15, "checked", SelectedProducts.Contains(item.Id));
                // Each iteration's item is captured separately, so each handler reports its own
                // product Id.
                builder.AddAttribute(16, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args => ProductCheckBoxChanged(args, item.Id)));
                builder.CloseElement();

                builder.OpenElement(17, "strong");
                builder.AddContent(18, item.Name);
                builder.CloseElement();
                builder.AddMarkupContent(19, "<br>");
                // The localized BalanceLabel format receives the formatted price as argument 0 and
                // Units as argument 1.
                builder.AddContent(20, string.Format(Loc["BalanceLabel"].Value, HtmlHelper.ConvertDecimalToMoney(item.Price, null), item.Units));
                builder.AddMarkupContent(21, "<br>");
                builder.AddContent(22, item.Description);

                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseRegion();
        }
    }
}
