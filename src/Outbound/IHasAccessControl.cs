namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// A request that carries credentials; SendRequest fills them from the configuration.
    /// </summary>
    interface IHasAccessControl
    {
        AccessControl AccessControl { get; set; }
    }
}
