using velnovio.Infrastructure.Common.Standard.Enums.Core;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Hangfire
{
    /// <summary>
    /// Describes one API call that a background job makes.
    /// </summary>
    public class VelnovioHangfireApiJobDataDto
    {
        /// <summary>
        /// the velnovio team will assign this information per customer as needed or upon request
        ///  if the field is empty, velnovio WILL assign a random one
        ///  contact the velnovio team to get a unique identifier if you would like one for your company
        /// </summary>
        public string CustomerId { get; set; }

        //integration api controller/endpoint you will be using for this process
        public string ApiControllerEndpoint { get; set; }

        //specific action within your integration controller
        public string ApiControllerAction { get; set; }

        //data it self that will be processed
        public string ApiContentData { get; set; }


        //HTTP method type you will be using for this process
        public HttpVerbs HttpMethod { get; set; }
    }
}
