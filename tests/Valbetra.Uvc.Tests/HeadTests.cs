using Valbetra.Uvc.Mobile.Pages;
using Valbetra.Uvc.Mobile.ViewModels;
using Xunit;

namespace Valbetra.Uvc.Tests
{
    public class HeadTests
    {
        [Fact]
        public void TheStartShowsTheDeviceListAndItsSettingsButtonOpensNetworkSettings()
        {
            using (var phone = new PhoneSession())
            {
                Assert.IsType<DeviceListPage>(phone.Page);
                Assert.IsType<DeviceListViewModel>(phone.Page.BindingContext);

                phone.Type("tap settings");
                phone.WaitFor("=== SettingsNetPage");
                Assert.Equal("SettingsNetViewModel", phone.Page.BindingContext.GetType().Name);
            }
        }
    }
}
