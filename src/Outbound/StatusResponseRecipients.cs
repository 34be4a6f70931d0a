using System.Collections.Generic;

namespace NORVORA.eFaxDeveloper.Outbound
{
    /// <summary>
    /// Internal list of the recipients in a status reply.
    /// </summary>
    class StatusResponseRecipients : List<StatusResponseRecipient>
    {
    }
}
