/*
 * Tests each job of LMXProxyServerClass, with every event subscribed through providers from
 * ComEvents.Of. The static constructor starts LmxProxyServer once, with two users. xUnit builds a
 * new instance for each test, so each test gets its own server object, registration and event
 * lists, and Dispose closes that instance's provider. The handlers append to the lists while the
 * server calls run, so the tests check them straight after those calls. Only the buffered test
 * waits, on a ManualResetEventSlim.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Interop.MXAccess32;
using LmxProxyStandIn;
using Xunit;

// The jobs of the library, each through new LMXProxyServerClass() and the event providers,
// against the stand-in server of stubs/. The stand-in is one per process, so these run in one class.
public class LmxProxyServerTests : IDisposable
{
    /// <summary>
    /// The static constructor gives this GUID to the operator user, and the secured-write test
    /// looks that user up by it.
    /// </summary>
    static readonly Guid OperatorGuid = new Guid("5a0c3e1b-7d2f-4c8e-9b6a-1f2e3d4c5b6a");

    /// <summary>
    /// Runs once, before the first test instance. Each tuple is a name, a password and a GUID; the
    /// second user's GUID is random, so no test can name it.
    /// </summary>
    static LmxProxyServerTests()
    {
        LmxProxyServer.Start(("operator", "secret", OperatorGuid), ("verifier", "check", Guid.NewGuid()));
    }

    readonly LMXProxyServerClass server = new LMXProxyServerClass();
    readonly _ILMXProxyServerEvents_Event events;
    readonly int handle;
    /// <summary>
    /// Every OnDataChange of this instance's provider, in the order it arrived.
    /// </summary>
    readonly List<(int Item, object Value, int Quality, object Time)> changes = new List<(int, object, int, object)>();
    readonly List<(int Item, MxStatusCategory Category)> writes = new List<(int, MxStatusCategory)>();
    readonly List<int> operations = new List<int>();

    /// <summary>
    /// The handlers are attached before Register and before any test call, so no event from a test
    /// is missed.
    /// </summary>
    public LmxProxyServerTests()
    {
        events = ComEvents.Of<_ILMXProxyServerEvents_Event>(server);
        events.OnDataChange += OnDataChange;
        // Only the first status entry's category is kept.
        events.OnWriteComplete += (int hServer, int hItem, ref MXSTATUS_PROXY[] status) => writes.Add((hItem, status[0].category));
        events.OperationComplete += (int hServer, int hItem, ref MXSTATUS_PROXY[] status) => operations.Add(hItem);
        handle = server.Register("tests");
    }

    public void Dispose()
    {
        ((IDisposable)events).Dispose();
    }

    /// <summary>
    /// A named method, not a lambda, so that a test can remove this exact handler with -=.
    /// </summary>
    void OnDataChange(int hServer, int hItem, object value, int quality, object time, ref MXSTATUS_PROXY[] status)
    {
        changes.Add((hItem, value, quality, time));
    }

    [Fact]
    public void Register_gives_a_handle_that_Unregister_ends()
    {
        LMXProxyServer other = new LMXProxyServer();
        int otherHandle = other.Register("other");

        Assert.True(Marshal.IsComObject(other));
        Assert.NotEqual(handle, otherHandle);
        // A handle from another object's registration is refused here, so handles belong to the
        // object that issued them.
        Assert.Throws<COMException>(() => server.AddItem(otherHandle, "Connect.Level"));
        server.Unregister(handle);
        // After Unregister, the object's own handle is refused as well.
        Assert.Throws<COMException>(() => server.AddItem(handle, "Connect.Level"));
        other.Unregister(otherHandle);
        // The server's version-five vtable extends version four's, so early-bound calls keep their slots.
        foreach (var method in typeof(ILMXProxyServer4).GetMethods())
            Assert.Equal(Marshal.GetComSlotForMethodInfo(method), Marshal.GetComSlotForMethodInfo(typeof(ILMXProxyServer5).GetMethod(method.Name)));
    }

    [Fact]
    public void AddItem_and_AddItem2_give_item_handles_that_RemoveItem_drops()
    {
        int item = server.AddItem(handle, "Items.Level");
        int item2 = server.AddItem2(handle, "Items.Level", "Items");

        // Adding the same tag twice gives two handles, and removing one leaves the other usable.
        Assert.NotEqual(item, item2);
        server.RemoveItem(handle, item);
        Assert.Throws<COMException>(() => server.Advise(handle, item));
        server.Advise(handle, item2);
    }

    [Fact]
    public void Advise_sends_the_current_value_and_UnAdvise_stops_the_updates()
    {
        int item = server.AddItem(handle, "Subscribe.Level");
        server.Advise(handle, item);
        server.Write(handle, item, 12, 0);
        int supervised = server.AddItem(handle, "Subscribe.Level");
        server.AdviseSupervisory(handle, supervised);
        server.UnAdvise(handle, item);
        server.Write(handle, supervised, 13, 0);

        // Advise sends the current value, null before any write. Then the write of 12 arrives.
        // AdviseSupervisory sends 12 to the second item. After UnAdvise, the write of 13 reaches
        // only the supervised item.
        Assert.Equal(new object[] { null, 12, 12, 13 }, changes.ConvertAll(change => change.Value));
        Assert.Equal(new[] { item, item, supervised, supervised }, changes.ConvertAll(change => change.Item));
        // The initial null has a quality other than 192, and the written value has 192.
        Assert.NotEqual(192, changes[0].Quality);
        Assert.Equal(192, changes[1].Quality);
    }

    [Fact]
    public void Write_reports_completion_and_every_advised_item_of_the_definition_gets_the_value()
    {
        // A second object with its own registration sees writes to the same tag, so tag values are
        // shared between objects.
        LMXProxyServerClass reader = new LMXProxyServerClass();
        _ILMXProxyServerEvents_Event readerEvents = ComEvents.Of<_ILMXProxyServerEvents_Event>(reader);
        object read = null;
        readerEvents.OnDataChange += (int hServer, int hItem, object value, int quality, object time, ref MXSTATUS_PROXY[] status) => read = value;
        int readerHandle = reader.Register("reader");
        reader.Advise(readerHandle, reader.AddItem(readerHandle, "Write.Level"));
        int item = server.AddItem(handle, "Write.Level");
        server.Advise(handle, item);
        DateTime written = new DateTime(2026, 1, 2, 3, 4, 5);

        server.Write2(handle, item, 2.5, written, 0);

        Assert.Equal(new[] { (item, MxStatusCategory.MxCategoryOk) }, writes);
        // changes[0] is the value Advise sent. The write at index 1 arrives with the timestamp
        // given to Write2.
        Assert.Equal((item, (object)2.5, 192, (object)written), changes[1]);
        Assert.Equal(2.5, read);
        // A string can follow a double on the same item, and the reader gets it.
        server.Write(handle, item, "full", 0);
        Assert.Equal("full", read);
        ((IDisposable)readerEvents).Dispose();
    }

    [Fact]
    public void Secured_writes_take_only_the_users_that_the_server_gave()
    {
        int item = server.AddItem(handle, "Secured.Level");
        server.Advise(handle, item);
        int user = server.AuthenticateUser(handle, "operator", "secret");
        int verifier = server.ArchestrAUserToId(handle, OperatorGuid.ToString());
        int refused = server.AuthenticateUser(handle, "operator", "wrong");

        server.WriteSecured(handle, item, user, verifier, 7);
        server.WriteSecured2(handle, item, refused, 0, 8, DateTime.Now);

        // Logging in by name and password and looking up by GUID give the same id for the
        // operator.
        Assert.Equal(user, verifier);
        // The refused login's write makes no data change and ends in a security error, so only 7
        // follows the initial null.
        Assert.Equal(new object[] { null, 7 }, changes.ConvertAll(change => change.Value));
        Assert.Equal(new[] { (item, MxStatusCategory.MxCategoryOk), (item, MxStatusCategory.MxCategorySecurityError) }, writes);
    }

    [Fact]
    public void A_suspended_item_gets_no_data_until_it_is_activated()
    {
        int item = server.AddItem(handle, "Suspend.Level");
        server.Advise(handle, item);
        MxStatus suspended, activated;

        server.Suspend(handle, item, out suspended);
        server.Write(handle, item, 1, 0);
        server.Activate(handle, item, out activated);
        server.Write(handle, item, 2, 0);

        Assert.Equal(MxStatusCategory.MxCategoryOk, suspended.category);
        Assert.Equal(MxStatusCategory.MxCategoryOk, activated.category);
        // Suspend and Activate each raise one OperationComplete for the item.
        Assert.Equal(new[] { item, item }, operations);
        // The write of 1 while suspended is never delivered, and Activate does not resend it.
        Assert.Equal(new object[] { null, 2 }, changes.ConvertAll(change => change.Value));
    }

    [Fact]
    public void Buffered_items_get_the_values_written_since_the_last_update()
    {
        _ILMXProxyServerEvents2_Event buffered = ComEvents.Of<_ILMXProxyServerEvents2_Event>(server);
        ManualResetEventSlim arrived = new ManualResetEventSlim();
        object values = null, qualities = null;
        MxDataType type = MxDataType.MxNoData;
        buffered.OnBufferedDataChange += (int hServer, int hItem, MxDataType dataType, object value, object quality, object time, ref MXSTATUS_PROXY[] status) =>
        {
            values = value;
            qualities = quality;
            type = dataType;
            arrived.Set();
        };
        // All three writes happen before an update interval is set, so one callback delivers them
        // together as arrays.
        int item = server.AddBufferedItem(handle, "Buffered.Level", "");
        for (int value = 1; value <= 3; value++)
            server.Write(handle, item, value, 0);

        server.SetBufferedUpdateInterval(handle, 50);

        // Wait returns false if no callback comes within five seconds.
        Assert.True(arrived.Wait(5000));
        // The handle is ended once the first delivery has arrived, before the captured arrays are
        // checked.
        server.Unregister(handle);
        Assert.Equal(new object[] { 1, 2, 3 }, values);
        Assert.Equal(new[] { 192, 192, 192 }, qualities);
        Assert.Equal(MxDataType.MxInteger, type);
        ((IDisposable)buffered).Dispose();
    }

    [Fact]
    public void Removed_handlers_and_a_disposed_provider_get_no_events()
    {
        _ILMXProxyServerEvents_Event provider = ComEvents.Of<_ILMXProxyServerEvents_Event>(server);
        List<object> received = new List<object>();
        _ILMXProxyServerEvents_OnDataChangeEventHandler handler = (int hServer, int hItem, object value, int quality, object time, ref MXSTATUS_PROXY[] status) => received.Add(value);
        int item = server.AddItem(handle, "Unsubscribe.Level");
        server.Advise(handle, item);
        provider.OnDataChange += handler;
        provider.OnDataChange -= handler;
        // The handler is already removed, so value 1 reaches only the constructor's provider.
        server.Write(handle, item, 1, 0);
        provider.OnDataChange += handler;
        provider.OnWriteComplete += (int hServer, int hItem, ref MXSTATUS_PROXY[] status) => received.Add(status[0].category);
        server.Write(handle, item, 2, 0);

        ((IDisposable)provider).Dispose();
        server.Write(handle, item, 3, 0);

        // On this provider the write completion came before the data change for 2. Value 3 came
        // after Dispose and is missing.
        Assert.Equal(new object[] { MxStatusCategory.MxCategoryOk, 2 }, received);
        // The constructor's provider got all four values: null from Advise, then 1, 2 and 3.
        Assert.Equal(4, changes.Count);
    }

    [Fact]
    public void Each_handler_of_an_event_gets_the_call_until_it_is_removed()
    {
        int item = server.AddItem(handle, "Handlers.Level");
        int second = 0;
        _ILMXProxyServerEvents_OnDataChangeEventHandler other = (int hServer, int hItem, object value, int quality, object time, ref MXSTATUS_PROXY[] status) => second++;
        events.OnDataChange += other;
        // Advise sends the initial value to both handlers, so second becomes 1 and changes gets
        // one entry.
        server.Advise(handle, item);
        events.OnDataChange -= OnDataChange;
        // This new lambda was never added, so removing it changes nothing and throws nothing.
        events.OnDataChange -= (int hServer, int hItem, object value, int quality, object time, ref MXSTATUS_PROXY[] status) => { };
        server.Write(handle, item, 1, 0);

        Assert.Single(changes);
        // The write reaches only other: second goes to 2 and changes stays at one entry.
        Assert.Equal(2, second);
    }
}
