using velnovio.Infrastructure.Common.Standard.Enums.Hangfire;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Hangfire
{
    /// <summary>
    /// A background job definition: its id, type, CRON schedule and call data.
    /// </summary>
    public class VelnovioHangfireApiJobDto
    {
        /// <summary>
        /// payload from API and stored value during the asynchronous process
        /// </summary>        
        public string JobId { get; set; }

        /// <summary>
        /// job frequency
        /// current velnovio service will/can do one time or by CRON expression
        /// </summary>        
        public VelnovioHangfireJobTypeEnum JobType { get; set; }

        /// <summary>
        /// repeated processes frequency for a given customerId happens regarding CRON format
        /// </summary>        
        public string CronExpression { get; set; }

        /// <summary>
        /// request payload from API and payload sent to the API to GetAPI that will be processed
        /// </summary>        
        public VelnovioHangfireApiJobDataDto JobData { get; set; }

    }
}
