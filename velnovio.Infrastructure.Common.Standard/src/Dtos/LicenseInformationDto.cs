/*
 * Describes one licensing session: who opened it, from which client and machine, with which
 * application, of which session type, and when it was created and last active. Every constructor
 * chain ends in the parameterless one, which stamps both timestamps with local time. The longer
 * overloads then overwrite CreateDateTime with the value they are given.
 */
using System;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class LicenseInformationDto
    {
        public string LicenseId { get; set; }
        public string Username { get; set; }

        private string _clientId;
        /// <summary>
        /// The setter upper-cases with the current culture, so "ab12" is stored as "AB12", and null
        /// stays null. The constructors also assign through this setter.
        /// </summary>
        public string ClientId
        {
            get
            {
                return _clientId;
            }
            set
            {
                _clientId = value?.ToUpper();
            }
        }

        public string MachineName { get; set; }
        public string HostName { get; set; }
        public LicensingSessionTypeEnum LicensingSessionType { get; set; }
        public string ApplicationName { get; set; }
        public string ApplicationVersion { get; set; }
        public DateTime CreateDateTime { get; set; }
        public DateTime LastActivityDateTime { get; set; }

        public LicenseInformationDto()
        {
            if(CreateDateTime == DateTime.MinValue)
            {
                CreateDateTime = DateTime.Now;
            }
            // No constructor takes this value as a parameter, so it holds the construction time
            // until something sets it later.
            LastActivityDateTime = DateTime.Now;
        }

        public LicenseInformationDto(string sessionId,
            string clientId, string username, string machineName,
            string applicationName, string applicationVersion,
            LicensingSessionTypeEnum sessionType,
            DateTime createDateTime) : this()
        {
            LicenseId = sessionId;
            ClientId = clientId;
            Username = username;
            MachineName = machineName;
            LicensingSessionType = sessionType;
            CreateDateTime = createDateTime;
            ApplicationName = applicationName;
            ApplicationVersion = applicationVersion;
        }

        /// <summary>
        /// Passes null for the application name and version.
        /// </summary>
        public LicenseInformationDto(string sessionId,
            string clientId, string username, string machineName,
            LicensingSessionTypeEnum sessionType,
            DateTime createDateTime) : this(sessionId, clientId, username, machineName, null, null, sessionType,
            createDateTime)
        { }

        /// <summary>
        /// Passes DateTime.Now as the creation time. That value is read before the parameterless
        /// constructor stamps LastActivityDateTime, so the creation time can be a few ticks
        /// earlier.
        /// </summary>
        public LicenseInformationDto(
            string id,
            string clientId, string username, string machineName,
            LicensingSessionTypeEnum sessionType)
            : this(id, clientId, username, machineName, sessionType, DateTime.Now)
        { }

        /// <summary>
        /// Both dates use the culture's general short date and time pattern ("g"). With id "S1" and
        /// user "user1" the text starts "S1 - (user1), created: ".
        /// </summary>
        public override string ToString()
        {
            return $"{LicenseId} - ({Username}), created: {CreateDateTime.ToString("g")}, last activity {LastActivityDateTime.ToString("g")}";
        }
    }
}
