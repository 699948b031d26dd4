/// <summary>
/// Values are fixed integers starting at zero, so reordering members changes their numeric meaning.
/// </summary>
public enum ConnectionState : int
{
    /// <summary>Not connected to a server (including no master). Some operations can be called.</summary>
    Disconnected = 0,

    /// <summary>Yet unused value. Once the client uses sockets directly, this will show the client attempts to connect.</summary>
    Connecting,

    /// <summary>State after Connect really connected "someone" (which is not nameserver). Some operations can be called.</summary>
    Connected,

    /// <summary>Transition state. Next: Disconnected or (client disconnected by intent) Uninitialized.</summary>
    Disconnecting,

    /// <summary>Not used (not needed). This is also a "normal" disconnected state.</summary>
    InitializingApplication,
}
