namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Who caused a failed request. Undefined stands for a reply that carries no error level.
    /// </summary>
    public enum ErrorLevel
    {
        Undefined,
        User,
        System
    }
}
