/*
 * Sends a subscription request as a framed message: a nested Subscription, a client subscription
 * id, a sticky flag, a session id and a timestamp. serialize clears the buffer, starts the header
 * and has the Subscription write itself first. It then appends the other four fields before
 * finalizing. deserialize creates a fresh Subscription to read the first part, then reads the rest
 * in the same order. Equality, hashing and the dump cover all five fields.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	public sealed class SubscribeMessage : IMessage {
		
		public Subscription sub = null;
		
		public string clSubID = null;
		
		public bool sticky = false;
		
		public int sessionID = 0;
		
		public long timestamp = 0;
		
		public const ushort ID = 64003;

		public int getMsgType() {
			return ID;
		}
		
		public SubscribeMessage() {
		}
		
		public SubscribeMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public SubscribeMessage( Subscription sub,  string clSubID,  bool sticky,  int sessionID,  long timestamp) {
			this.sub = sub;
			this.clSubID = clSubID;
			this.sticky = sticky;
			this.sessionID = sessionID;
			this.timestamp = timestamp;
		}
		
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			SubscribeMessage other = null;
			try {
				other = (SubscribeMessage) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.sub != other.sub && (this.sub == null || !this.sub.Equals(other.sub)))
				{
					return false;
				}
				if (this.clSubID != other.clSubID && (this.clSubID == null || !this.clSubID.Equals(other.clSubID)))
				{
					return false;
				}
				if (this.sticky != other.sticky)
				{
					return false;
				}
				if (this.sessionID != other.sessionID)
				{
					return false;
				}
				if (this.timestamp != other.timestamp)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Folds fields as hash = 5 * hash + value, skipping a null sub or clSubID, counting sticky
		/// as 1 or 0 and keeping only the low 32 bits of timestamp. For example, with only sticky
		/// true and sessionID 3 set, the steps give 1, 8, then 40.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			if (sub != null) hash = 5 * hash + sub.GetHashCode();
			if( clSubID != null) {
				hash = 5 * hash + clSubID.GetHashCode();
			}
			hash = 5 * hash + (sticky ? 1 : 0);
			hash = 5 * hash + sessionID;
			hash = 5 * hash + (int) timestamp;
			return hash;
		}

		public void deserialize(ProtoByteBuffer buffer) {
			sub = new Subscription();
			sub.deserialize(buffer);
		  this.clSubID = buffer.getString();
		  this.sticky = buffer.getBoolean();
		  this.sessionID = buffer.getInt();
		  this.timestamp = buffer.getLong();
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.clear();
			buffer.initializeMessage(ID);
			// A null sub is written as a default Subscription, and deserialize always creates a
			// new one, so the reader gets a non-null sub back.
			if (sub == null) {
				new Subscription().serialize(buffer);
			} else {
				sub.serialize(buffer);
			}
			buffer.putString(clSubID);
			buffer.putBoolean(sticky);
			buffer.putInt(sessionID);
			buffer.putLong(timestamp);
			buffer.finalizeMessage();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<SubscribeMessage ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			// A null sub is skipped below, so this method writes no value after sub= in that case.
			__state = wr.push("(", false);
			wr.newfield();
			wr.write_raw("sub=");
			if (sub != null) {
				sub.dump(wr);
			}
			wr.newfield();
			wr.write_raw("clSubID=");
			wr.write(clSubID);
			wr.newfield();
			wr.write_raw("sticky=");
			wr.write(sticky);
			wr.newfield();
			wr.write_raw("sessionID=");
			wr.write(sessionID);
			wr.newfield();
			wr.write_raw("timestamp=");
			wr.write(timestamp);
			wr.pop(")", __state);
		}	
	}
}
