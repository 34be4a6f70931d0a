namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Which outcomes produce a delivery report. NONE is what a new request sends.
    /// </summary>
    public enum DispositionLevel
    {
        NONE,
        ERROR,
        SUCCESS,
        BOTH
    }
}
