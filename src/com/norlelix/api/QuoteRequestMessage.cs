/*
 * Wraps a QuoteRequest in a framed message. serialize clears the buffer, starts the header, lets
 * the QuoteRequest write its own fields and then finalizes. deserialize builds a new QuoteRequest
 * and has it read from the buffer. Equality, hashing and the dump all defer to the nested
 * QuoteRequest.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	public sealed class QuoteRequestMessage : IMessage {
		
		public QuoteRequest contents = null;
		
		public const ushort ID = 61957;

		public int getMsgType() {
			return ID;
		}
		
		public QuoteRequestMessage() {
		}
		
		public QuoteRequestMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public QuoteRequestMessage( QuoteRequest contents) {
			this.contents = contents;
		}
		
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			QuoteRequestMessage other = null;
			try {
				other = (QuoteRequestMessage) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.contents != other.contents && (this.contents == null || !this.contents.Equals(other.contents)))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		public override int GetHashCode() {
			int hash = 0;
			if (contents != null) hash = 5 * hash + contents.GetHashCode();
			return hash;
		}

		/// <summary>
		/// Always replaces contents with a new object, so a QuoteRequest held earlier is neither
		/// reused nor changed.
		/// </summary>
		public void deserialize(ProtoByteBuffer buffer) {
			contents = new QuoteRequest();
			contents.deserialize(buffer);
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.clear();
			buffer.initializeMessage(ID);
			// A null contents is written as a default QuoteRequest, so after a round trip the
			// reader sees a default object rather than null.
			if (contents == null) {
				new QuoteRequest().serialize(buffer);
			} else {
				contents.serialize(buffer);
			}
			buffer.finalizeMessage();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<QuoteRequestMessage ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", false);
			wr.newfield();
			wr.write_raw("contents=");
			if (contents != null) {
				contents.dump(wr);
			}
			wr.pop(")", __state);
		}	
	}
}
