/*
 * Builds a grouped help list from localized resource strings and image names, and keeps the text
 * of one bypass entry in step with two live bypass limits. The list covers operating modes, other
 * modes, fan steps, bypass, filter, humidity and CO2 levels. The constructor fills seven
 * GroupedHelpModel groups, appends them to Grouped in a fixed order, and then calls SetDepending.
 * SetDepending subscribes to change events of the data manager's BypassTmax and BypassTmin values.
 * Each handler stores the new limit in a field and rewrites the comment of the first bypass item,
 * which it reaches as Grouped[3][0], so the order of the Add calls must stay fixed.
 */
using System;
using Valbetra.Uvc.Mobile.Model;
using System.Collections.ObjectModel;
using Acr.UserDialogs;

namespace Valbetra.Uvc.Mobile.ViewModels{
	class HelpViewModel:BaseViewModel
	{
        /// <summary>
        /// These hold the last limits written into the bypass text and start at 0. A first reported
        /// value of exactly 0 counts as unchanged, so it leaves the comment as the unformatted
        /// resource string.
        /// </summary>
        float bypass_max;
        float bypass_min;

        /// <summary>
        /// Backing list for Grouped, created once and never replaced, so bindings keep seeing the
        /// same instance.
        /// </summary>
        ObservableCollection<GroupedHelpModel> grouped = new ObservableCollection<GroupedHelpModel>();

		/// <summary>
		/// Every item follows one pattern: IsHeader is true exactly where Header is non-empty, and
		/// IsComment is true exactly where Comment is non-empty. The final item of each group, and
		/// only that item, sets IsLast. New items need to keep these pairs consistent.
		/// </summary>
		public HelpViewModel(IUserDialogs userDialogs):base(userDialogs)
		{
            // In every group, LongName and ShortName are set from the same resource key.
            var modeGroup= new GroupedHelpModel()
            {
                LongName = Resources["HelpPage_Mode"],
                ShortName = Resources["HelpPage_Mode"]

            };
            modeGroup.Add(new HelpModel()
                {
                    Image = "manual_icon.png",
                    Header = this.Resources["HelpPage_Mode_Manual"],
                    IsHeader = true,
                    Comment = "",
                    IsComment = false
            });
            modeGroup.Add(new HelpModel()
                {
                    Image = "fan_help.png",
                    Header = this.Resources["HelpPage_Manual_AirFlow"],
                    IsHeader = true,
                    Comment = "",
                    IsComment = false
            });
            modeGroup.Add(new HelpModel()
                {
                    Image = "calendar_icon.png",
                    Header = this.Resources["HelpPage_Mode_Calendar"],
                    IsHeader = true,
                    Comment = Resources["HelpPage_Mode_Calendar_com"],
                    IsComment = true
            });
            modeGroup.Add(new HelpModel()
                {
                    Image = "auto_icon.png",
                    Header = Resources["HelpPage_Mode_Auto"],
                    IsHeader = true,
                    Comment = Resources["HelpPage_Mode_Auto_com"],
                    IsLast = true,
                    IsComment = true
            });

            var otherModeGroup = new GroupedHelpModel()
            {
                LongName = Resources["HelpPage_Other_Mode"],
                ShortName = Resources["HelpPage_Other_Mode"]
            };
            otherModeGroup.Add(new HelpModel()
                {
                    Image = "bag_icon.png",
                    Header = Resources["HelpPage_OMode_away"],
                    IsHeader = true,
                    Comment = "",
                    IsComment = false

            });
            otherModeGroup.Add(new HelpModel()
                {
                Image = "bed_icon.png",
                Header = Resources["HelpPage_OMode_Night"],
                IsHeader = true,
                Comment = Resources["HelpPage_OMode_Night_com"],
                IsComment = true

            });
            otherModeGroup.Add(new HelpModel()
                {
                Image = "fire_icon.png",
                Header = Resources["HelpPage_OMode_Fire"],
                IsHeader = true,
                Comment = Resources["HelpPage_OMode_Fire_com"],
                IsLast = true,
                IsComment = true

            });
            var fanStepGroup = new GroupedHelpModel()
            {
                LongName = Resources["HelpPage_FanSteps"],
                ShortName = Resources["HelpPage_FanSteps"]
            };
            fanStepGroup.Add(new HelpModel()
                {
                Image = "fan_icon.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_FanSteps_com"],
                IsLast = true,
                IsComment = true

            });

            // The first item added below (auto) is the one SetDepending rewrites. Its Comment
            // starts as the unformatted resource text and stays that way until a limit change
            // arrives.
            var bypassGroup= new GroupedHelpModel()
            {
                LongName = Resources["HelpPage_Bypass"],
                ShortName = Resources["HelpPage_Bypass"]
            };
            bypassGroup.Add(new HelpModel()
                {
                Image = "auto_icon.png",
                Header = Resources["HelpPage_Bypass_Auto"],
                IsHeader = true,
                Comment = Resources["HelpPage_Bypass_Auto_com"],
                IsComment = true


            });
            bypassGroup.Add(new HelpModel()
                {
                Image = "manual_icon.png",
                Header = Resources["HelpPage_Bypass_Manual"],
                IsHeader = true,
                Comment = Resources["HelpPage_Bypass_Manual_com"],
                IsComment = true

            });
            bypassGroup.Add(new HelpModel()
                {
                Image = "sun_icon.png",
                Header = Resources["HelpPage_Bypass_Summer"],
                IsHeader = true,
                Comment = Resources["HelpPage_Bypass_Summer_com"],
                IsLast = true,
                IsComment = true
            });

            var filterGroup= new GroupedHelpModel()
            {
                LongName = Resources["HelpPage_Filter"],
                ShortName = Resources["HelpPage_Filter"]
            };
            // Tint is set to false only on the filter, humidity and CO2 items; all other items
            // leave it at its default.
            filterGroup.Add(new HelpModel()
                {
                Image = "filter_0_help.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_Filter1"],
                IsComment = true,
                Tint = false

            });
            filterGroup.Add(new HelpModel()
                {
                Image = "filter_1_help.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_Filter2"],
                IsComment = true,
                Tint = false

            });
            filterGroup.Add(new HelpModel()
                {
                Image = "filter_2_help.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_Filter3"],
                IsComment = true,
                Tint = false

            });
            filterGroup.Add(new HelpModel()
                {
                Image = "filter_3_help.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_Filter4"],
                IsLast = true,
                IsComment = true,
                Tint = false

            });

            var humidityGroup = new GroupedHelpModel()
            {
                LongName = Resources["HelpPage_Humidity_level"],
                ShortName = Resources["HelpPage_Humidity_level"]
            };
            humidityGroup.Add(new HelpModel()
                {
                Image = "RH_0.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_Humidity_level0"],
                IsComment = true,
                Tint=false

            });
            humidityGroup.Add(new HelpModel()
                {
                Image = "RH_1.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_Humidity_level1"],
                IsComment = true,
                Tint=false

            });
            humidityGroup.Add(new HelpModel()
                {
                Image = "RH_2.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_Humidity_level2"],
                IsComment = true,
                Tint=false

            });
            humidityGroup.Add(new HelpModel()
                {
                Image = "RH_3.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_Humidity_level3"],
                IsComment = true,
                IsLast = true,
                Tint=false

            });

            var co2Group = new GroupedHelpModel()
            {
                LongName = Resources["HelpPage_CO_level"],
                ShortName = Resources["HelpPage_CO_level"]
            };
            co2Group.Add(new HelpModel()
                {
                Image = "CO2_0.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_CO_level0"],
                IsComment = true,
                Tint=false

            });
            co2Group.Add(new HelpModel()
                {
                Image = "CO2_1.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_CO_level1"],
                IsComment = true,
                Tint=false

            });
            co2Group.Add(new HelpModel()
                {
                Image = "CO2_2.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_CO_level2"],
                IsComment = true,
                Tint=false

            });
            co2Group.Add(new HelpModel()
                {
                Image = "CO2_3.png",
                Header = "",
                IsHeader = false,
                Comment = Resources["HelpPage_CO_level3"],
                IsLast = true,
                IsComment = true,
                Tint=false
            });

			// Each group's index in Grouped equals its position here: mode 0, other modes 1, fan
			// steps 2, bypass 3, filter 4, humidity 5, CO2 6. The handlers in SetDepending rely on
			// bypass being at index 3.
			Grouped.Add (modeGroup);
			Grouped.Add (otherModeGroup);
			Grouped.Add (fanStepGroup);
			Grouped.Add (bypassGroup);
			Grouped.Add (filterGroup);
			Grouped.Add (humidityGroup);
			Grouped.Add (co2Group);

            // Sent once after all seven groups are in place. The collection instance is unchanged,
            // so this only tells bindings to re-read Grouped.
            RaisePropertyChanged (() => Grouped);
            // Hooks the bypass text to the limit values only after the groups exist, because the
            // handlers index into Grouped and would fail on an empty list.
            SetDepending(dataManager);
        }

        /// <summary>
        /// Accepts any DataManager, and each call adds one more handler to each of the two Changed
        /// events.
        /// </summary>
        public void SetDepending(DataManager dataManager)
        {
            // The inequality check skips notifications that repeat the stored value, so the
            // comment is only reformatted when the maximum actually changes.
            dataManager.BypassTmax.Changed+=() => {
                if(bypass_max!=dataManager.BypassTmax.Value)
                {
                    bypass_max=dataManager.BypassTmax.Value;
                    // The format arguments are {0} max, {1} min, {2} max minus 2 and {3} min minus
                    // 1. With max 24 and min 18, the text receives 24, 18, 22 and 17. The min used
                    // is whatever was last stored, which is still 0 if BypassTmin has not changed
                    // yet.
                    Grouped[3][0].Comment=String.Format(Resources["HelpPage_Bypass_Auto_com"],bypass_max,bypass_min,bypass_max - 2f,bypass_min - 1f);
                }
            };

            // Mirrors the BypassTmax handler. Both handlers build the string from the same key and
            // the same four arguments, so the text is identical whichever limit changed last.
            dataManager.BypassTmin.Changed+=() => {
                if(bypass_min!=dataManager.BypassTmin.Value)
                {
                    bypass_min=dataManager.BypassTmin.Value;
                    // The same formatting as for the maximum. With min now 19 and max 24, the
                    // arguments become 24, 19, 22 and 18.
                    Grouped[3][0].Comment=String.Format(Resources["HelpPage_Bypass_Auto_com"],bypass_max,bypass_min,bypass_max - 2f,bypass_min - 1f);
                }
            };
            // Grouped itself is not replaced; the comment updates reach the list only if the item
            // raises its own change notification when Comment is set, so the limits are read here,
            // before the list is shown.
            ParamsOnceRead(new[] { Valbetra.Uvc.Rtdb.ParameterNames.BypassTmax, Valbetra.Uvc.Rtdb.ParameterNames.prmBypassTmin });
            // A second notification, sent after the limits have been requested, so a view already
            // bound to Grouped re-reads it.
            RaisePropertyChanged (() => Grouped);
        }


        /// <summary>
        /// Getter-only property. Changes to the content go through the collection and the item
        /// notifications, never by assigning a new list.
        /// </summary>
        public ObservableCollection<GroupedHelpModel> Grouped { get => grouped;}
    }
}
