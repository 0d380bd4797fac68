/*
 * Serializable host and port pair, which defaults to the local loopback address.
 */
using System;

namespace Galnenix
{
    [Serializable]
    public class NetworkAddress
    {
        public string IP = "127.0.0.1";
        public int Port = 10001;
    }
}
