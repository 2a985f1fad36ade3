// Stand-in for the maker's USB library, namespace BFDX.IO.USB (also named JALBETIX.IO.USB): the
// link to the radio over USB, and the identity of the USB device. No radio is attached here: the
// link hands each frame to the in-memory radio (RadioStandIn) and gives back its reply. Only the
// members the program calls are here.

using System;

namespace BFDX.IO.USB
{
    /// <summary>
    /// The USB link to the radio: Transmit sends one frame, Receive gives back the reply frame,
    /// or leaves the buffer as it is (null) when nothing answers.
    /// </summary>
    public class ProUSB
    {
        private byte[] reply;

        public void Transmit(byte[] frame)
        {
            reply = RadioStandIn.Shared.Answer(frame);
        }

        public void Receive(ref byte[] buffer)
        {
            if (reply != null)
            {
                buffer = reply;
                reply = null;
            }
        }
    }

    /// <summary>
    /// Which USB device the link opens: its device class, interface class and device id.
    /// </summary>
    public class DeviceInfo
    {
        public Guid ClassGuid;

        public Guid InterfaceClassGuid;

        public string DeviceID;
    }
}
