// Stand-in for the .NET Framework runtime's part in COM events, which Mono lacks: on .NET
// Framework, `server.OnDataChange += h` on a COM object reads the ComEventInterface attribute
// of the event interface and subscribes through the event provider it names. Mono does not,
// so callers here subscribe through the provider that Of gives them.
using System;
using System.Runtime.InteropServices;

namespace LmxProxyStandIn
{
    public static class ComEvents
    {
        // The event provider of the event interface T (such as _ILMXProxyServerEvents_Event) for this COM object.
        public static T Of<T>(object server) where T : class
        {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            return (T)Activator.CreateInstance(attribute.EventProvider, server);
        }
    }
}
