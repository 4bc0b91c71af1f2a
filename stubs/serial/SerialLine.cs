// Stands in for the ReceivedBytesThreshold setter of System.IO.Ports.SerialPort, which Mono does
// not implement (it throws NotImplementedException). The program reads replies itself and does not
// use DataReceived, so the value is only kept. Built into priroza.exe as the type of serialPort1.
using System.ComponentModel;
using System.IO.Ports;

namespace priroza
{
    public class SerialLine : SerialPort
    {
        public SerialLine(IContainer container) : base(container)
        {
        }

        public new int ReceivedBytesThreshold { get; set; }
    }
}
