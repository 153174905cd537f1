/*
 * Holds the four login fields, each raising change notification when set. ValidationErrors builds
 * a message from whichever fields are blank, and CanLogin is true exactly when that message is
 * empty.
 */
using System.Collections.Generic;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Login
{
    /// <summary>
    /// The login page's fields; login is possible once all four are filled in.
    /// </summary>
    public class LoginViewModel : NotifyPropertyChangedBase
    {
        private string _clientId;
        private string _apiUri;
        private string _username;
        private string _password;

        /// <summary>
        /// Username and Password start null, so a new instance cannot log in until both are set.
        /// </summary>
        public LoginViewModel(string clientId, string apiUri)
        {
            _clientId = clientId;
            _apiUri = apiUri;
        }

        public string ClientId
        {
            get => _clientId;
            set
            {
                _clientId = value;
                OnPropertyChanged();
            }
        }

        public string ApiUri
        {
            get => _apiUri;
            set
            {
                _apiUri = value;
                OnPropertyChanged();
            }
        }

        public string Username
        {
            get => _username;
            set
            {
                _username = value;
                OnPropertyChanged();
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Because it mirrors ValidationErrors, a field holding only whitespace also blocks login.
        /// </summary>
        public bool CanLogin => string.IsNullOrEmpty(ValidationErrors);

        /// <summary>
        /// The fields still to fill in, one per line under the credentials prompt; empty when none.
        /// </summary>
        public string ValidationErrors
        {
            get
            {
                var missing = new List<string>();
                AddIfEmpty(missing, ClientId, VelnovioMobileResource.General_Database);
                AddIfEmpty(missing, ApiUri, VelnovioMobileResource.General_Url);
                AddIfEmpty(missing, Username, VelnovioMobileResource.General_Username);
                AddIfEmpty(missing, Password, VelnovioMobileResource.General_Password);
                // Labels always appear in the order database, URL, username, password. For
                // example, with only Username blank the result is the credentials prompt, ":\n",
                // then the username label.
                return missing.Count == 0 ? string.Empty : VelnovioMobileResource.Login_EnterCredentials + ":\n" + string.Join("\n", missing);
            }
        }

        private static void AddIfEmpty(List<string> missing, string value, string label)
        {
            // Whitespace-only input counts as missing, so "  " is reported like an empty field.
            if (string.IsNullOrWhiteSpace(value))
            {
                missing.Add(label);
            }
        }
    }
}
