/*
 * Callback signature for the DataReceived event, raised when a device response arrives.
 */
using System;

namespace Velnovo.CommunicationComponents
{
    public delegate void DataReceivedEventhandler(Object sender, DataReceivedEventArgs e);
}
