/*
 * Signature for Informed handlers: the raising object and the event arguments.
 */
namespace Valbetra.Uvc.Core
{
	public delegate void InformedEventHandler(object sender, InformedEventArgs args);
}
