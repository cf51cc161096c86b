using System;

namespace DorbeVex.Api
{
    /// <summary>
    /// Represents errors that occur during execution of the API.
    /// </summary>
    public class SosApiException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SosApiException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the exception</param>
        public SosApiException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SosApiException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the exception</param>
        /// <param name="innerException">Inner exception</param>
        public SosApiException(string message, Exception innerException) : base(message, innerException) { }
    }
}
