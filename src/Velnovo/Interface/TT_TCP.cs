/*
 * Keeps one shared TT_TCP instance, created at type initialization, that any caller can read or
 * replace through Server.
 */
using Velnovo.CommunicationComponents;

namespace Velnovo.Interface
{
    public class TT_TCP : DeviceCommunicationTcp
    {
        public static TT_TCP Server { get => server; set => server = value; }

        private static TT_TCP server
            = new TT_TCP();

    }
}
