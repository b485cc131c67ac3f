/*
 * Exposes a read-only name and a settable selection flag for a component.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    public interface IComponentViewModel
    {
        bool IsSelected { get; set; }

        string Name { get; }
    }
}
