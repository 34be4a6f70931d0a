namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// How the delivery report is sent. Undefined is left out of the XML by DispositionControl.
    /// </summary>
    public enum DispositionMethod
    {
        Undefined,
        POST,
        EMAIL,
        NONE
    }
}
