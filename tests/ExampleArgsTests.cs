/*
 * Checks that MFArgsUtil.parseArgs reads short options, long options and the --name=value form,
 * and that createClient and createClients log in to an in-process StandIn server found through
 * environment variables. The three variables are saved first and put back in the finally block, so
 * other tests see them unchanged.
 */
using System;
using System.Collections.Generic;
using com.norlelix.api;
using Xunit;

namespace NorleLix.Tests {
    public class ExampleArgsTests {
        [Fact]
        public void J20_example_arguments() {
            MFArgsUtil.APIOptions s = MFArgsUtil.parseArgs(new[] { "-h", "hostA", "-p", "1234", "-d" });
            Assert.Equal(("hostA", 1234, true), (s.host, s.port, s.debugValue));
            MFArgsUtil.APIOptions l = MFArgsUtil.parseArgs(new[] { "--host", "h1", "--port=10", "--althost", "h2",
                "--altport", "20", "--user", "u", "--pass", "pw", "--debug", "--admin", "--heartbeat" });
            Assert.Equal(("h1", 10, "h2", 20, "u", "pw"), (l.host, l.port, l.althost, l.altport, l.username, l.password));
            Assert.True(l.debugValue && l.admin && l.heartbeat);

            // createClient(s) log in on MFBASEPORT + 33, as $username/$password for the first client
            string[] names = { "MFBASEPORT", "username", "password" };
            // GetEnvironmentVariable gives null for an unset name, and setting null again later
            // removes the variable.
            string[] saved = Array.ConvertAll(names, Environment.GetEnvironmentVariable);
            using var standIn = new StandIn();
            try {
                // Example: if the server listens on 50033, MFBASEPORT becomes 50000, and the
                // client's port of MFBASEPORT + 33 comes back to 50033.
                Environment.SetEnvironmentVariable("MFBASEPORT", (standIn.port - 33).ToString());
                // With both variables cleared, the first client is expected to log in as TestUser.
                Environment.SetEnvironmentVariable("username", null);
                Environment.SetEnvironmentVariable("password", null);
                MiroRia one = MFArgsUtil.createClient();
                Assert.Equal(standIn.port, one.getPort());
                standIn.printed.wait(p => p == "login TestUser: SUCCESS");
                Assert.Equal(APIResult.OK, one.close());
                Environment.SetEnvironmentVariable("username", "TestUser3");
                Environment.SetEnvironmentVariable("password", "TestPassword3");
                // With username set, the first client logs in as TestUser3 and the second as
                // TestUser2; the two waits search all printed lines, so they pass in either order.
                List<MiroRia> two = MFArgsUtil.createClients(2);
                standIn.printed.wait(p => p == "login TestUser3: SUCCESS");
                standIn.printed.wait(p => p == "login TestUser2: SUCCESS");
                two.ForEach(c => c.close());
                // Eleven is above the limit, so createClients throws a plain Exception with this
                // message.
                Assert.Equal("Max 10 clients allowed.", Assert.Throws<Exception>(() => MFArgsUtil.createClients(11)).Message);
            } finally {
                for (int i = 0; i < names.Length; i++) {
                    Environment.SetEnvironmentVariable(names[i], saved[i]);
                }
            }
        }
    }
}
