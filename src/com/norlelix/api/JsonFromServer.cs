/*
 * Mirrors JsonFromClient under its own message id. One string is written between initializeMessage
 * and finalizeMessage after the buffer is cleared, and deserialize reads it back. The two types
 * share a layout, so the id given to initializeMessage is the only difference in what serialize
 * writes.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	public sealed class JsonFromServer : IMessage {
		
		public string contents = null;
		
		public const ushort ID = 61973;

		public int getMsgType() {
			return ID;
		}
		
		public JsonFromServer() {
		}
		
		public JsonFromServer(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public JsonFromServer( string contents) {
			this.contents = contents;
		}
		
		/// <summary>
		/// Even a JsonFromClient with the same contents is unequal, because the cast to
		/// JsonFromServer fails and is caught.
		/// </summary>
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			JsonFromServer other = null;
			try {
				other = (JsonFromServer) rhs;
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
			if( contents != null) {
				hash = 5 * hash + contents.GetHashCode();
			}
			return hash;
		}

		/// <summary>
		/// Reads the string with no header handling, so the buffer must already be positioned past
		/// whatever initializeMessage wrote.
		/// </summary>
		public void deserialize(ProtoByteBuffer buffer) {
		  this.contents = buffer.getString();
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.clear();
			buffer.initializeMessage(ID);
			buffer.putString(contents);
			buffer.finalizeMessage();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<JsonFromServer ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", true);
			wr.newfield();
			wr.write_raw("contents=");
			wr.write(contents);
			wr.pop(")", __state);
		}	
	}
}
