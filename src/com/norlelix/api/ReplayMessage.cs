/*
 * Holds a replay request made of a feed id, a first and a last bound, and a user id, sent as a
 * framed message. serialize clears the buffer and writes the four ints between initializeMessage
 * and finalizeMessage. deserialize reads them back in the same order. Equality and the hash use
 * all four ints.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	public sealed class ReplayMessage : IMessage {
		
		public int feedID = 0;
		
		public int first = 0;
		
		public int last = 0;
		
		public int userID = 0;
		
		public const ushort ID = 53312;

		public int getMsgType() {
			return ID;
		}
		
		public ReplayMessage() {
		}
		
		public ReplayMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public ReplayMessage( int feedID,  int first,  int last,  int userID) {
			this.feedID = feedID;
			this.first = first;
			this.last = last;
			this.userID = userID;
		}
		
		/// <summary>
		/// Null, or any object that is not a ReplayMessage, returns false through the caught cast.
		/// </summary>
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			ReplayMessage other = null;
			try {
				other = (ReplayMessage) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.feedID != other.feedID)
				{
					return false;
				}
				if (this.first != other.first)
				{
					return false;
				}
				if (this.last != other.last)
				{
					return false;
				}
				if (this.userID != other.userID)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Folds the ints as hash = 5 * hash + value. For example, feedID 1, first 2, last 3 and
		/// userID 4 give 1, 7, 38, then 194.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			hash = 5 * hash + feedID;
			hash = 5 * hash + first;
			hash = 5 * hash + last;
			hash = 5 * hash + userID;
			return hash;
		}

		/// <summary>
		/// Reads in the order serialize writes: feedID, first, last, userID. Swapping two puts in
		/// serialize would quietly exchange those values on the reading side.
		/// </summary>
		public void deserialize(ProtoByteBuffer buffer) {
		  this.feedID = buffer.getInt();
		  this.first = buffer.getInt();
		  this.last = buffer.getInt();
		  this.userID = buffer.getInt();
		}

		public void serialize(ProtoByteBuffer buffer) {
			buffer.clear();
			buffer.initializeMessage(ID);
			buffer.putInt(feedID);
			buffer.putInt(first);
			buffer.putInt(last);
			buffer.putInt(userID);
			buffer.finalizeMessage();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<ReplayMessage ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", true);
			wr.newfield();
			wr.write_raw("feedID=");
			wr.write(feedID);
			wr.newfield();
			wr.write_raw("first=");
			wr.write(first);
			wr.newfield();
			wr.write_raw("last=");
			wr.write(last);
			wr.newfield();
			wr.write_raw("userID=");
			wr.write(userID);
			wr.pop(")", __state);
		}	
	}
}
