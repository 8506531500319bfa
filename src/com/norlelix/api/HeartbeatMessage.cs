/*
 * Frames a nested Heartbeat followed by an int feed sequence id as a protocol message with type ID
 * 40981. The heartbeat comes first on the wire, unlike EventReportMessage where the int leads, so
 * serialize and deserialize must keep this order.
 */
using System;
namespace com.norlelix.api {
	public sealed class HeartbeatMessage : IMessage {
		public Heartbeat contents;
		public int feedSeqID;
		public const ushort ID = 40981;
		public int getMsgType () {
			return ID;
		}
		public HeartbeatMessage () {
		}
		public HeartbeatMessage (ProtoByteBuffer buffer) {
			deserialize (buffer);
		}
		public HeartbeatMessage (Heartbeat contents, int feedSeqID) {
			this.contents = contents;
			this.feedSeqID = feedSeqID;
		}
		public override bool Equals (object rhs) {
			if ((object) this == rhs) {
				return true;
			}
			HeartbeatMessage rhsCast = null;
			try {
				rhsCast = (HeartbeatMessage) rhs;
			}
			catch (System.InvalidCastException) {}
			if (rhsCast != null) {
				if (this.contents != rhsCast.contents && (this.contents == null || !this.contents.Equals (rhsCast.contents))) {
					return false;
				}
				if (this.feedSeqID != rhsCast.feedSeqID) {
					return false;
				}
				return true;
			}
			return false;
		}
		public override int GetHashCode () {
			int result = 0;
			if (this.contents != null) {
				result = 5 * result + this.contents.GetHashCode ();
			}
			// With null contents and feedSeqID 4 the hash is 4; otherwise it is 5 times the
			// heartbeat's hash plus feedSeqID.
			result = 5 * result + this.feedSeqID;
			return result;
		}
		public void deserialize (ProtoByteBuffer buffer) {
			// A fresh Heartbeat is built on every read and consumes its bytes before the sequence
			// id is read.
			contents = new Heartbeat();
			this.contents.deserialize (buffer);
			this.feedSeqID = buffer.getInt ();
		}
		public void serialize (ProtoByteBuffer buffer) {
			buffer.clear ();
			buffer.initializeMessage(ID);
			if (contents == null) {
				// A null heartbeat is sent as a default one, so reading it back never yields null.
				new Heartbeat().serialize (buffer);
			}
			else {
				contents.serialize (buffer);
			}
			buffer.putInt (feedSeqID);
			buffer.finalizeMessage ();
		}
		public override string ToString () {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<HeartbeatMessage ");
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state = wr.push("(", false);
			wr.newfield();
			wr.write_raw("contents=");
			if (this.contents != null) {
				this.contents.dump(wr);
			}
			wr.newfield();
			wr.write_raw("feedSeqID=");
			wr.write<int>(this.feedSeqID);
			wr.pop(")", state);
		}
	}
}
