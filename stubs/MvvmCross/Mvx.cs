// Stands in for MvvmCross (MvvmCross.Platform: Mvx, MvvmCross.Platform.Platform: MvxTrace,
// MvvmCross.Platform.IoC: MvxIoC). A small stand-in: only what the app and its head use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;

namespace MvvmCross.Platform
{
    /// <summary>Static entry to the IoC and the trace.</summary>
    public static class Mvx
    {
        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => MvxIoC.RegisterSingleton(typeof(TInterface), instance);

        public static TInterface Resolve<TInterface>() where TInterface : class
            => (TInterface)MvxIoC.Resolve(typeof(TInterface));

        /// <summary>Creates <paramref name="type"/>, filling its constructor's parameters from the registered singletons.</summary>
        public static object IocConstruct(Type type) => MvxIoC.Construct(type);

        public static void Trace(string message) => MvxTrace.Write(message);
    }
}

namespace MvvmCross.Platform.Platform
{
    /// <summary>Writes trace lines on the program's output.</summary>
    public static class MvxTrace
    {
        public static void Write(string message) => Console.WriteLine("[trace] " + message);
    }
}

namespace MvvmCross.Platform.IoC
{
    /// <summary>Singletons by type, and construction with constructor injection.</summary>
    public static class MvxIoC
    {
        static readonly Dictionary<Type, object> singletons = new Dictionary<Type, object>();

        public static void RegisterSingleton(Type type, object instance)
        {
            lock (singletons) singletons[type] = instance ?? throw new ArgumentNullException(nameof(instance));
        }

        public static object Resolve(Type type)
        {
            lock (singletons)
                return singletons.TryGetValue(type, out var o) ? o
                    : throw new InvalidOperationException($"MvxIoC: nothing registered for {type.FullName}");
        }

        public static object Construct(Type type)
        {
            // The public constructor with the most parameters that can all be filled.
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var ps = ctor.GetParameters();
                object[] args;
                lock (singletons)
                {
                    if (!ps.All(p => singletons.ContainsKey(p.ParameterType) || p.HasDefaultValue)) continue;
                    args = ps.Select(p => singletons.TryGetValue(p.ParameterType, out var o) ? o : p.DefaultValue).ToArray();
                }
                try { return ctor.Invoke(args); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            }
            throw new InvalidOperationException($"MvxIoC: no constructor of {type.FullName} can be filled from the registered singletons");
        }
    }
}
