using System.Runtime.Serialization;

namespace NORVORA.eFaxDeveloper.Inbound
{
    /// <summary>
    /// The direction in which a barcode was read, as written in the XML.
    /// </summary>
    [DataContract(Namespace = "")]
    public enum ReadDirection
    {
        [EnumMember(Value = "Left to Right")]
        LeftToRight,

        [EnumMember(Value = "Right to Left")]
        RightToLeft,

        [EnumMember(Value = "Top to Bottom")]
        TopToBottom,

        [EnumMember(Value = "Bottom to Top")]
        BottomToTop,

        [EnumMember(Value = "2-Dimensional")]
        TwoDimensional
    }
}
