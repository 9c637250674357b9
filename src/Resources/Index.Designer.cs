namespace Valratra.Meldavo.CRM.MoneyLaundering.Resources {
    using System;
    
    
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Index {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Index() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valratra.Meldavo.CRM.MoneyLaundering.Resources.Index", typeof(Index).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add Business.
        /// </summary>
        public static string AddBusinessButton {
            get {
                return ResourceManager.GetString("AddBusinessButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add Company.
        /// </summary>
        public static string AddCompanyButton {
            get {
                return ResourceManager.GetString("AddCompanyButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add Person.
        /// </summary>
        public static string AddPersonsButton {
            get {
                return ResourceManager.GetString("AddPersonsButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Balance total amount and trasaction amount is different..
        /// </summary>
        public static string BalanceExtensionDescription {
            get {
                return ResourceManager.GetString("BalanceExtensionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Balance total amount is different from forecast..
        /// </summary>
        public static string BalanceForecastDescription {
            get {
                return ResourceManager.GetString("BalanceForecastDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Buyer Agent.
        /// </summary>
        public static string BuyersAgentTitle {
            get {
                return ResourceManager.GetString("BuyersAgentTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Buyer Client.
        /// </summary>
        public static string BuyersClientTitle {
            get {
                return ResourceManager.GetString("BuyersClientTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Buyer.
        /// </summary>
        public static string BuyersTitle {
            get {
                return ResourceManager.GetString("BuyersTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Save.
        /// </summary>
        public static string BuyServicesButton {
            get {
                return ResourceManager.GetString("BuyServicesButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Difference: .
        /// </summary>
        public static string CurrentBalanceExtensionLabel {
            get {
                return ResourceManager.GetString("CurrentBalanceExtensionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Download.
        /// </summary>
        public static string DownloadButton {
            get {
                return ResourceManager.GetString("DownloadButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edit.
        /// </summary>
        public static string EditButton {
            get {
                return ResourceManager.GetString("EditButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid model! Please check all required fields in all sections!.
        /// </summary>
        public static string InvalidModelLabel {
            get {
                return ResourceManager.GetString("InvalidModelLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Close.
        /// </summary>
        public static string InvalidModelSubmitButtonLabel {
            get {
                return ResourceManager.GetString("InvalidModelSubmitButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel.
        /// </summary>
        public static string ModalCancelButton {
            get {
                return ResourceManager.GetString("ModalCancelButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à I have received a declaration of consent from the company representative to the signing of the confirmation document and I have verified the authenticity thereof.
        /// </summary>
        public static string ModalConfirmationButton {
            get {
                return ResourceManager.GetString("ModalConfirmationButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Need confirmation of company!.
        /// </summary>
        public static string ModalConfirmCompanyMessage {
            get {
                return ResourceManager.GetString("ModalConfirmCompanyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Company confirmation.
        /// </summary>
        public static string ModalConfirmCompanyTitle {
            get {
                return ResourceManager.GetString("ModalConfirmCompanyTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Need confirmation of person!.
        /// </summary>
        public static string ModalConfirmPersonMessage {
            get {
                return ResourceManager.GetString("ModalConfirmPersonMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Person confirmation.
        /// </summary>
        public static string ModalConfirmPersonTitle {
            get {
                return ResourceManager.GetString("ModalConfirmPersonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Need confirmation!.
        /// </summary>
        public static string ModalConfirmSubmitTitle {
            get {
                return ResourceManager.GetString("ModalConfirmSubmitTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Options.
        /// </summary>
        public static string OptionsLabel {
            get {
                return ResourceManager.GetString("OptionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à AML.
        /// </summary>
        public static string PageTitle {
            get {
                return ResourceManager.GetString("PageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Property.
        /// </summary>
        public static string PropertyTitle {
            get {
                return ResourceManager.GetString("PropertyTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove.
        /// </summary>
        public static string RemoveButton {
            get {
                return ResourceManager.GetString("RemoveButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à resultCodeId.
        /// </summary>
        public static string ResultCodeId {
            get {
                return ResourceManager.GetString("ResultCodeId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Document.
        /// </summary>
        public static string ResultDocumentName {
            get {
                return ResourceManager.GetString("ResultDocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à errorDescription.
        /// </summary>
        public static string ResultErrorDescription {
            get {
                return ResourceManager.GetString("ResultErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Risk Score.
        /// </summary>
        public static string ResultRiskScore {
            get {
                return ResourceManager.GetString("ResultRiskScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Seller Agents.
        /// </summary>
        public static string SellerAgentTitle {
            get {
                return ResourceManager.GetString("SellerAgentTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Seller Client.
        /// </summary>
        public static string SellerClientTitle {
            get {
                return ResourceManager.GetString("SellerClientTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Seller.
        /// </summary>
        public static string SellersTitle {
            get {
                return ResourceManager.GetString("SellersTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stakeholders.
        /// </summary>
        public static string StakeholdersTitle {
            get {
                return ResourceManager.GetString("StakeholdersTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Submit.
        /// </summary>
        public static string SubmitButton {
            get {
                return ResourceManager.GetString("SubmitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à is submitted full.
        /// </summary>
        public static string SubmitFull {
            get {
                return ResourceManager.GetString("SubmitFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à is submitted partial buyer.
        /// </summary>
        public static string SubmitPartialBuyer {
            get {
                return ResourceManager.GetString("SubmitPartialBuyer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à is submitted partial seller.
        /// </summary>
        public static string SubmitPartialSeller {
            get {
                return ResourceManager.GetString("SubmitPartialSeller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Submit is final, wait for response?.
        /// </summary>
        public static string SubmitQuestion {
            get {
                return ResourceManager.GetString("SubmitQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Anti-Money Laundering.
        /// </summary>
        public static string SubTitle {
            get {
                return ResourceManager.GetString("SubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove company {0}.
        /// </summary>
        public static string ToastRemoveCompany {
            get {
                return ResourceManager.GetString("ToastRemoveCompany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error.
        /// </summary>
        public static string ToastRemoveCompanyError {
            get {
                return ResourceManager.GetString("ToastRemoveCompanyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Success.
        /// </summary>
        public static string ToastRemoveCompanySuccess {
            get {
                return ResourceManager.GetString("ToastRemoveCompanySuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove person {0}.
        /// </summary>
        public static string ToastRemovePerson {
            get {
                return ResourceManager.GetString("ToastRemovePerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error.
        /// </summary>
        public static string ToastRemovePersonError {
            get {
                return ResourceManager.GetString("ToastRemovePersonError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Success.
        /// </summary>
        public static string ToastRemovePersonSuccess {
            get {
                return ResourceManager.GetString("ToastRemovePersonSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Submit.
        /// </summary>
        public static string ToastSubmit {
            get {
                return ResourceManager.GetString("ToastSubmit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error.
        /// </summary>
        public static string ToastSubmitError {
            get {
                return ResourceManager.GetString("ToastSubmitError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Success.
        /// </summary>
        public static string ToastSubmitSuccess {
            get {
                return ResourceManager.GetString("ToastSubmitSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transaction.
        /// </summary>
        public static string TransactionTitle {
            get {
                return ResourceManager.GetString("TransactionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Update details.
        /// </summary>
        public static string UpdateDetailButton {
            get {
                return ResourceManager.GetString("UpdateDetailButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validated.
        /// </summary>
        public static string ValidatedLabel {
            get {
                return ResourceManager.GetString("ValidatedLabel", resourceCulture);
            }
        }
    }
}
