/*
 * A framed message with ID 64004 that carries a Subscription record ahead of clSubID, a session ID
 * and a timestamp. serialize clears the buffer and frames the body with initializeMessage and
 * finalizeMessage; deserialize reads the body only, starting with the Subscription.
 */
using System;
namespace com.norlelix.api {
	public sealed class UnsubscribeMessage : IMessage {
		public Subscription sub;
		public String clSubID;
		public int sessionID;
		public long timestamp;
		public const ushort ID = 64004;
		public int getMsgType () {
			return ID;
		}
		public UnsubscribeMessage () {
		}
		public UnsubscribeMessage (ProtoByteBuffer buffer) {
			deserialize (buffer);
		}
		public UnsubscribeMessage (Subscription sub, String clSubID, int sessionID, long timestamp) {
			this.sub = sub;
			this.clSubID = clSubID;
			this.sessionID = sessionID;
			this.timestamp = timestamp;
		}
		public override bool Equals (object rhs) {
			if ((object) this == rhs) {
				return true;
			}
			UnsubscribeMessage rhsCast = null;
			try {
				rhsCast = (UnsubscribeMessage) rhs;
			}
			catch (System.InvalidCastException) {}
			if (rhsCast != null) {
				// Two null subs match; otherwise Subscription.Equals decides whenever the
				// references differ.
				if (this.sub != rhsCast.sub && (this.sub == null || !this.sub.Equals (rhsCast.sub))) {
					return false;
				}
				if (this.clSubID != rhsCast.clSubID && (this.clSubID == null || !this.clSubID.Equals (rhsCast.clSubID))) {
					return false;
				}
				if (this.sessionID != rhsCast.sessionID) {
					return false;
				}
				if (this.timestamp != rhsCast.timestamp) {
					return false;
				}
				return true;
			}
			return false;
		}
		public override int GetHashCode () {
			int result = 0;
			if (this.sub != null) {
				result = 5 * result + this.sub.GetHashCode ();
			}
			if (this.clSubID != null) {
				result = 5 * result + this.clSubID.GetHashCode ();
			}
			result = 5 * result + this.sessionID;
			// As in UnsubscribeAllMessage, only the timestamp's low 32 bits reach the hash.
			result = 5 * result + (int) this.timestamp;
			return result;
		}
		/// <summary>
		/// A new Subscription is always created here, so sub is never null after reading.
		/// </summary>
		public void deserialize (ProtoByteBuffer buffer) {
			sub = new Subscription();
			this.sub.deserialize (buffer);
			this.clSubID = buffer.getString ();
			this.sessionID = buffer.getInt ();
			this.timestamp = buffer.getLong ();
		}
		public void serialize (ProtoByteBuffer buffer) {
			buffer.clear ();
			buffer.initializeMessage(ID);
			// A null sub is written as a default Subscription so the reader still finds a record
			// in that place; it reads back as that default object, not as null.
			if (sub == null) {
				new Subscription().serialize (buffer);
			}
			else {
				sub.serialize (buffer);
			}
			buffer.putString (clSubID);
			buffer.putInt (sessionID);
			buffer.putLong (timestamp);
			buffer.finalizeMessage ();
		}
		public override string ToString () {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<UnsubscribeMessage ");
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state = wr.push("(", false);
			wr.newfield();
			wr.write_raw("sub=");
			// A null sub prints as sub= followed by nothing.
			if (this.sub != null) {
				this.sub.dump(wr);
			}
			wr.newfield();
			wr.write_raw("clSubID=");
			wr.write<String>(this.clSubID);
			wr.newfield();
			wr.write_raw("sessionID=");
			wr.write<int>(this.sessionID);
			wr.newfield();
			wr.write_raw("timestamp=");
			wr.write<long>(this.timestamp);
			wr.pop(")", state);
		}
	}
}
