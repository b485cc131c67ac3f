/*
 * Contract for adding and removing the observers that later receive dispatched events.
 */
namespace Valbetra.Uvc.Core
{
	public interface IActionDistributor
	{
		void RegisterObserver(IObserver observer);

		void UnregisterObserver(IObserver observer);
	}
}
