/*
 * Lists each network interface with its name, description and type, prints the DNS server
 * addresses configured for it, then waits for a key.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace TestNetInterfaces {
    class Program {
        public static void Main(string[] args) {
            Console.WriteLine("Start test net interfaces...");

            var interfaces = NetworkInterface.GetAllNetworkInterfaces();
            // The loop index is printed as the interface's number, so numbering starts at 0.
            for(int i = 0; i < interfaces.Length; i++) {
                var networkInterface = interfaces[i];

                Console.WriteLine("{0}. {1}, {2}, {3}", i, networkInterface.Name, networkInterface.Description, networkInterface.NetworkInterfaceType);

                var properties = networkInterface.GetIPProperties();
                foreach(IPAddress dnsAddress in properties.DnsAddresses) {
                    // The two IPv6 scope flags print False for IPv4 DNS addresses.
                    Console.WriteLine("   {0}:, {1}, {2}, {3}", dnsAddress, dnsAddress.AddressFamily, dnsAddress.IsIPv6LinkLocal, dnsAddress.IsIPv6SiteLocal);
                }
            }

            Console.WriteLine("Press any key");
            Console.ReadKey();
        }
    }
}
