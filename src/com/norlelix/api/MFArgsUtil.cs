/*
 * Builds test clients and parses command-line options for example programs. createClients opens up
 * to ten clients against fixed local hosts, taking credentials from the built-in lists or, for the
 * first client only, from environment variables. createClient wraps it for the single-client case.
 * parseArgs fills an APIOptions from the arguments and may end the process.
 */
namespace com.norlelix.api
{

	using Mono.Options;

	using System;

	/// <summary>
	/// a small utility class for constructing generic APIs
	/// </summary>
	public class MFArgsUtil
	{

		private static string[] user = new string[] {"TestUser", "TestUser2", "TestUser3", "TestUser4", "TestUser5", "TestUser6", "TestUser7", "TestUser8", "TestUser9", "TestUser10"};

		private static string[] pass = new string[] {"TestPassword", "TestPassword2", "TestPassword3", "TestPassword4", "TestPassword5", "TestPassword6", "TestPassword7", "TestPassword8", "TestPassword9", "TestPassword10"};

		private static string hostname1 = "localhost";
		private static int port1 = 10033;

		private static string hostname2 = "localhost";
		private static int port2 = 9033;

		public static MiroRia createClient()
		{
			// createClients turns heartbeats on for every client, so this single-client path turns
			// them back off afterwards.
			MiroRia result = MFArgsUtil.createClients(1)[0];
			result.setUseHeartbeat(false);
			result.setStickySubscriptions(true);
			return result;
		}

		public static System.Collections.Generic.List<MiroRia> createClients(int n)
		{
			// The credential lists hold ten entries each, so a larger count would index past their
			// end.
			if (n > 10)
			{
				throw new Exception("Max 10 clients allowed.");
			}

			int my_port1 = MFArgsUtil.port1;
			string basePort = Environment.GetEnvironmentVariable("MFBASEPORT");
			string username = Environment.GetEnvironmentVariable("username");
			string password = Environment.GetEnvironmentVariable("password");

			if (basePort != null)
			{
				// Only the last four digits of the default port are kept and added to the base, so
				// MFBASEPORT=20000 gives 20000 + 33 = 20033. The second port is never shifted.
				my_port1 = (int.Parse(basePort) + (my_port1 % 10000));
			}

			System.Collections.Generic.List<MiroRia> result = new System.Collections.Generic.List<MiroRia>(n);
			for (int i = 0;i < n;i++)
			{
				// Environment credentials are used only for the first client and only when both
				// are set; otherwise index i picks the pair from the lists.
				if (i > 0 || username == null || password == null)
				{
					username = user[i];
					password = pass[i];
				}
				MiroRia client = MiroRia.open(username, password, hostname1, my_port1, hostname2, port2);
				client.setUseHeartbeat(true);
				result.Add(client);
			}
			return result;
		}

		public class APIOptions
		{
			public int port;
			public string host;
			public int altport;
			public string althost;
			public string username;
			public string password;
			public bool debugValue;
			public bool admin;
			public bool heartbeat;
		}

		public static APIOptions parseArgs(string[] args)
		{
			APIOptions opts = new APIOptions();
			opts.debugValue = false;
			opts.admin = false;
			opts.heartbeat = false;

			bool help = false;

			var p = new OptionSet() {
				{ "H|h|host=", v => opts.host = v },
				{ "p|port=", (int v) => opts.port = v },
				{ "althost=", v => opts.althost = v },
				{ "altport=", (int v) => opts.altport = v },
				{ "user=", v => opts.username = v },
				{ "pass=", v => opts.password = v },
				{ "d|debug", v => opts.debugValue = true },
				{ "admin", v => opts.admin = true },
				{ "heartbeat", v => opts.heartbeat = true },
				{ "help", v => help = true }
				};

			// An unparsable option prints the error and usage, then exits with status 1; --help
			// prints usage and exits with status 0.
			try
			{
				p.Parse(args);
			}
			catch (OptionException e)
			{
				Console.WriteLine(e);
				usage();
				Environment.Exit(1);
			}

			if (help)
			{
				usage();
				Environment.Exit(0);
			}

			return opts;
		}

		public static void usage()
		{
			Console.WriteLine("Usage: <program> [-d,--debug] [[-p,--port] port] [[-h,--host] host] [--heartbeat] [[-U,--user] username] [[-P,--pass] password] [--help]");
		}
	}

}
