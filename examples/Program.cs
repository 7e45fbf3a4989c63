// Writes each item=value of the command line through the LMX proxy server's stand-in
// and prints every event as it arrives.
using System;
using Interop.MXAccess32;
using LmxProxyStandIn;

static class Program
{
    static void Main(string[] args)
    {
        LmxProxyServer.Start();
        LMXProxyServerClass server = new LMXProxyServerClass();
        int handle = server.Register("LmxExample");
        _ILMXProxyServerEvents_Event events = ComEvents.Of<_ILMXProxyServerEvents_Event>(server);
        events.OnDataChange += (int hServer, int hItem, object value, int quality, object time, ref MXSTATUS_PROXY[] status) =>
            Console.WriteLine("data change: item {0} = {1}, quality {2}, at {3:O}", hItem, value ?? "(none)", quality, time);
        events.OnWriteComplete += (int hServer, int hItem, ref MXSTATUS_PROXY[] status) =>
            Console.WriteLine("write complete: item {0}, {1}", hItem, status[0].category);
        foreach (string argument in args)
        {
            // A limit of two splits at the first '=' only, so "a=b=c" gives item "a" and value
            // "b=c".
            string[] pair = argument.Split(new[] { '=' }, 2);
            int item = server.AddItem(handle, pair[0]);
            Console.WriteLine("item {0}: {1}", item, pair[0]);
            // Advise comes before Write so that the write's data change reaches the handler.
            // Advise itself first raises a change with the stored sample, or with a null value and
            // quality 0 if that definition was never written.
            server.Advise(handle, item);
            server.Write(handle, item, pair[1], 0);
        }
        ((IDisposable)events).Dispose();
        server.Unregister(handle);
    }
}
