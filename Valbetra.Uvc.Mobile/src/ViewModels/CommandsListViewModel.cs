using MvvmCross.Core.ViewModels;

namespace Valbetra.Uvc.Mobile.ViewModels
{
    public class CommandsListViewModel : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Shared across all instances: the count of items created so far.
        /// </summary>
        static int index = 0;
        public CommandsListViewModel(string _Name,string _ImgSource)
        {
            Index = ++index;
            Name = _Name;
            ImgSource = _ImgSource;
        }
        /// <summary>
        /// The shared counter as it was when this item was built.
        /// </summary>
        public int Index { get; }
        private string name = "";
        public string Name {
            get
            {
                return name;
            }
            set
            {
                name = value;
                RaisePropertyChanged(() => Name);
            }
        }
        private string imgsource = "";
        public string ImgSource {
            get
            {
                return imgsource;
            }
            set
            {
                imgsource = value;
                RaisePropertyChanged(() => ImgSource);
            }
        }
        private bool isVisibleHeader;
        public bool IsVisibleHeader {
            get {
                return isVisibleHeader;
            }
            set { isVisibleHeader = value;
                RaisePropertyChanged(() => IsVisibleHeader); }
        }
        private bool isVisibleSub;
        public bool IsVisibleSub {
            get {
                return isVisibleSub;
            }
            set { isVisibleSub = value;
                RaisePropertyChanged(() => IsVisibleSub);
                RaisePropertyChanged(() => RotateArrow);
            }
        }
        /// <summary>
        /// Arrow rotation for the expander: -90 while the sub list is shown, 90 otherwise; raised
        /// again whenever IsVisibleSub changes.
        /// </summary>
        public int RotateArrow { 
            get {
                return (IsVisibleSub) ? -90 : 90;
            }
        }
    }
}
