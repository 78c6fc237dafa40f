/*
 * Keeps one shared TT_COM instance, created at type initialization, that any caller can read or
 * replace through Channel.
 */
using Velnovo.CommunicationComponents;

namespace Velnovo.Interface
{
    public class TT_COM : DeviceCommunicationRS232
    {
        public static TT_COM Channel { get => channel; set => channel = value; }

        private static TT_COM channel
            = new TT_COM();

    }
}
