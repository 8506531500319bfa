/*
 * Writes level-prefixed lines either to the console or to a replaceable writer. Every lookup
 * returns one shared instance, so a writer set on it affects all callers.
 */
namespace com.norlelix.api
{
	using System;
	using System.IO;

	public class Logger
	{
		public static Logger _default = new Logger("default");

		public readonly string _id;
		public System.IO.TextWriter _stream;

		public Logger(string id)
		{
			this._id = id;
		}

		/// <summary>
		/// The id is ignored, and every caller gets _default.
		/// </summary>
		public static Logger getLogger(string id)
		{
			return _default;
		}

		public void writeToNull(bool toNull)
		{
			// True discards all output through a synchronized writer over Stream.Null; false
			// clears the writer so that messages go back to the console.
			this._stream = toNull ? System.IO.TextWriter.Synchronized(new StreamWriter(Stream.Null)) : null;
		}

		public void fine(string msg)
		{
			if (this._stream == null)
			{
				Console.WriteLine("FINE | " + msg);
				return;
			}
			this._stream.WriteLine("FINE | " + msg);
		}

		public void info(string msg)
		{
			if (this._stream == null)
			{
				Console.WriteLine("INFO | " + msg);
				return;
			}
			this._stream.WriteLine("INFO | " + msg);
		}

		public void warning(string msg)
		{
			if (this._stream == null)
			{
				Console.WriteLine("WARNING | " + msg);
				return;
			}
			this._stream.WriteLine("WARNING | " + msg);
		}

		public void severe(string msg)
		{
			if (this._stream == null)
			{
				Console.WriteLine("SEVERE | " + msg);
				return;
			}
			this._stream.WriteLine("SEVERE | " + msg);
		}
	}

}
