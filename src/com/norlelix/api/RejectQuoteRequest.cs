using System;

namespace com.norlelix.api {
	/// <summary>
	/// A class to represent a RejectQuoteRequest, a pseudo message.
	/// </summary>
	public sealed class RejectQuoteRequest : IMessage {
		/// <summary>
		/// The unique identifier assigned to this message.
		/// </summary>
		/// <returns>-1</returns>
		public int getMsgType() {
			// No case in Protocol.create or dispatch matches -1, so this type is only read or
			// written as the body of another message.
			return -1;
		}

		/// <summary>
		/// Api assigned.  If this data is in response to a specific request
		/// then the feed ID will be set to the feed ID sent with the request.
		/// If this is a notification about an event that may have come from
		/// one feedID, but no other feedID, then this will be set to the
		/// feedID associated with that request, otherwise it'll be zero.
		/// </summary>
		public int feedID;
		
		/// <summary>
		/// This is the ID of the market changed by this quote.
		/// </summary>
		public int marketID;
		
		/// <summary>
		/// This is the ID of the quote request being rejected.
		/// </summary>
		public string quoteReqID;
		
		/// <summary>
		/// This indicates the reason why the quote request is rejected.
		/// </summary>
		public QuoteRequestRejectReason reason;
		
		/// <summary>
		/// This optional field provides additional information about the reason for rejecting the quote request.
		/// </summary>
		public string text;
		
		/// <summary>
		/// This is set by the client and can be used to get round trip network performance.
		/// </summary>
		public long timeApiClient;
		
		/// <summary>
		/// This is the time the api server received the quote request.
		/// </summary>
		public long timeApiServer;
		
		/// <summary>
		/// This is the time the outrights handler received the quote request.
		/// </summary>
		public long timeHandler;
		
		/// <summary>
		/// Additional detail.
		/// </summary>
		public string detail;
		
		/// <summary>
		/// Default constructor.
		/// Creates a new RejectQuoteRequest with default values.
		/// </summary>
		public RejectQuoteRequest(){
			// A default-built instance serializes reason as OTHER, and the other fields keep zero
			// and null.
			reason = QuoteRequestRejectReason.OTHER;
		}
		
		/// <summary>
		/// Deserialization constructor.
		/// Creates a new RejectQuoteRequest from the specified buffer.
		/// </summary>
		public RejectQuoteRequest(ProtoByteBuffer buffer){ 
			deserialize(buffer);
		}

		/// <summary>
		/// Standard constructor.  Creates a new instance from the specified values.
		/// </summary>
		public RejectQuoteRequest(int feedID, int marketID, string quoteReqID, QuoteRequestRejectReason reason, string text, long timeApiClient, long timeApiServer, long timeHandler, string detail){ 
			this.feedID = feedID;
			this.marketID = marketID;
			this.quoteReqID = quoteReqID;
			this.reason = reason;
			this.text = text;
			this.timeApiClient = timeApiClient;
			this.timeApiServer = timeApiServer;
			this.timeHandler = timeHandler;
			this.detail = detail;
		}

		/// <summary>
		/// Standard equality test.  Checks whether the specified object is
		/// equivalent to this one.
		/// </summary>
		public override bool Equals(object rhs) {
			if (this == rhs) return true;
			RejectQuoteRequest _in = null;
			try {
				_in = (RejectQuoteRequest) rhs;
			} catch (InvalidCastException) {}
			if (_in != null) {
				if (feedID != _in.feedID) return false;
				if (marketID != _in.marketID) return false;
				// The same reference, including both null, passes. A null on this side alone, or
				// different text, fails.
				if (quoteReqID != _in.quoteReqID && (quoteReqID == null || !quoteReqID.Equals(_in.quoteReqID))) return false;
				if (reason != _in.reason) return false;
				if (text != _in.text && (text == null || !text.Equals(_in.text))) return false;
				if (timeApiClient != _in.timeApiClient) return false;
				if (timeApiServer != _in.timeApiServer) return false;
				if (timeHandler != _in.timeHandler) return false;
				if (detail != _in.detail && (detail == null || !detail.Equals(_in.detail))) return false;
				return true;
			} else {
				return false;
			}
		}
		
		/// <summary>
		/// Standard hash function.  Generates a hash from this message's values.
		/// </summary>
		public override int GetHashCode() {
			// Each step multiplies by 5 and adds the next field, wrapping on overflow. feedID 1
			// and marketID 2 give 1, then 7. A null string adds no term.
			int _h = 0;
			_h = (5 * _h) + feedID;
			_h = (5 * _h) + marketID;
			if (quoteReqID != null) _h = (5 * _h) + quoteReqID.GetHashCode();
			// A reason of -1, the value given to undefined bytes, adds 255 here.
			_h = (5 * _h) + (byte)reason;
			if (text != null) _h = (5 * _h) + text.GetHashCode();
			// Only the low 32 bits of each time enter the hash; Equals still compares the full
			// values.
			_h = (5 * _h) + (int)timeApiClient;
			_h = (5 * _h) + (int)timeApiServer;
			_h = (5 * _h) + (int)timeHandler;
			if (detail != null) _h = (5 * _h) + detail.GetHashCode();
			return _h;
		}
		
		/// <summary>
		/// Initialize the startup variables with the specified data.
		/// </summary>
		public void deserialize(ProtoByteBuffer buffer){
			// The order must match serialize exactly, with reason read as one signed byte between
			// quoteReqID and text.
			feedID = buffer.getInt();
			marketID = buffer.getInt();
			quoteReqID = buffer.getString();
			// Enum.IsDefined throws ArgumentException unless the value's type matches the enum's
			// underlying type, so _reason must stay an sbyte. Reached through Protocol.create,
			// that exception ends as a null message.
			sbyte _reason = buffer.getByte();
			// An undefined byte becomes -1, so serialize writes -1 rather than the received byte.
			reason = (QuoteRequestRejectReason)(Enum.IsDefined(typeof(QuoteRequestRejectReason), _reason) ? _reason : (sbyte)-1);
			text = buffer.getString();
			timeApiClient = buffer.getLong();
			timeApiServer = buffer.getLong();
			timeHandler = buffer.getLong();
			detail = buffer.getString();
		}
		
		/// <summary>
		/// Write this message to a ProtoByteBuffer.
		/// </summary>
		public void serialize(ProtoByteBuffer buffer){
			buffer.putInt(feedID);
			buffer.putInt(marketID);
			buffer.putString(quoteReqID);
			buffer.putByte((sbyte)reason);
			buffer.putString(text);
			buffer.putLong(timeApiClient);
			buffer.putLong(timeApiServer);
			buffer.putLong(timeHandler);
			buffer.putString(detail);
		}
		
		/// <summary>
		/// Builds a user-readable string describing this message.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder _sb = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(_sb, true, 0);
			wr.write_raw("<RejectQuoteRequest ");
			dump(wr);
			wr.write_raw(">");
			return _sb.ToString();
		}
		
		/// <summary>
		/// Writes this message's fields to the specified TextWriter.
		/// </summary> 		
		public void dump(TextWriter wr) {
			TextWriter.State _s = wr.push("(", true);
			wr.newfield();
			wr.write_raw("feedID=");
			wr.write(feedID);
			wr.newfield();
			wr.write_raw("marketID=");
			wr.write(marketID);
			wr.newfield();
			wr.write_raw("quoteReqID=");
			wr.write(quoteReqID);
			wr.newfield();
			wr.write_raw("reason=");
			// An undefined reason prints as its number, since enum ToString falls back to the
			// numeric value.
			wr.write_raw(reason.ToString());
			wr.newfield();
			wr.write_raw("text=");
			wr.write(text);
			wr.newfield();
			wr.write_raw("timeApiClient=");
			wr.write(timeApiClient);
			wr.newfield();
			wr.write_raw("timeApiServer=");
			wr.write(timeApiServer);
			wr.newfield();
			wr.write_raw("timeHandler=");
			wr.write(timeHandler);
			wr.newfield();
			wr.write_raw("detail=");
			wr.write(detail);
			wr.pop(")", _s);
		}
	}
}
