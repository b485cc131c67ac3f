/*
 * Holds bindable state for a numeric range control: minimum, maximum, current value, exponent and
 * an enabled flag. Each setter raises its own change notice, and Value also refreshes ValueString.
 * The value is not limited to the range.
 */
using Acr.UserDialogs;
using MvvmCross.Core.ViewModels;

namespace Valbetra.Uvc.Mobile.ViewModels
{
	public class RangeSettingViewModel : BaseViewModel
	{
		private double min;
		private double max;
		private double val;
		/// <summary>
		/// Starts at 1.0; this class only stores the exponent and never applies it.
		/// </summary>
		private double exp = 1.0;
		private bool isEnabled;

		public RangeSettingViewModel(IUserDialogs userDialogs) : base(userDialogs)
		{
			ValueFormat = "0";
		}

		public double Exponent
		{
			get { return exp; } set { exp = value; RaisePropertyChanged("Exponent"); }
		}

		public double Minimum
		{
			get { return min; } set { min = value; RaisePropertyChanged("Minimum"); }
		}

		public double Maximum
		{
			get { return max; } set { max = value; RaisePropertyChanged("Maximum"); }
		}

		public double Value
		{
			get { return val; }
			set
			{
				val = value;
				RaisePropertyChanged("Value");
				RaisePropertyChanged("ValueString");
			}
		}
		public string ValueFormat { get; set; }
		public string ValueString
		{ 
			get
			{
				// With the default format "0", a value of 12.6 shows as "13" and 12.4 as "12".
				return val.ToString(ValueFormat);
			}
		}
		public bool IsEnabled
		{
			get { return isEnabled; }
			set { isEnabled = value; RaisePropertyChanged("IsEnabled"); }
		}
	}
}
