using System.Runtime.Serialization;


namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// The status and error part of a reply. ErrorLevel is nullable, so a missing element can be
    /// told apart from any real level.
    /// </summary>
    [DataContract(Namespace = "")]
    class Response
    {
        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        /// <value>
        /// The status code.
        /// </value>
        [DataMember(Order = 0)]
        public StatusCode StatusCode { get; set; }
        /// <summary>
        /// Gets or sets the status description.
        /// </summary>
        /// <value>
        /// The status description.
        /// </value>
        [DataMember(Order = 1)]
        public string StatusDescription { get; set; }
        /// <summary>
        /// Gets or sets the error level.
        /// </summary>
        /// <value>
        /// The error level.
        /// </value>
        [DataMember(Order = 2)]
        public ErrorLevel? ErrorLevel { get; set; }
        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        [DataMember(Order = 3)]
        public string ErrorMessage { get; set; }
    }
}
