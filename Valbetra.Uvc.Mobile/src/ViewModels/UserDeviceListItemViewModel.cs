/*
 * Describes one device entry in a list: its name, connection state, address and image name. Each
 * of these setters raises a change notice.
 */
using MvvmCross.Core.ViewModels;

namespace Valbetra.Uvc.Mobile.ViewModels
{
	public class UserDeviceListItemViewModel : MvxNotifyPropertyChanged
	{
		string name = "";

		public string Name
		{
			get { return name; }
			set { name = value; RaisePropertyChanged("Name"); }
		}

		bool isConnected;

		public bool IsConnected
		{
			get { return isConnected; }
			set { isConnected = value; RaisePropertyChanged("IsConnected"); }
		}
		string address = "";

		public string Address
		{
			get { return address; }
			set { address = value; RaisePropertyChanged("Address"); }
		}
		string imgName = "";
		public string ImgName
		{
			get { return imgName; }
			set { imgName = value; RaisePropertyChanged("ImgName"); }
		}
		/// <summary>
		/// An auto-property with no change notice, so a binding only sees the value present when it
		/// first reads it.
		/// </summary>
		public bool OldCustommer
		{
			get;
			set;
		}
	}
}
