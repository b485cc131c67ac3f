/*
 * Wraps one BoardComponents value for a list of board parts, fixing its display name once from the
 * enum in the constructor. Views bind to IsSelected and ComponentVisibility, whose setters raise
 * change notifications. The component and name fields are readonly, so they stay as constructed.
 */
using Valbetra.Uvc.Mobile.Model;
using Acr.UserDialogs;

namespace Valbetra.Uvc.Mobile.ViewModels.Main
{
	/// <summary>
	/// One board component with a fixed display name; labels are not localized.
	/// </summary>
	public class BoardComponentViewModel : BaseViewModel, IComponentViewModel
	{
		private readonly BoardComponents boardComponent;
		private readonly string name;
		private bool isSelected;
		private bool componentVisibility;

		public BoardComponentViewModel(BoardComponents boardComponent, IUserDialogs userDialogs) : base(userDialogs)
		{
			this.boardComponent = boardComponent;
			// The name is looked up once and cached, so binding reads of Name do not rerun the
			// switch.
			this.name = GetNameByValue(boardComponent);
			// Components start editable. IsEditable is a plain auto-property that raises no
			// notification, unlike IsSelected and ComponentVisibility.
			IsEditable = true;
		}

		public bool IsSelected
		{
			get { return isSelected; }
			set
			{
				if (boardComponent == BoardComponents.IntPreheater)
				{
					isSelected = value;
				}
				
				isSelected = value;
				// This notifies on every set, even when the new value equals the old one.
				RaisePropertyChanged("IsSelected");
			}
		}

		public string Name
		{
			get { return name; }
		}

		public bool IsEditable
		{
			get;
			set;
		}

		public bool ComponentVisibility
		{
			get { return componentVisibility; }
			set
			{
				componentVisibility = value;
				// This notifies on every set, even when the new value equals the old one.
				RaisePropertyChanged("ComponentVisibility");
			}
		}

		public BoardComponents BoardComponent
		{
			get { return boardComponent; }
		}

		/// <summary>
		/// Components not listed here show as "Unknown".
		/// </summary>
		private static string GetNameByValue(BoardComponents component)
		{
			switch (component)
			{
			case BoardComponents.Fp1:
				return "Folientastatur";
			case BoardComponents.Week:
				return "Week program";
			case BoardComponents.Bypass:
				return "bypass";
			case BoardComponents.LrSwitch:
				return "Switch A-B";
			case BoardComponents.IntPreheater:
				return "Internal pre - heater";
			case BoardComponents.Servoflow:
				return "ServoFlow";
			case BoardComponents.RhSens:
				return "rel. humidity sensor";
			case BoardComponents.VocSens:
				return "VOC sensor";
			case BoardComponents.ExtOverride:
				return "External control";
			case BoardComponents.Hac1:
				return "CA";
			case BoardComponents.Hrc2:
				return "RCV";
			case BoardComponents.PcTool:
				return "Configuration tool";
			case BoardComponents.Apps:
				return "APP";
			case BoardComponents.ZigBee:
				return "ZigBee gateway";
			default:
				return "Unknown";
			}
		}
	}
}
