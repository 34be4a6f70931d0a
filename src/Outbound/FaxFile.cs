using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Serialized as element "File" with no namespace. Its members are written in Order sequence:
    /// contents first, then type.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), DataContract(Name = "File", Namespace = "")]
    public class FaxFile
    {
        /// <summary>
        /// Gets the file contents COM.
        /// </summary>
        public object GetFileContentsCOM()
        {
            // Returns the byte array typed as object, so COM clients can receive it as a variant.
            return this.FileContents;
        }

        /// <summary>
        /// Sets the file contents COM.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetFileContentsCOM(object data)
        {
            // Any value that is not a byte array sets the contents to null.
            this.FileContents = data as byte[];
        }

        /// <summary>
        /// Gets or sets the file contents.
        /// </summary>
        /// <value>
        /// The file contents.
        /// </value>
        [DataMember(Order = 0, IsRequired = true), ComVisible(false)]
        public byte[] FileContents { get; set; }

        /// <summary>
        /// Gets or sets the type of the file.
        /// </summary>
        /// <value>
        /// The type of the file.
        /// </value>
        [DataMember(Order = 1, IsRequired = true)]
        public FaxFileType FileType { get; set; }
    }
}
