/*
 * Trigger action that sets the background of the Entry it fires on to yellow.
 */
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Triggers
{
    public class BackgroundColorTrigger : TriggerAction<Entry>
    {
        protected override void Invoke(Entry sender)
        {
            sender.BackgroundColor = Color.Yellow;
        }
    }
}
