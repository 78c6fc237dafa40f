/*
 * Builds the two security access messages, the seed request and the key message, and parses the
 * ECU's answer to each. The client sends RequestSeed, gets the seed from ParseResponseSeed, then
 * sends SendKey's output and can check the answer with ParseResponseSendSeed.
 */
using System.Collections.Generic;
using System.Linq;
using UDS.BL.Contracts.Interfaces;
using Crypting.Contracts.Interfaces;

namespace UDS.BL
{
    public class SecurityAccessService : ISecurityAccessService
    {
        private const byte UDS_SID_SECURITY_ACCESS = 0x27;
        private readonly IEncryptionService _blEncryption;

        public SecurityAccessService(IEncryptionService blEncryption)
        {
            _blEncryption = blEncryption;
        }

        public byte[] RequestSeed(byte SecurityAccessType) 
        {
            return new byte[] { UDS_SID_SECURITY_ACCESS, SecurityAccessType};
        }

        public byte[] SendKey(byte SecurityAccessType, byte[] Key, byte[] Seed)
        {
            List<byte> request = new List<byte>();
            // Seed is given as both the first and second argument, and the request then carries
            // whatever bytes Seed holds after the call, so the caller's seed array is what gets
            // sent.
            _blEncryption.Aes128Encryption(Seed, Seed, Key);

            request.Add(UDS_SID_SECURITY_ACCESS);
            // The key message uses the next sub-function: a seed requested with 0x01 sends its key
            // as 0x02.
            request.Add((byte)(SecurityAccessType + 1));
            request.AddRange(Seed);
            return request.ToArray();
        }

        public byte[] ParseResponseSeed(byte SecurityAccessType, byte[] response)
        {
            byte[] seed = null;

            if (response[0] == (UDS_SID_SECURITY_ACCESS + 0x40)) 
            {
                if(response[1] == SecurityAccessType) 
                {
                    // The seed is every byte after the id and sub-function; a reply with no seed
                    // bytes gives an empty array, not null.
                    seed = response.Skip(2).ToArray();
                }
            }
            return seed;
        }
        public bool ParseResponseSendSeed(byte SecurityAccessType, byte[] response)
        {
            bool status = false;

            if (response[0] == (UDS_SID_SECURITY_ACCESS + 0x40))
            {
                if (response[1] == (SecurityAccessType + 1))
                {
                    status = true;
                }
            }
            return status;
        }
    }
}
