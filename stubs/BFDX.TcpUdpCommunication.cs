// Stand-in for the maker's network library, namespace BFDX.TcpUdpCommunication: a UDP link to one
// peer over System.Net.Sockets; a peer on this machine is the in-memory radio. Only the members
// the program calls are here.

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BFDX.TcpUdpCommunication
{
    public delegate void UdpEvent(object sender, UdpEventArgs e);

    /// <summary>
    /// A datagram that arrived.
    /// </summary>
    public class UdpMessage
    {
        public byte[] ReceiveMessage { get; set; }
    }

    public class UdpEventArgs : EventArgs
    {
        public UdpMessage udpMsg { get; set; }
    }

    /// <summary>
    /// A UDP socket bound to the local address on a port the system chooses; UdpSend sends to the
    /// port at the remote address. A background thread receives, and raises ReceivedDatagram on
    /// that thread for each datagram. When the remote address is a loopback address, the radio is
    /// the in-memory one (RadioStandIn), which this starts listening there.
    /// </summary>
    public class UdpCommunication
    {
        private readonly UdpClient client;

        private readonly IPEndPoint remoteEndPoint;

        public event UdpEvent ReceivedDatagram;

        public UdpCommunication(IPAddress localAddress, int port, IPAddress remoteAddress)
        {
            client = new UdpClient(new IPEndPoint(localAddress, 0));
            remoteEndPoint = new IPEndPoint(remoteAddress, port);
            if (IPAddress.IsLoopback(remoteAddress))
            {
                RadioStandIn.ListenUdp(remoteEndPoint);
            }
            Thread receiver = new Thread(ReceiveLoop);
            receiver.IsBackground = true;
            receiver.Start();
        }

        /// <summary>
        /// Sends one datagram. A send the network refuses is lost, as UDP datagrams may be.
        /// </summary>
        public void UdpSend(byte[] data)
        {
            try
            {
                client.Send(data, data.Length, remoteEndPoint);
            }
            catch (SocketException)
            {
            }
        }

        private void ReceiveLoop()
        {
            while (true)
            {
                byte[] data;
                IPEndPoint sender = null;
                try
                {
                    data = client.Receive(ref sender);
                }
                catch (SocketException)
                {
                    // On Windows an ICMP "port unreachable" for an earlier send ends one Receive.
                    continue;
                }
                UdpEvent handler = ReceivedDatagram;
                if (handler != null)
                {
                    handler(this, new UdpEventArgs { udpMsg = new UdpMessage { ReceiveMessage = data } });
                }
            }
        }
    }
}
