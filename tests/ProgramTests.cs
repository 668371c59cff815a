/*
 * Runs the built TestNetInterfaces.dll in its own dotnet process and checks its output against the
 * interfaces this machine reports, so the expected lines follow whatever adapters exist.
 */
using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Xunit;

namespace TestNetInterfaces.Tests {
    public class ProgramTests {
        [Fact]
        public void ListsEveryInterfaceWithItsDnsAddresses() {
            var start = new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "TestNetInterfaces.dll") {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using var process = Process.Start(start)!;
            // Reading all output before waiting keeps a full output pipe from stalling the child.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            var lines = output.TrimEnd().Split(Environment.NewLine);
            Assert.Equal("Start test net interfaces...", lines[0]);
            var interfaces = NetworkInterface.GetAllNetworkInterfaces();
            for(int i = 0; i < interfaces.Length; i++) {
                var item = interfaces[i];
                Assert.Contains($"{i}. {item.Name}, {item.Description}, {item.NetworkInterfaceType}", lines);
                // DNS entries are matched anywhere in the output, since the text after each comma
                // isn't checked.
                foreach(var dnsAddress in item.GetIPProperties().DnsAddresses)
                    Assert.Contains($"   {dnsAddress}:,", output);
            }
            Assert.Equal("Press any key", lines[^1]);
        }
    }
}
