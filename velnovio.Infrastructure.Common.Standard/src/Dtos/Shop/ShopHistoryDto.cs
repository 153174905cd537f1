/*
 * A flat snapshot of one shop's full configuration, stored as a history record. It covers identity
 * and address, document header and footer text, several mail addresses, order and report transfer
 * settings, card and banking data, currency ids and outgoing mail settings. Audit fields at the
 * end record who created and changed the record and why. No property has logic, and value-type
 * properties read 0 or false when unset.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Shop
{
    public class ShopHistoryDto
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string Street { get; set; }
        public string HouseNr { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Contact { get; set; }
        public string State { get; set; }
        public string Phone { get; set; }
        public string Phone2 { get; set; }
        public string Fax { get; set; }
        public string Fax2 { get; set; }
        public string ErrorEmail { get; set; }
        public string email2 { get; set; }
        public string Note { get; set; }
        public string VatCountry { get; set; }
        public string BccEmail { get; set; }
        public string AddressOrOrderNr { get; set; }
        public string ShopUrl { get; set; }
        public string UrlForTermsAndConditions { get; set; }
        public string UrlForImport { get; set; }
        public string UrlForLogo { get; set; }
        public string ExtCustomerId { get; set; }
        public string ExtOrderNr { get; set; }
        public string AutoBoxShipLock { get; set; }
        public string ShopFilter { get; set; }
        /// <summary>
        /// The invoice number format is given by a length plus start, end and leading-zero strings.
        /// InvoiceNrLeadingZeros is a string, not a count, and InvoiceNrLength defaults to 0.
        /// </summary>
        public int InvoiceNrLength { get; set; }
        public string InvoiceNrLeadingZeros { get; set; }
        public string InvoiceNrEndChars { get; set; }
        public string InvoiceNrStartChars { get; set; }
        public string Headline { get; set; }
        /// <summary>
        /// The Si_ group holds its own phone, fax, web and postal address fields, separate from the
        /// plain Phone, Fax and address fields above.
        /// </summary>
        public string Si_Phone { get; set; }
        public string Si_Fax { get; set; }
        public string Si_WebAddress { get; set; }
        public string Si_Address { get; set; }
        public string Si_StreetAddress { get; set; }
        public string Si_City { get; set; }
        public string Si_ZIP { get; set; }
        public string Si_LogoName { get; set; }
        /// <summary>
        /// The four logo position and size values are nullable, so a missing value reads null
        /// rather than 0. Only the left offset carries the Si_ prefix.
        /// </summary>
        public int? Si_LogoLeft { get; set; }
        public int? LogoTop { get; set; }
        public int? LogoWidth { get; set; }
        public int? LogoHeight { get; set; }
        public string Footline1 { get; set; }
        public string Footline2 { get; set; }
        public string Footline3 { get; set; }
        public string Footline4 { get; set; }
        /// <summary>
        /// Each Email string from here on is stored on its own. Nothing here ties one to another,
        /// or to BccEmail and email2 above.
        /// </summary>
        public string Email_BCCEmail { get; set; }
        public string EmailConfirmation { get; set; }
        public string EmailHAL { get; set; }
        public string EmailNLB { get; set; }
        public string EmailAUS { get; set; }
        public string EmailDLY { get; set; }
        public string EmailDLYFol { get; set; }
        public string EmailCCReq { get; set; }
        public string EmailCCExp { get; set; }
        public string EmailSTO { get; set; }
        public string EmailNot { get; set; }
        public string DbFulfillment { get; set; }
        /// <summary>
        /// Orders and reports each have their own FTP address, user and password strings.
        /// </summary>
        public string FtpOrders { get; set; }
        public string FtpOrdersUser { get; set; }
        public string FtpOrdersPassword { get; set; }
        public string FtpReports { get; set; }
        public string FtpReportsUser { get; set; }
        public string FtpReportsPassword { get; set; }
        public string EncDecryptData { get; set; }
        /// <summary>
        /// An int that reads 0 when unset.
        /// </summary>
        public int MaxMonthlyOrders { get; set; }
        public string CardName { get; set; }
        public string CardType { get; set; }
        public string CardNr { get; set; }
        public string CardExp { get; set; }
        public string BillingAddress { get; set; }
        public string BillingCity { get; set; }
        public string BillingZIP { get; set; }
        public string BillingCountry { get; set; }
        public string AffiliateCode { get; set; }
        public string EasyLogSenderRef { get; set; }
        /// <summary>
        /// The Dtaus fields and the Bank, Bic, Iban and CreditorId fields form two separate groups
        /// of banking strings. PaymentExecutionTime is an int that defaults to 0.
        /// </summary>
        public string DtausAccountName { get; set; }
        public string DtausAccountNr { get; set; }
        public string DtausBLZ { get; set; }
        public string DtausCity { get; set; }
        public string DtausReason { get; set; }
        public string BankName { get; set; }
        public string Bic { get; set; }
        public string Iban { get; set; }
        public string CreditorId { get; set; }
        public int PaymentExecutionTime { get; set; }
        public string DebitType { get; set; }
        /// <summary>
        /// Both currency values are integer ids that read 0 when not set.
        /// </summary>
        public int SourceIdForExchangeRate { get; set; }
        public int BaseCurrencyId { get; set; }
        public string CostCenter { get; set; }
        public string EsrId { get; set; }
        public string Qr_IBAN { get; set; }
        /// <summary>
        /// Outgoing mail settings. The SMTP and SSL switches are separate booleans and the port is
        /// an int; they read false or 0 until set.
        /// </summary>
        public bool AutoEmailSMTPEnabled { get; set; }
        public string AutoEmailMailServer { get; set; }
        public string AutoEmailUsername { get; set; }
        public string AutoEmailPassword { get; set; }
        public string AutoEmailSenderName { get; set; }
        public string AutoEmailSenderEmail { get; set; }
        public string AutoEmailReplyEmail { get; set; }
        public bool AutoEmailSSLEnabled { get; set; }
        public int AutoEmailPortNumber { get; set; }

        /// <summary>
        /// Created and Modified are non-nullable DateTime values that read DateTime.MinValue when
        /// unset. HistoryRemarks holds free text about the change.
        /// </summary>
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime Modified { get; set; }
        public string HistoryRemarks { get; set; }
    }
}
