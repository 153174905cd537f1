/*
 * Holds route strings as public const fields in a partial class. Its other parts each nest a
 * static class for one API area, mostly a Prefix for the controller plus segments appended after
 * it. Server and clients read the same fields. Const values are copied into every referencing
 * assembly at build time, so a changed value takes effect only after both sides are rebuilt.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    /// <summary>
    /// Contains all of the API paths used in the application.
    /// </summary>
    // ReSharper disable IdentifierTypo
    public partial class VelnovioApiConstants
    // ReSharper restore IdentifierTypo
    {
        #region Integration paths

        public const string IntegrationsDocumentsApiPath = "api/v0.2/Integrations/Documents";

        public const string IntegrationsImportItemsApiPath = "api/v0.2/Integrations/ImportItem";

        public const string IntegrationsExportItemsApiPath = "api/v0.2/Integrations/ExportItem";

        public const string IntegrationsExportOrdersApiPath = "api/v0.2/Integrations/ExportOrder";

        public const string IntegrationsImportOrderApiPath = "api/v0.2/Integrations/ImportOrder";

        public const string IntegrationsImportCustomerApiPath = "api/v0.2/Integrations/ImportCustomer";

        public const string IntegrationsImportAddressApiPath = "api/v0.2/Integrations/ImportAddress";

        public const string IntegrationDocumentPostVPath = "";

        public const string IntegrationDocumentGetVPath = "";

        public const string IntegrationsImportSupplierApiPath = "api/v0.2/Integrations/ImportSupplier";

        public const string IntegrationsImportSupplierGetAllVPath = "";

        public const string IntegrationsImportSupplierGetByIdVPath = "{id:int}";

        public const string IntegrationsImportSupplierPutVPath = "";

        public const string IntegrationsMailApiPath = "api/v0.2/Integrations/Mail";

        #endregion
        /// <summary>
        /// Needs an int of at least 1 in this segment, so 7/ matches while 0/ or x/ does not.
        /// </summary>
        public const string IdRequired = "{id:int:min(1)}/";

        public const string Empty = "";
    }
}
