/*
 * Resets the filter by writing the raw form of 1 to one device parameter and then closing itself;
 * it holds no state and reads nothing back.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    using Acr.UserDialogs;
    using Rtdb;
    using Rtdb.Models;
    using MvvmCross.Core.ViewModels;
   
    public class FilterResetViewModel : BaseViewModel
    {
        public MvxCommand ResetFilterCommand
        {
            get { return new MvxCommand(() => { ResetFilter(); }); }
        }

        public void ResetFilter()
        {
            ParamsWrite(new ParameterRawData(ParameterNames.CTN0_NM20_D500, RtdbDataConverter.ToRaw(1)));

            Close(this);
        }

        public FilterResetViewModel(IUserDialogs userDialogs) : base(userDialogs)
        {

        }
    }
}
