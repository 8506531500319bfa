/*
 * Holds a quote-cancel request for one feed and market, with a request id, a quote id, a cancel
 * type, three timestamps and a detail string. It is a nested structure rather than a framed
 * message: getMsgType returns -1, and serialize neither clears the buffer nor writes a header. It
 * only appends its fields at the current position for an enclosing message, and deserialize reads
 * the same fields back in the same order.
 */
using System;
namespace com.norlelix.api {
	public sealed class CancelQuote : IMessage {
		public int feedID;
		public int marketID;
		public String quoteReqID;
		public String quoteID;
		public QuoteCancelType type;
		public long timeApiClient;
		public long timeApiServer;
		public long timeHandler;
		public String detail;
		public int getMsgType () {
			// -1 marks a structure that has no message ID of its own.
			return -1;
		}
		public CancelQuote () {
			// Only type gets an explicit initial value; the ids and detail stay null and the
			// numbers stay 0.
			type = QuoteCancelType.CANCEL_FOR_SYMBOL;
		}
		public CancelQuote (ProtoByteBuffer buffer) {
			deserialize (buffer);
		}
		public CancelQuote (int feedID, int marketID, String quoteReqID, String quoteID, QuoteCancelType type, long timeApiClient, long timeApiServer, long timeHandler, String detail) {
			this.feedID = feedID;
			this.marketID = marketID;
			this.quoteReqID = quoteReqID;
			this.quoteID = quoteID;
			this.type = type;
			this.timeApiClient = timeApiClient;
			this.timeApiServer = timeApiServer;
			this.timeHandler = timeHandler;
			this.detail = detail;
		}
		public override bool Equals (object rhs) {
			if ((object) this == rhs) {
				return true;
			}
			CancelQuote rhsCast = null;
			try {
				rhsCast = (CancelQuote) rhs;
			}
			catch (System.InvalidCastException) {}
			if (rhsCast != null) {
				if (this.feedID != rhsCast.feedID) {
					return false;
				}
				if (this.marketID != rhsCast.marketID) {
					return false;
				}
				// Two null strings match, and a null never matches a non-null string.
				if (this.quoteReqID != rhsCast.quoteReqID && (this.quoteReqID == null || !this.quoteReqID.Equals (rhsCast.quoteReqID))) {
					return false;
				}
				if (this.quoteID != rhsCast.quoteID && (this.quoteID == null || !this.quoteID.Equals (rhsCast.quoteID))) {
					return false;
				}
				if (this.type != rhsCast.type) {
					return false;
				}
				if (this.timeApiClient != rhsCast.timeApiClient) {
					return false;
				}
				if (this.timeApiServer != rhsCast.timeApiServer) {
					return false;
				}
				if (this.timeHandler != rhsCast.timeHandler) {
					return false;
				}
				if (this.detail != rhsCast.detail && (this.detail == null || !this.detail.Equals (rhsCast.detail))) {
					return false;
				}
				return true;
			}
			return false;
		}
		public override int GetHashCode () {
			int result = 0;
			result = 5 * result + this.feedID;
			result = 5 * result + this.marketID;
			if (this.quoteReqID != null) {
				result = 5 * result + this.quoteReqID.GetHashCode ();
			}
			if (this.quoteID != null) {
				result = 5 * result + this.quoteID.GetHashCode ();
			}
			// The type enters as its byte value, and each long time only by its low 32 bits: a
			// timeApiClient of 0x1_0000_0005 adds the same 5 as a value of 5.
			result = 5 * result + (byte) this.type;
			result = 5 * result + (int) this.timeApiClient;
			result = 5 * result + (int) this.timeApiServer;
			result = 5 * result + (int) this.timeHandler;
			if (this.detail != null) {
				result = 5 * result + this.detail.GetHashCode ();
			}
			return result;
		}
		public void deserialize (ProtoByteBuffer buffer) {
			this.feedID = buffer.getInt ();
			this.marketID = buffer.getInt ();
			this.quoteReqID = buffer.getString ();
			this.quoteID = buffer.getString ();
			sbyte type = buffer.getByte();
			// A byte that names no QuoteCancelType member is replaced by -1 converted to the enum
			// instead of being kept.
			this.type = (QuoteCancelType)(System.Enum.IsDefined(typeof(QuoteCancelType), type) ? type : -1);
			this.timeApiClient = buffer.getLong ();
			this.timeApiServer = buffer.getLong ();
			this.timeHandler = buffer.getLong ();
			this.detail = buffer.getString ();
		}
		/// <summary>
		/// The write order must stay in step with deserialize: two ints, two strings, one signed
		/// byte, three longs and one string.
		/// </summary>
		public void serialize (ProtoByteBuffer buffer) {
			buffer.putInt (feedID);
			buffer.putInt (marketID);
			buffer.putString (quoteReqID);
			buffer.putString (quoteID);
			buffer.putByte((sbyte)type);
			buffer.putLong (timeApiClient);
			buffer.putLong (timeApiServer);
			buffer.putLong (timeHandler);
			buffer.putString (detail);
		}
		public override string ToString () {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<CancelQuote ");
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state = wr.push("(", true);
			wr.newfield();
			wr.write_raw("feedID=");
			wr.write<int>(this.feedID);
			wr.newfield();
			wr.write_raw("marketID=");
			wr.write<int>(this.marketID);
			wr.newfield();
			wr.write_raw("quoteReqID=");
			wr.write<String>(this.quoteReqID);
			wr.newfield();
			wr.write_raw("quoteID=");
			wr.write<String>(this.quoteID);
			wr.newfield();
			wr.write_raw("type=");
			// The type is printed by its enum name, and a value with no name prints as its number.
			wr.write_raw((this.type).ToString());
			wr.newfield();
			wr.write_raw("timeApiClient=");
			wr.write<long>(this.timeApiClient);
			wr.newfield();
			wr.write_raw("timeApiServer=");
			wr.write<long>(this.timeApiServer);
			wr.newfield();
			wr.write_raw("timeHandler=");
			wr.write<long>(this.timeHandler);
			wr.newfield();
			wr.write_raw("detail=");
			wr.write<String>(this.detail);
			wr.pop(")", state);
		}
	}
}
