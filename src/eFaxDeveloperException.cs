/*
 * Library exception that carries an error level and a separate error message beside the standard
 * message. Neither constructor sets those two properties, so they keep their defaults until
 * assigned.
 */
using System;
using NORVORA.eFaxDeveloper.Outbound;

namespace NORVORA.eFaxDeveloper
{
    public class eFaxDeveloperException : Exception
    {
        public eFaxDeveloperException(string message) : base(message) { }

        public eFaxDeveloperException(string message, Exception innerException) : base(message, innerException) { }

        public ErrorLevel ErrorLevel { get; set; }

        public string ErrorMessage { get; set; }
    }
}
