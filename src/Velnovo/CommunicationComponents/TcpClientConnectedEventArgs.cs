/*
 * Defines a client-connected event delegate whose argument class adds no data to EventArgs.
 */
namespace Velnovo.CommunicationComponents
{
    public delegate void TcpClientConnectedEventhandler(object sender, TcpClientConnectedEventArgs e);

    /// <summary>
    /// Arguments of TcpClientConnectedEventhandler.
    /// </summary>
    public class TcpClientConnectedEventArgs : System.EventArgs
    {
    }
}
