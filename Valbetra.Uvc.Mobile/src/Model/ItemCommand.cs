/*
 * Holds the names and icons for four item slots, each visible by default. ItemCommandGroup is an
 * observable list of them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Valbetra.Uvc.Mobile.Model
{
    public class ItemCommand
    {
        public string NameItem0 { get; set; }
        public string IconItem0 { get; set; }
        public string NameItem1 { get; set; }
        public string IconItem1 { get; set; }
        public string NameItem2 { get; set; }
        public string IconItem2 { get; set; }
        public string NameItem3 { get; set; }
        public string IconItem3 { get; set; }

        /// <summary>
        /// The visibility flags start true, so a slot shows unless a caller sets it false.
        /// </summary>
        public bool IsVisibleItem0 { get; set; } = true;
        public bool IsVisibleItem1 { get; set; } = true;
        public bool IsVisibleItem2 { get; set; } = true;
        public bool IsVisibleItem3 { get; set; } = true;



    }

    /// <summary>
    /// Adds no members; the change notification comes from ObservableCollection itself.
    /// </summary>
    public class ItemCommandGroup : ObservableCollection<ItemCommand>, INotifyPropertyChanged
    {
    }
}
