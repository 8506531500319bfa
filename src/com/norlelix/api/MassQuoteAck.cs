/*
 * Carries the answer to a quote request (feed, market, request ID, a QuoteStatus, text, three
 * timestamps and detail) and codes it as a flat ProtoByteBuffer body. serialize and deserialize
 * visit the nine fields in one fixed order: int32, int32, string, status byte, string, three
 * int64s, string. The body is therefore 45 bytes plus the UTF-8 bytes of its non-null strings,
 * since a null string costs only its 4-byte count. No header is written and getMsgType returns -1,
 * so framing comes from whatever carries it. Equals, GetHashCode and dump follow the same field
 * list.
 */
using System;
namespace com.norlelix.api {
	public sealed class MassQuoteAck : IMessage {
		public int feedID;
		public int marketID;
		public String quoteReqID;
		public QuoteStatus status;
		public String text;
		public long timeHandler;
		public long timeApiServer;
		public long timeApiClient;
		public String detail;
		public int getMsgType () {
			return -1;
		}
		public MassQuoteAck () {
			// Only the no-argument constructor picks a status itself; the other two take it from
			// the caller or from the buffer.
			status = QuoteStatus.EXPIRED;
		}
		public MassQuoteAck (ProtoByteBuffer buffer) {
			deserialize (buffer);
		}
		public MassQuoteAck (int feedID, int marketID, String quoteReqID, QuoteStatus status, String text, long timeHandler, long timeApiServer, long timeApiClient, String detail) {
			this.feedID = feedID;
			this.marketID = marketID;
			this.quoteReqID = quoteReqID;
			this.status = status;
			this.text = text;
			this.timeHandler = timeHandler;
			this.timeApiServer = timeApiServer;
			this.timeApiClient = timeApiClient;
			this.detail = detail;
		}
		public override bool Equals (object rhs) {
			if ((object) this == rhs) {
				return true;
			}
			// A null rhs casts to null, and a wrong type throws InvalidCastException, which is
			// caught, so both fall through to false.
			MassQuoteAck rhsCast = null;
			try {
				rhsCast = (MassQuoteAck) rhs;
			}
			catch (System.InvalidCastException) {}
			if (rhsCast != null) {
				if (this.feedID != rhsCast.feedID) {
					return false;
				}
				if (this.marketID != rhsCast.marketID) {
					return false;
				}
				// String fields compare by value through string's operators; null matches only
				// null, and a null here against a non-null string returns false.
				if (this.quoteReqID != rhsCast.quoteReqID && (this.quoteReqID == null || !this.quoteReqID.Equals (rhsCast.quoteReqID))) {
					return false;
				}
				if (this.status != rhsCast.status) {
					return false;
				}
				if (this.text != rhsCast.text && (this.text == null || !this.text.Equals (rhsCast.text))) {
					return false;
				}
				if (this.timeHandler != rhsCast.timeHandler) {
					return false;
				}
				if (this.timeApiServer != rhsCast.timeApiServer) {
					return false;
				}
				if (this.timeApiClient != rhsCast.timeApiClient) {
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
			// Each step multiplies by 5 and adds the next field, so feedID 1 and marketID 2 give
			// 5*1+2 = 7 before later terms; null strings add no term.
			result = 5 * result + this.feedID;
			result = 5 * result + this.marketID;
			if (this.quoteReqID != null) {
				result = 5 * result + this.quoteReqID.GetHashCode ();
			}
			// status enters as a byte cast, and each timestamp below through an int cast keeping
			// only its low 32 bits.
			result = 5 * result + (byte) this.status;
			if (this.text != null) {
				result = 5 * result + this.text.GetHashCode ();
			}
			result = 5 * result + (int) this.timeHandler;
			result = 5 * result + (int) this.timeApiServer;
			result = 5 * result + (int) this.timeApiClient;
			if (this.detail != null) {
				result = 5 * result + this.detail.GetHashCode ();
			}
			return result;
		}
		public void deserialize (ProtoByteBuffer buffer) {
			this.feedID = buffer.getInt ();
			this.marketID = buffer.getInt ();
			this.quoteReqID = buffer.getString ();
			// The byte is read signed and checked with Enum.IsDefined; any value QuoteStatus does
			// not define, say 99, is stored as -1 rather than as the raw byte.
			sbyte status = buffer.getByte();
			this.status = (QuoteStatus)(System.Enum.IsDefined(typeof(QuoteStatus), status) ? status : -1);
			this.text = buffer.getString ();
			this.timeHandler = buffer.getLong ();
			this.timeApiServer = buffer.getLong ();
			this.timeApiClient = buffer.getLong ();
			this.detail = buffer.getString ();
		}
		public void serialize (ProtoByteBuffer buffer) {
			buffer.putInt (feedID);
			buffer.putInt (marketID);
			buffer.putString (quoteReqID);
			// The enum goes out as one signed byte, the same width deserialize reads back.
			buffer.putByte((sbyte)status);
			buffer.putString (text);
			buffer.putLong (timeHandler);
			buffer.putLong (timeApiServer);
			buffer.putLong (timeApiClient);
			buffer.putString (detail);
		}
		public override string ToString () {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<MassQuoteAck ");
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
			wr.write_raw("status=");
			// A status of -1 has no enum name, so it prints as its number.
			wr.write_raw((this.status).ToString());
			wr.newfield();
			wr.write_raw("text=");
			wr.write<String>(this.text);
			wr.newfield();
			wr.write_raw("timeHandler=");
			wr.write<long>(this.timeHandler);
			wr.newfield();
			wr.write_raw("timeApiServer=");
			wr.write<long>(this.timeApiServer);
			wr.newfield();
			wr.write_raw("timeApiClient=");
			wr.write<long>(this.timeApiClient);
			wr.newfield();
			wr.write_raw("detail=");
			wr.write<String>(this.detail);
			wr.pop(")", state);
		}
	}
}
