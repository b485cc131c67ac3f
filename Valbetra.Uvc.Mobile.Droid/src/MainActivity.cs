using System;
using System.IO;
using Phone;
using Valbetra.Uvc.Mobile.Connection.Protocol.Transports;
using Valbetra.Uvc.Mobile.Connection.Transport;
using Valbetra.Uvc.Mobile.Droid.Connection.Transport;
using Valbetra.Uvc.Mobile.Droid.Services;
using Valbetra.Uvc.Mobile.Services;
using MvvmCross.Forms.Presenter.Core;
using Xamarin.Forms;

namespace Valbetra.Uvc.Mobile.Droid
{
    /// <summary>
    /// The start of the phone head: what the Android activity does before the app shows, then the
    /// phone's screen.
    /// </summary>
    public static class MainActivity
    {
        /// <summary>
        /// The loopback broadcast on this machine; a phone uses the broadcast of its network.
        /// </summary>
        private const string BroadcastAddress = "127.255.255.255";

        public static void Main(string[] args)
        {
            Run(Console.In, Console.Out);
        }

        public static void Run(TextReader input, TextWriter output)
        {
            PhoneScreen.Run(Start(), input, output);
        }

        /// <summary>
        /// Sets up the platform and the app and shows the app's start page.
        /// </summary>
        public static Application Start()
        {
            PhoneScreen.Init();
            Setup.InitializeIoC();
            DependencyService.Register<IIPAddressManager, IPAddressManager>();
            SocketWrapperBase.Register(new SocketWrapper(null, 0, 0));
            ModbusEthernetTransportBase.BroadcastAddress = BroadcastAddress;

            var app = new ValbetraMvxFormsApp();
            MvxFormsPagePresenter.Start(app, new ValbetraMvxApplication());
            return app;
        }
    }
}
