// Stand-in for the ArchestrA LMX proxy server, the COM server behind LMXProxyServerClass,
// which can't be had off Windows. It keeps clients, items, values and users in memory and
// raises the events through the connection points of stubs/ole32.c. LmxProxyServer.Start
// registers it with that COM library, so that new LMXProxyServerClass() creates one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using Interop.MXAccess32;

namespace LmxProxyStandIn
{
    [ComImport]
    [Guid("00000001-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClassFactory
    {
        void CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object outer, ref Guid iid, out IntPtr instance);

        void LockServer(bool locked);
    }

    // What all servers of one start share: the users, the values by item definition, and the clients.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class LmxProxyHost : IClassFactory
    {
        internal readonly (string Name, string Password, Guid Id)[] Users;
        internal readonly Dictionary<string, Sample> Values = new Dictionary<string, Sample>();
        internal readonly Dictionary<int, Client> Clients = new Dictionary<int, Client>();
        internal int LastHandle;

        internal LmxProxyHost((string Name, string Password, Guid Id)[] users)
        {
            Users = users;
        }

        public void CreateInstance(object outer, ref Guid iid, out IntPtr instance)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(new LmxProxyServer(this));
            int result = Marshal.QueryInterface(unknown, ref iid, out instance);
            Marshal.Release(unknown);
            Marshal.ThrowExceptionForHR(result);
        }

        /// <summary>
        /// Under COM's IClassFactory contract, LockServer(true) keeps the server loaded until a
        /// matching LockServer(false). This stub ignores both calls.
        /// </summary>
        public void LockServer(bool locked)
        {
        }
    }

    internal sealed class Client
    {
        public LmxProxyServer Server;
        public Dictionary<int, Item> Items = new Dictionary<int, Item>();
        public Timer BufferTimer;
    }

    internal sealed class Item
    {
        public string Definition;
        public bool Buffered, Advised, Suspended;
        public List<Sample> Buffer = new List<Sample>();
    }

    internal sealed class Sample
    {
        public object Value;
        public int Quality;
        public DateTime Time;
    }

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class LmxProxyServer : ILMXProxyServer5, IConnectionPointContainer
    {
        const int QualityGood = 192, QualityBad = 0, E_HANDLE = unchecked((int)0x80070006);

        [DllImport("ole32.dll")]
        static extern int CoRegisterClassObject(ref Guid clsid, [MarshalAs(UnmanagedType.IUnknown)] object factory, int context, int flags, out int cookie);

        [DllImport("ole32.dll")]
        static extern IntPtr StubConnectionPointCreate();

        [DllImport("ole32.dll")]
        static extern int StubConnectionPointSinks(IntPtr point, [Out] IntPtr[] sinks, int max);

        readonly LmxProxyHost host;
        readonly IntPtr dataEvents = StubConnectionPointCreate();
        readonly IntPtr bufferedEvents = StubConnectionPointCreate();

        internal LmxProxyServer(LmxProxyHost host)
        {
            this.host = host;
        }

        // Registers a new stand-in, knowing these users, as the class of LMXProxyServerClass.
        public static void Start(params (string Name, string Password, Guid Id)[] users)
        {
            Guid clsid = typeof(LMXProxyServerClass).GUID;
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, new LmxProxyHost(users), 1, 1, out _));
        }

        public int Register(string pClientName)
        {
            lock (host)
            {
                host.Clients[++host.LastHandle] = new Client { Server = this };
                return host.LastHandle;
            }
        }

        public void Unregister(int hLMXServerHandle)
        {
            lock (host)
            {
                Client(hLMXServerHandle).BufferTimer?.Dispose();
                host.Clients.Remove(hLMXServerHandle);
            }
        }

        public int AddItem(int hLMXServerHandle, string strItemDef)
        {
            return Add(hLMXServerHandle, strItemDef, false);
        }

        public int AddItem2(int hLMXServerHandle, string strItemDef, string strItemCtxt)
        {
            return Add(hLMXServerHandle, strItemDef, false);
        }

        public int AddBufferedItem(int hLMXServerHandle, string strItemDef, string strItemCtxt)
        {
            return Add(hLMXServerHandle, strItemDef, true);
        }

        int Add(int hLMXServerHandle, string strItemDef, bool buffered)
        {
            lock (host)
            {
                Client(hLMXServerHandle).Items[++host.LastHandle] = new Item { Definition = strItemDef, Buffered = buffered };
                return host.LastHandle;
            }
        }

        public void RemoveItem(int hLMXServerHandle, int hItem)
        {
            lock (host)
            {
                Item(hLMXServerHandle, hItem);
                Client(hLMXServerHandle).Items.Remove(hItem);
            }
        }

        public void Advise(int hLMXServerHandle, int hItem)
        {
            lock (host)
            {
                Item item = Item(hLMXServerHandle, hItem);
                item.Advised = true;
                Sample value;
                if (!host.Values.TryGetValue(item.Definition, out value))
                    value = new Sample { Quality = QualityBad, Time = DateTime.Now };
                SendDataChange(hLMXServerHandle, hItem, value);
            }
        }

        public void AdviseSupervisory(int hLMXServerHandle, int hItem)
        {
            Advise(hLMXServerHandle, hItem);
        }

        public void UnAdvise(int hLMXServerHandle, int hItem)
        {
            lock (host)
                Item(hLMXServerHandle, hItem).Advised = false;
        }

        public void Write(int hLMXServerHandle, int hItem, object pItemValue, int UserID)
        {
            Store(hLMXServerHandle, hItem, pItemValue, DateTime.Now);
        }

        public void Write2(int hLMXServerHandle, int hItem, object pItemValue, object pItemTime, int UserID)
        {
            Store(hLMXServerHandle, hItem, pItemValue, Convert.ToDateTime(pItemTime));
        }

        public void WriteSecured(int hLMXServerHandle, int hItem, int CurrentUserID, int VerifierUserID, object pItemValue)
        {
            WriteSecured2(hLMXServerHandle, hItem, CurrentUserID, VerifierUserID, pItemValue, DateTime.Now);
        }

        public void WriteSecured2(int hLMXServerHandle, int hItem, int CurrentUserID, int VerifierUserID, object pItemValue, object pItemTime)
        {
            lock (host)
            {
                Item(hLMXServerHandle, hItem);
                if (IsUser(CurrentUserID) && (VerifierUserID == 0 || IsUser(VerifierUserID)))
                    Store(hLMXServerHandle, hItem, pItemValue, Convert.ToDateTime(pItemTime));
                else
                    Raise<_ILMXProxyServerEvents>(dataEvents, (sink, status) => sink.OnWriteComplete(hLMXServerHandle, hItem, ref status), MxStatusCategory.MxCategorySecurityError);
            }
        }

        void Store(int hLMXServerHandle, int hItem, object value, DateTime time)
        {
            lock (host)
            {
                string definition = Item(hLMXServerHandle, hItem).Definition;
                Sample sample = new Sample { Value = value, Quality = QualityGood, Time = time };
                host.Values[definition] = sample;
                Raise<_ILMXProxyServerEvents>(dataEvents, (sink, status) => sink.OnWriteComplete(hLMXServerHandle, hItem, ref status));
                foreach (KeyValuePair<int, Client> client in host.Clients.ToList())
                    foreach (KeyValuePair<int, Item> item in client.Value.Items.ToList())
                    {
                        if (item.Value.Definition != definition || item.Value.Suspended)
                            continue;
                        if (item.Value.Buffered)
                            item.Value.Buffer.Add(sample);
                        if (item.Value.Advised)
                            client.Value.Server.SendDataChange(client.Key, item.Key, sample);
                    }
            }
        }

        void SendDataChange(int hLMXServerHandle, int hItem, Sample value)
        {
            Raise<_ILMXProxyServerEvents>(dataEvents, (sink, status) => sink.OnDataChange(hLMXServerHandle, hItem, value.Value, value.Quality, value.Time, ref status));
        }

        public int AuthenticateUser(int hLMXServerHandle, string VerifyUser, string VerifyUserPsw)
        {
            lock (host)
            {
                Client(hLMXServerHandle);
                return Array.FindIndex(host.Users, user => user.Name == VerifyUser && user.Password == VerifyUserPsw) + 1;
            }
        }

        public int ArchestrAUserToId(int hLMXServerHandle, string UserIdGuid)
        {
            lock (host)
            {
                Client(hLMXServerHandle);
                Guid id;
                return Guid.TryParse(UserIdGuid, out id) ? Array.FindIndex(host.Users, user => user.Id == id) + 1 : 0;
            }
        }

        bool IsUser(int userId)
        {
            return userId >= 1 && userId <= host.Users.Length;
        }

        public void Suspend(int hLMXServerHandle, int hItem, out MxStatus pMxStatus)
        {
            pMxStatus = SetSuspended(hLMXServerHandle, hItem, true);
        }

        public void Activate(int hLMXServerHandle, int hItem, out MxStatus pMxStatus)
        {
            pMxStatus = SetSuspended(hLMXServerHandle, hItem, false);
        }

        MxStatus SetSuspended(int hLMXServerHandle, int hItem, bool suspended)
        {
            lock (host)
            {
                Item(hLMXServerHandle, hItem).Suspended = suspended;
                Raise<_ILMXProxyServerEvents>(dataEvents, (sink, status) => sink.OperationComplete(hLMXServerHandle, hItem, ref status));
                return new MxStatus { success = -1, category = MxStatusCategory.MxCategoryOk, detectedBy = MxStatusSource.MxSourceRespondingLmx };
            }
        }

        public void SetBufferedUpdateInterval(int hLMXServerHandle, int lUpdateInterval)
        {
            lock (host)
            {
                Client client = Client(hLMXServerHandle);
                if (client.BufferTimer == null)
                    client.BufferTimer = new Timer(state => SendBuffered(hLMXServerHandle));
                client.BufferTimer.Change(lUpdateInterval, lUpdateInterval);
            }
        }

        void SendBuffered(int hLMXServerHandle)
        {
            lock (host)
            {
                Client client;
                if (!host.Clients.TryGetValue(hLMXServerHandle, out client))
                    return;
                foreach (KeyValuePair<int, Item> item in client.Items.Where(item => item.Value.Buffer.Count > 0).ToList())
                {
                    List<Sample> samples = item.Value.Buffer;
                    item.Value.Buffer = new List<Sample>();
                    MxDataType type = DataType(samples[0].Value);
                    object values = samples.Select(sample => sample.Value).ToArray();
                    object qualities = samples.Select(sample => sample.Quality).ToArray();
                    object times = samples.Select(sample => sample.Time).ToArray();
                    Raise<_ILMXProxyServerEvents2>(bufferedEvents, (sink, status) => sink.OnBufferedDataChange(hLMXServerHandle, item.Key, type, values, qualities, times, ref status));
                }
            }
        }

        static MxDataType DataType(object value)
        {
            switch (Convert.GetTypeCode(value))
            {
                case TypeCode.Boolean: return MxDataType.MxBoolean;
                case TypeCode.Int32: return MxDataType.MxInteger;
                case TypeCode.Single: return MxDataType.MxFloat;
                case TypeCode.Double: return MxDataType.MxDouble;
                case TypeCode.String: return MxDataType.MxString;
                case TypeCode.DateTime: return MxDataType.MxTime;
                default: return MxDataType.MxDataTypeUnknown;
            }
        }

        Client Client(int hLMXServerHandle)
        {
            Client client;
            if (!host.Clients.TryGetValue(hLMXServerHandle, out client) || client.Server != this)
                throw new COMException("Unknown server handle " + hLMXServerHandle, E_HANDLE);
            return client;
        }

        Item Item(int hLMXServerHandle, int hItem)
        {
            Item item;
            if (!Client(hLMXServerHandle).Items.TryGetValue(hItem, out item))
                throw new COMException("Unknown item handle " + hItem, E_HANDLE);
            return item;
        }

        delegate void Call<T>(T sink, MXSTATUS_PROXY[] status);

        // Calls every sink advised on the connection point with a status of this category.
        void Raise<T>(IntPtr point, Call<T> call, MxStatusCategory category = MxStatusCategory.MxCategoryOk) where T : class
        {
            MXSTATUS_PROXY status = new MXSTATUS_PROXY { success = (short)(category == MxStatusCategory.MxCategoryOk ? -1 : 0), category = category, detectedBy = MxStatusSource.MxSourceRespondingLmx };
            IntPtr[] sinks = new IntPtr[64];
            int count = StubConnectionPointSinks(point, sinks, sinks.Length);
            for (int i = 0; i < count; i++)
            {
                T sink = Marshal.GetObjectForIUnknown(sinks[i]) as T;
                Marshal.Release(sinks[i]);
                if (sink != null)
                    call(sink, new[] { status });
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            IntPtr point = riid == typeof(_ILMXProxyServerEvents).GUID ? dataEvents : riid == typeof(_ILMXProxyServerEvents2).GUID ? bufferedEvents : IntPtr.Zero;
            if (point == IntPtr.Zero)
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(point);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            // A full IConnectionPointContainer returns an enumerator over its connection points.
            // This stub throws instead, so only FindConnectionPoint reaches its two points.
            throw new NotImplementedException();
        }
    }
}
