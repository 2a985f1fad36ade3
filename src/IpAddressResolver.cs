using System.Net;
using System.Net.Sockets;

/// <summary>
/// Finds the local address for a UDP link to a peer: the address of this machine that the route
/// to the peer leaves from. The wildcard (IPAddress.Any, no particular peer) stays the wildcard,
/// which binds every local address.
/// </summary>
internal static class IpAddressResolver
{
    internal static IPAddress Resolve(IPAddress peer)
    {
        if (peer.Equals(IPAddress.Any))
        {
            return IPAddress.Any;
        }
        using (Socket probe = new Socket(peer.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
        {
            // Connecting a UDP socket only chooses the route, which depends on the address alone
            // (any port will do); nothing is sent.
            probe.Connect(peer, 9);
            return ((IPEndPoint)probe.LocalEndPoint).Address;
        }
    }
}
