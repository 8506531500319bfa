/*
 * Carries a single batch definition id as a framed message of type 53329. serialize clears the
 * buffer and writes the one int between initializeMessage and finalizeMessage. The buffer
 * constructor and deserialize read that int back. Equals, GetHashCode and ToString depend only on
 * batchDefID.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	public sealed class BatchUnregisterMessage : IMessage {
		
		public int batchDefID = 0;
		
		public const ushort ID = 53329;

		public int getMsgType() {
			return ID;
		}
		
		public BatchUnregisterMessage() {
		}
		
		public BatchUnregisterMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public BatchUnregisterMessage( int batchDefID) {
			this.batchDefID = batchDefID;
		}
		
		/// <summary>
		/// Returns false for null or any other type, because a failed cast is caught and leaves
		/// other null.
		/// </summary>
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			BatchUnregisterMessage other = null;
			try {
				other = (BatchUnregisterMessage) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.batchDefID != other.batchDefID)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// With one field the hash is just batchDefID; for example, 42 hashes to 42.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			hash = 5 * hash + batchDefID;
			return hash;
		}

		public void deserialize(ProtoByteBuffer buffer) {
		  this.batchDefID = buffer.getInt();
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.clear();
			buffer.initializeMessage(ID);
			buffer.putInt(batchDefID);
			buffer.finalizeMessage();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<BatchUnregisterMessage ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", true);
			wr.newfield();
			wr.write_raw("batchDefID=");
			wr.write(batchDefID);
			wr.pop(")", __state);
		}	
	}
}
