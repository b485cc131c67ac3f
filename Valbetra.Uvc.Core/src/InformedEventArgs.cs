using System;

namespace Valbetra.Uvc.Core
{
    /// <summary>
    /// Base of the arguments passed with an application event.
    /// </summary>
    public class InformedEventArgs : EventArgs
    {
    }
}
