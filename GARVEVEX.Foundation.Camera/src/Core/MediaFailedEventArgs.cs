namespace GARVEVEX.Foundation.Camera.Core
{
    using System;

    /// <summary>
    /// Event data for a media failure, with a severity, a message and an optional exception.
    /// </summary>
    public class MediaFailedEventArgs : EventArgs
    {
        #region Properties
        /// <summary>
        /// All MediaFailed Errors are broken down into different categories called <see cref="ErrorLevel"/>.
        /// </summary>
        /// <value>
        /// The level of error this MediaFail event ranks.
        /// </value>
        public ErrorLevel SeverityLevel { get; }

        /// <summary>
        /// An custom exception message to describe what and where the error occured.
        /// </summary>
        /// <value>
        /// A string containing the exception message.
        /// </value>
        public string Message { get; }

        /// <summary>
        /// The exception object which contains a bulk of information about the state for the exception thrown.
        /// </summary>
        /// <value>
        /// An <see cref="Exception"/> instance.
        /// </value>
        public Exception Exception { get; }
        #endregion -------------------------------------------------------------------------

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="MediaFailedEventArgs"/> class.
        /// </summary>
        /// <param name="message">A custom exception message to be attached to the media failed event args. Errors will be placed into class <see cref="ErrorLevel.Warning"/>.</param>
        public MediaFailedEventArgs(string message) {
            // A message alone defaults to Warning, and Exception stays null.
            SeverityLevel = ErrorLevel.Warning;
            Message = message;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaFailedEventArgs"/> class.
        /// </summary>
        /// <param name="severity">The custom error class used to specify severity.</param>
        /// <param name="message">A custom exception message to be attached to the media failed event args.</param>
        public MediaFailedEventArgs(ErrorLevel severity, string message) {
            SeverityLevel = severity;
            Message = message;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaFailedEventArgs"/> class.
        /// </summary>
        /// <param name="severity">The custom error class used to specify severity.</param>
        /// <param name="exception">The exception object to be captured.</param>
        public MediaFailedEventArgs(ErrorLevel severity, System.Exception exception) {
            SeverityLevel = severity;
            // Message is read from the exception, so a null exception throws here.
            Message = exception.Message;
            Exception = exception;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaFailedEventArgs"/> class.
        /// </summary>
        /// <param name="severity">The custom error class used to specify severity.</param>
        /// <param name="message">A custom exception message to be attached to the media failed event args.</param>
        /// <param name="exception">The exception object to be captured.</param>
        public MediaFailedEventArgs(ErrorLevel severity, string message, Exception exception) {
            SeverityLevel = severity;
            // The given message is kept even when the exception has its own message.
            Message = message;
            Exception = exception;
        }
        #endregion-------------------------------------------------------------------------------

        #region Enumerations
        public enum ErrorLevel
        {
            /// <summary>
            /// Listed from least to most severe, so numeric comparison orders severity.
            /// </summary>
            Info, Warning, Error, CriticalError
        }
        #endregion--------------------------------------
    }
}
