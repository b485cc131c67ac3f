/*
 * Caps an Entry's text length by dropping the last character whenever a text change leaves it
 * longer than MaxLength.
 */
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Converter
{
    public class EntryLengthValidatorBehavior : Behavior<Entry>
    {
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            // Unsubscribing here stops the entry from calling into this behavior after it is
            // removed.
            bindable.TextChanged -= OnEntryTextChanged;
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry) sender;

            // Null text is skipped. One character is removed per event, for example MaxLength 4
            // turns "abcde" into "abcd".
            if (entry.Text != null && entry.Text.Length > MaxLength)
            {
                string value = entry.Text;
                value = value.Remove(value.Length - 1); // Remove Last character
                entry.Text = value; // Set the Old value
            }
        }
    }
}
