/*
 * Channel kinds numbered 1 to 10, each with a System.ComponentModel Description; 0 is no member.
 */
using System.ComponentModel;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum ChannelTypeEnum
    {
        [Description("URL")]
        URL = 1,
        [Description("FTP")]
        FTP = 2,
        [Description("AfterBuy")]
        AfterBuy = 3,
        [Description("PlentyMarkets")]
        PlentyMarkets = 4,
        [Description("PlentySOAP")]
        PlentySOAP = 5,
        [Description("PlentyREST")]
        PlentyREST = 6,
        [Description("Amazon Seller Fulfilled Prime")]
        AmazonSellerFulfilledPrime = 7,
        [Description("ShipRush")]
        ShipRush = 8,
        [Description("Mail Integration Service")]
        MailIntegrationService = 9,
        /// <summary>
        /// Its description reads "Velnovio System Service" rather than the member name.
        /// </summary>
        [Description("Velnovio System Service")]
        System = 10
    }
}
