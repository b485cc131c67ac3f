// Stand-in for the UVC controller device (no such device on this machine): starts the controller
// on a loopback address and runs until the process is stopped.
//   dotnet run --project stubs/UvcController -- --address 127.0.0.5 --name "Kitchen UVC" --set T1=21.5 [--old]
using System;
using System.Collections.Generic;
using System.Threading;

namespace UvcController
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string address = "127.0.0.5";
            string name = "UVC Controller";
            bool old = false;
            var sets = new List<string>();

            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--address" when i + 1 < args.Length: address = args[++i]; break;
                    case "--name" when i + 1 < args.Length: name = args[++i]; break;
                    case "--set" when i + 1 < args.Length: sets.Add(args[++i]); break;
                    case "--old": old = true; break;
                    default:
                        Console.Error.WriteLine("usage: UvcController [--address 127.0.0.x] [--name NAME] [--set PARAMETER=VALUE]... [--old]");
                        return 2;
                }
            }

            var device = new UvcControllerDevice(address, name, old);
            foreach (var set in sets)
            {
                int eq = set.IndexOf('=');
                if (eq < 1)
                {
                    Console.Error.WriteLine("--set needs PARAMETER=VALUE: " + set);
                    return 2;
                }
                device.Set(set.Substring(0, eq), set.Substring(eq + 1));
            }

            device.Start();
            Console.WriteLine("UVC controller \"{0}\" on {1}:{2}", name, address, UvcControllerDevice.Port);
            Console.Out.Flush();

            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
