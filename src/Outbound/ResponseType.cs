namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// The reply format asked for in the respond form value.
    /// </summary>
    public enum ResponseType
    {
        XML
    }
}
