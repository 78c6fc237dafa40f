/*
 * Runs TPort discovery and IP configuration as request-reply exchanges over one broadcast service.
 * Outgoing frames are assembled by send from a token, a command code and fixed-width hex fields.
 * Incoming frames are split by GetResponses and parseResponse into TPortBroadcastBLO objects.
 * SearchTPorts, GetIPConfiguration and SetIPConfiguration build on these, matching replies by MAC
 * address and command through waitForReply. The broadcast service's receive queue is the shared
 * state: it is flushed before a search and before each configuration request, so older replies are
 * not taken for answers. StartCommunication sets the interface address and starts that service,
 * and StopCommunication stops it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BroadcastService.Contracts.Interfaces;
using BroadcastService.Contracts.POCOs;
using TPort.BL.Contracts.Interfaces;
using TPort.BL.Contracts.POCOs;

namespace TPort.BL
{
    /// <summary>
    /// The TPort broadcast protocol of TPort_Broadcast over IBroadcastServiceTT (UDP 7777),
    /// converted with TPort_Utils. Frames are ASCII text: 8 token characters, 2 command characters
    /// (TPortBroadcastCommandBL as hex), then the fields, IPv4 addresses as 8 hex characters and
    /// the MAC as 12. Replies are either 26 characters (token, command, MAC, 4-digit version
    /// "0207" = 2.07) or 52 characters (token, command, IP, subnet mask, gateway, DHCP flag "30" =
    /// off, MAC, version).
    /// </summary>
    public class TPortBroadcastService : ITPortBroadcastService
    {
        /// <summary>
        /// Token of every search frame; set and configuration requests use the token a TPort
        /// reported instead.
        /// </summary>
        private const string SEARCH_TOKEN = "466F7449";
        /// <summary>
        /// Milliseconds to collect search replies, and also how long SetIPConfiguration waits for
        /// the confirmation.
        /// </summary>
        private const int SEARCH_WAIT_TIME = 500;
        /// <summary>
        /// Wait per configuration request; waitForReply checks every RESPONSE_POLL_TIME, so 250 ms
        /// gives five checks and 500 ms gives ten.
        /// </summary>
        private const int RESPONSE_WAIT_TIME = 250;
        private const int RESPONSE_POLL_TIME = 50;
        /// <summary>
        /// With four tries of 250 ms each, GetIPConfiguration waits about one second at most before
        /// returning null.
        /// </summary>
        private const int GET_IP_CONFIGURATION_TRIES = 4;

        private readonly IBroadcastServiceTT _broadcastService;

        public TPortBroadcastService(IBroadcastServiceTT broadcastService)
        {
            _broadcastService = broadcastService;
        }

        /// <summary>
        /// Every Task returned here is already completed; the work runs synchronously inside the
        /// call.
        /// </summary>
        public Task StartCommunication(IPAddress NetworkInterfaceAddress)
        {
            _broadcastService.SetLocalIPAddress(NetworkInterfaceAddress);
            _broadcastService.Start();
            return Task.CompletedTask;
        }

        public Task StopCommunication()
        {
            _broadcastService.Stop();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Frames of any other length are dropped.
        /// </summary>
        public Task<List<TPortBroadcastBLO>> GetResponses()
        {
            List<TPortBroadcastBLO> responses = new List<TPortBroadcastBLO>();
            foreach (BroadcastMessage bcMsg in _broadcastService.GetResponses())
            {
                // ASCII gives one character per byte, so the length checks below count bytes of
                // the frame.
                string data = Encoding.ASCII.GetString(bcMsg.Message);
                if (data.Length == 26)
                {
                    // Short replies carry no addresses: the IPv4 address is the sender's, subnet
                    // and gateway stay empty, and DHCP is passed as "30", so DHCPEnabled is false.
                    responses.Add(parseResponse(data.Substring(0, 10), bcMsg.IPAddress.ToString(), string.Empty, string.Empty, "30", data.Substring(10, 12), data.Substring(22, 4)));
                }
                else if (data.Length == 52)
                {
                    // Positions in a 52-character reply: 0–9 token and command, 10–17 IP, 18–25
                    // subnet mask, 26–33 gateway, 34–35 DHCP flag, 36–47 MAC, 48–51 version.
                    responses.Add(parseResponse(data.Substring(0, 10), hexToIP(data.Substring(10, 8)), hexToIP(data.Substring(18, 8)), hexToIP(data.Substring(26, 8)), data.Substring(34, 2), data.Substring(36, 12), data.Substring(48, 4)));
                }
            }
            return Task.FromResult(responses);
        }

        public Task SendSearchTPortRequest()
        {
            // A search frame is just the token and the two command characters: ten characters with
            // no fields.
            return send(SEARCH_TOKEN, TPortBroadcastCommandBL.SearchTPortRequest);
        }

        public Task SendSetTPortIPRequest(string TargetMacAddress, string TargetRandom, IPAddress IP, IPAddress SubnetMask, IPAddress GatewayAddress)
        {
            // Sent with the TPort's own token. The fields follow as IP, subnet mask and gateway (8
            // hex characters each), then the MAC without colons, 46 characters in all.
            return send(TargetRandom, TPortBroadcastCommandBL.SetTPortIPRequest, ipToHex(IP), ipToHex(SubnetMask), ipToHex(GatewayAddress), macToHex(TargetMacAddress));
        }

        public Task SendSetTPortIPRequestOld(string TargetMacAddress, string TargetRandom, IPAddress IP, IPAddress SubnetMask, IPAddress GatewayAddress)
        {
            throw new NotSupportedException();
        }

        public Task SendSetTPortMACRequest(string TargetMacAddress, string TargetRandom, string MacAddress)
        {
            throw new NotSupportedException();
        }

        public Task SendSetTPortMACRequestOld(string TargetMacAddress, string TargetRandom, string MacAddress)
        {
            throw new NotSupportedException();
        }

        public Task SendSetTPortBLByteRequest(string TargetMacAddress, string TargetRandom)
        {
            throw new NotSupportedException();
        }

        public Task SendIPConfigurationRequestOld(string TargetMacAddress, string TargetRandom)
        {
            // Token, command and the 12-character MAC: 22 characters.
            return send(TargetRandom, TPortBroadcastCommandBL.IPConfigurationRequest_OLD, macToHex(TargetMacAddress));
        }

        /// <summary>
        /// Each try sends one search and collects replies for SEARCH_WAIT_TIME; a TPort that
        /// answers more than once is listed once, with its latest reply.
        /// </summary>
        public async Task<List<TPortBroadcastBLO>> SearchTPorts(int NumberOfTries)
        {
            List<TPortBroadcastBLO> tports = new List<TPortBroadcastBLO>();
            // Flushed once before the first try, so replies to earlier requests are not listed;
            // with NumberOfTries 0 nothing is sent and the list is empty.
            _broadcastService.FlushReceiveQueue();
            for (int i = 0; i < NumberOfTries; i++)
            {
                await SendSearchTPortRequest();
                await Task.Delay(SEARCH_WAIT_TIME);
                foreach (TPortBroadcastBLO response in await GetResponses())
                {
                    // Matching is on the colon-separated MAC text that parseResponse builds; the
                    // removed entry is re-added at the end with its newer token.
                    tports.RemoveAll(x => x.MacAddress == response.MacAddress);
                    tports.Add(response);
                }
            }
            return tports;
        }

        /// <summary>
        /// Returns null when the TPort gives no IP configuration reply (command 04) within
        /// GET_IP_CONFIGURATION_TRIES tries.
        /// </summary>
        public async Task<TPortBroadcastBLO> GetIPConfiguration(TPortBroadcastBLO TPortBroadcast)
        {
            for (int i = 0; i < GET_IP_CONFIGURATION_TRIES; i++)
            {
                // Flushed on each try, so a reply still queued from before is not taken as the
                // answer to this request.
                _broadcastService.FlushReceiveQueue();
                await SendIPConfigurationRequestOld(TPortBroadcast.MacAddress, TPortBroadcast.Random);
                // Matches both the MAC and the command code, so a search reply from the same TPort
                // is not accepted here.
                TPortBroadcastBLO reply = await waitForReply(TPortBroadcast.MacAddress, TPortBroadcastCommandBL.IPConfigurationRequest_OLD, RESPONSE_WAIT_TIME);
                if (reply != null)
                {
                    return reply;
                }
            }
            return null;
        }

        /// <summary>
        /// The set request must carry the TPort's latest token, so each try searches first. True
        /// once the TPort confirms (command 01) with the new IP address.
        /// </summary>
        public async Task<bool> SetIPConfiguration(string IpAddress, string Subnetmask, string GatewayAddress, string MacAddress, int NumberOfTries)
        {
            for (int i = 0; i < NumberOfTries; i++)
            {
                // Each try runs a full search (flush, send, 500 ms wait); a TPort missing from it
                // just uses up the try. MacAddress must be written as parseResponse writes it,
                // e.g. "40:D8:55:00:00:31".
                TPortBroadcastBLO tport = (await SearchTPorts(1)).FirstOrDefault(x => x.MacAddress == MacAddress);
                if (tport != null)
                {
                    // IPAddress.Parse throws a FormatException on text that is not an address,
                    // before anything is sent.
                    await SendSetTPortIPRequest(MacAddress, tport.Random, IPAddress.Parse(IpAddress), IPAddress.Parse(Subnetmask), IPAddress.Parse(GatewayAddress));
                    TPortBroadcastBLO reply = await waitForReply(MacAddress, TPortBroadcastCommandBL.SetTPortIPRequest, SEARCH_WAIT_TIME);
                    // The confirmed address is compared as text with the form hexToIP gives, so
                    // IpAddress only counts when spelled the same way.
                    if (reply != null && reply.IPv4Address == IpAddress)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private async Task<TPortBroadcastBLO> waitForReply(string macAddress, TPortBroadcastCommandBL command, int waitTime)
        {
            // The delay comes before each check, so a reply is seen after 50 ms at the earliest.
            // For waitTime 250 the checks fall at 50, 100, 150, 200 and 250 ms; a waitTime of 0 or
            // less returns null without checking.
            for (int waited = 0; waited < waitTime; waited += RESPONSE_POLL_TIME)
            {
                await Task.Delay(RESPONSE_POLL_TIME);
                // Command is compared as two uppercase hex digits, the same X2 form send uses; of
                // several matches in one batch, the last is taken.
                TPortBroadcastBLO reply = (await GetResponses()).LastOrDefault(x => x.MacAddress == macAddress && x.Command == ((int)command).ToString("X2"));
                if (reply != null)
                {
                    return reply;
                }
            }
            return null;
        }

        private Task send(string token, TPortBroadcastCommandBL command, params string[] fields)
        {
            // Parts are joined without separators, so each field's position follows only from the
            // widths of the parts before it.
            _broadcastService.Send(new BroadcastMessage { Message = Encoding.ASCII.GetBytes(token + ((int)command).ToString("X2") + string.Concat(fields)) });
            return Task.CompletedTask;
        }

        /// <summary>
        /// The MAC is kept as "40:D8:55:00:00:31"; the frames carry no link-local address, so it is
        /// formed from the MAC (EUI-64).
        /// </summary>
        private static TPortBroadcastBLO parseResponse(string tokenAndCommand, string ip, string subnetMask, string gateway, string dhcp, string mac, string version)
        {
            // Twelve hex characters give the six MAC bytes used below.
            byte[] macBytes = TPort_Utils.asciiStringToHex(mac);
            // Example: MAC 40:D8:55:00:00:31 flips 0x40 to 0x42 and inserts FF FE, giving
            // fe80::42d8:55ff:fe00:31.
            byte[] linkLocal = { 0xFE, 0x80, 0, 0, 0, 0, 0, 0, (byte)(macBytes[0] ^ 0x02), macBytes[1], macBytes[2], 0xFF, 0xFE, macBytes[3], macBytes[4], macBytes[5] };
            return new TPortBroadcastBLO
            {
                Random = tokenAndCommand.Substring(0, 8),
                Command = tokenAndCommand.Substring(8, 2),
                IPv4Address = ip,
                Subnetmask = subnetMask,
                GatewayAddress = gateway,
                DHCPEnabled = dhcp != "30",
                MacAddress = string.Join(":", macBytes.Select(b => b.ToString("X2"))),
                LinkLocalAddress = new IPAddress(linkLocal).ToString(),
                SWVersion = int.Parse(version.Substring(0, 2)) + "." + version.Substring(2, 2)
            };
        }

        private static string hexToIP(string hex)
        {
            // Eight hex characters become four bytes, then the address text.
            return TPort_Utils.IPHexToIPString(TPort_Utils.asciiStringToHex(hex));
        }

        private static string ipToHex(IPAddress ip)
        {
            // The dotted address is turned into the bytes of its hex characters and read back as
            // the 8-character frame field.
            return Encoding.ASCII.GetString(TPort_Utils.IPStringToAscii(ip.ToString()));
        }

        private static string macToHex(string macAddress)
        {
            // "40:D8:55:00:00:31" becomes "40D855000031"; letter case is kept as passed.
            return macAddress.Replace(":", string.Empty);
        }
    }
}
