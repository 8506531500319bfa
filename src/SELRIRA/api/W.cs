using System;
namespace com.norlelix.api {
	public sealed class TradeCapture : IMessage {
		public int sequenceID;
		public long orderID;
		public string clOrdID;
		public string exOrdID;
		public string exPendingID;
		public string exTradeID;
		public string modelID;
		public long timeExchange;
		public long timeHandler;
		public long timeApiServer;
		public long timeApiClient;
		public int feedID;
		public int origFeedID;
		public int marketID;
		public Side side;
		public MFFloat amount;
		public MFFloat price;
		public bool isTaker;
		public MatchStatus matchStatus;
		public string counterPartyID;
		public long tradeDate;
		public long settlDate;
		public int getMsgType () {
			return -1;
		}
		public TradeCapture () {
			side = Side.BID;
			matchStatus = MatchStatus.PENDING;
		}
		public TradeCapture (ProtoByteBuffer buffer) {
			deserialize (buffer);
		}
		public TradeCapture (int sequenceID, long orderID, String clOrdID, String exOrdID, String exPendingID, String exTradeID, String modelID, long timeExchange, long timeHandler, long timeApiServer, long timeApiClient, int feedID, int origFeedID, int marketID, Side side, MFFloat amount, MFFloat price, bool isTaker, MatchStatus matchStatus, String counterPartyID, long tradeDate, long settlDate) {
			this.sequenceID = sequenceID;
			this.orderID = orderID;
			this.clOrdID = clOrdID;
			this.exOrdID = exOrdID;
			this.exPendingID = exPendingID;
			this.exTradeID = exTradeID;
			this.modelID = modelID;
			this.timeExchange = timeExchange;
			this.timeHandler = timeHandler;
			this.timeApiServer = timeApiServer;
			this.timeApiClient = timeApiClient;
			this.feedID = feedID;
			this.origFeedID = origFeedID;
			this.marketID = marketID;
			this.side = side;
			this.amount = amount;
			this.price = price;
			this.isTaker = isTaker;
			this.matchStatus = matchStatus;
			this.counterPartyID = counterPartyID;
			this.tradeDate = tradeDate;
			this.settlDate = settlDate;
		}
		public override bool Equals (object rhs) {
			if ((object) this == rhs) {
				return true;
			}
			TradeCapture rhsCast = null;
			try {
				rhsCast = (TradeCapture) rhs;
			}
			catch (System.InvalidCastException) {}
			if (rhsCast != null) {
				if (this.sequenceID != rhsCast.sequenceID) {
					return false;
				}
				if (this.orderID != rhsCast.orderID) {
					return false;
				}
				if (this.clOrdID != rhsCast.clOrdID && (this.clOrdID == null || !this.clOrdID.Equals (rhsCast.clOrdID))) {
					return false;
				}
				if (this.exOrdID != rhsCast.exOrdID && (this.exOrdID == null || !this.exOrdID.Equals (rhsCast.exOrdID))) {
					return false;
				}
				if (this.exPendingID != rhsCast.exPendingID && (this.exPendingID == null || !this.exPendingID.Equals (rhsCast.exPendingID))) {
					return false;
				}
				if (this.exTradeID != rhsCast.exTradeID && (this.exTradeID == null || !this.exTradeID.Equals (rhsCast.exTradeID))) {
					return false;
				}
				if (this.modelID != rhsCast.modelID && (this.modelID == null || !this.modelID.Equals (rhsCast.modelID))) {
					return false;
				}
				if (this.timeExchange != rhsCast.timeExchange) {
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
				if (this.feedID != rhsCast.feedID) {
					return false;
				}
				if (this.origFeedID != rhsCast.origFeedID) {
					return false;
				}
				if (this.marketID != rhsCast.marketID) {
					return false;
				}
				if (this.side != rhsCast.side) {
					return false;
				}
				if (this.amount != rhsCast.amount) {
					return false;
				}
				if (this.price != rhsCast.price) {
					return false;
				}
				if (this.isTaker != rhsCast.isTaker) {
					return false;
				}
				if (this.matchStatus != rhsCast.matchStatus) {
					return false;
				}
				if (this.counterPartyID != rhsCast.counterPartyID && (this.counterPartyID == null || !this.counterPartyID.Equals (rhsCast.counterPartyID))) {
					return false;
				}
				if (this.tradeDate != rhsCast.tradeDate) {
					return false;
				}
				if (this.settlDate != rhsCast.settlDate) {
					return false;
				}
				return true;
			}
			return false;
		}
		public override int GetHashCode () {
			int result = 0;
			result = 5 * result + this.sequenceID;
			result = 5 * result + (int) this.orderID;
			if (this.clOrdID != null) {
				result = 5 * result + this.clOrdID.GetHashCode ();
			}
			if (this.exOrdID != null) {
				result = 5 * result + this.exOrdID.GetHashCode ();
			}
			if (this.exPendingID != null) {
				result = 5 * result + this.exPendingID.GetHashCode ();
			}
			if (this.exTradeID != null) {
				result = 5 * result + this.exTradeID.GetHashCode ();
			}
			if (this.modelID != null) {
				result = 5 * result + this.modelID.GetHashCode ();
			}
			result = 5 * result + (int) this.timeExchange;
			result = 5 * result + (int) this.timeHandler;
			result = 5 * result + (int) this.timeApiServer;
			result = 5 * result + (int) this.timeApiClient;
			result = 5 * result + this.feedID;
			result = 5 * result + this.origFeedID;
			result = 5 * result + this.marketID;
			result = 5 * result + (byte)(sbyte) this.side;
			result = 5 * result + this.amount.GetHashCode ();
			result = 5 * result + this.price.GetHashCode ();
			result = 5 * result + (this.isTaker ? 1 :0) ;
			result = 5 * result + (byte)(sbyte) this.matchStatus;
			if (this.counterPartyID != null) {
				result = 5 * result + this.counterPartyID.GetHashCode ();
			}
			result = 5 * result + (int) this.tradeDate;
			result = 5 * result + (int) this.settlDate;
			return result;
		}
		public void deserialize (ProtoByteBuffer buffer) {
			this.sequenceID = buffer.getInt ();
			this.orderID = buffer.getLong ();
			this.clOrdID = buffer.getString ();
			this.exOrdID = buffer.getString ();
			this.exPendingID = buffer.getString ();
			this.exTradeID = buffer.getString ();
			this.modelID = buffer.getString ();
			this.timeExchange = buffer.getLong ();
			this.timeHandler = buffer.getLong ();
			this.timeApiServer = buffer.getLong ();
			this.timeApiClient = buffer.getLong ();
			this.feedID = buffer.getInt ();
			this.origFeedID = buffer.getInt ();
			this.marketID = buffer.getInt ();
			sbyte side = buffer.getByte();
			this.side = (Side)(System.Enum.IsDefined(typeof(Side), side) ? side : -1);
			this.amount = buffer.getMFFloat ();
			this.price = buffer.getMFFloat ();
			this.isTaker = buffer.getBoolean ();
			sbyte matchStatus = buffer.getByte();
			this.matchStatus = (MatchStatus)(System.Enum.IsDefined(typeof(MatchStatus), matchStatus) ? matchStatus : -1);
			this.counterPartyID = buffer.getString ();
			this.tradeDate = buffer.getLong ();
			this.settlDate = buffer.getLong ();
		}
		public void serialize (ProtoByteBuffer buffer) {
			buffer.putInt (sequenceID);
			buffer.putLong (orderID);
			buffer.putString (clOrdID);
			buffer.putString (exOrdID);
			buffer.putString (exPendingID);
			buffer.putString (exTradeID);
			buffer.putString (modelID);
			buffer.putLong (timeExchange);
			buffer.putLong (timeHandler);
			buffer.putLong (timeApiServer);
			buffer.putLong (timeApiClient);
			buffer.putInt (feedID);
			buffer.putInt (origFeedID);
			buffer.putInt (marketID);
			buffer.putByte((sbyte)side);
			buffer.putMFFloat (amount);
			buffer.putMFFloat (price);
			buffer.putBoolean (isTaker);
			buffer.putByte((sbyte)matchStatus);
			buffer.putString (counterPartyID);
			buffer.putLong (tradeDate);
			buffer.putLong (settlDate);
		}
		public override string ToString () {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			String msgName = "<TradeCapture ";
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw(msgName);
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state0 = wr.push("(", true);
			wr.newfield();
			wr.write_raw("sequenceID=");
			wr.write<int>(this.sequenceID);
			wr.newfield();
			wr.write_raw("orderID=");
			wr.write<long>(this.orderID);
			wr.newfield();
			wr.write_raw("clOrdID=");
			wr.write<String>(this.clOrdID);
			wr.newfield();
			wr.write_raw("exOrdID=");
			wr.write<String>(this.exOrdID);
			wr.newfield();
			wr.write_raw("exPendingID=");
			wr.write<String>(this.exPendingID);
			wr.newfield();
			wr.write_raw("exTradeID=");
			wr.write<String>(this.exTradeID);
			wr.newfield();
			wr.write_raw("modelID=");
			wr.write<String>(this.modelID);
			wr.newfield();
			wr.write_raw("timeExchange=");
			wr.write<long>(this.timeExchange);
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
			wr.write_raw("feedID=");
			wr.write<int>(this.feedID);
			wr.newfield();
			wr.write_raw("origFeedID=");
			wr.write<int>(this.origFeedID);
			wr.newfield();
			wr.write_raw("marketID=");
			wr.write<int>(this.marketID);
			wr.newfield();
			wr.write_raw("side=");
			wr.write_raw((this.side).ToString());
			wr.newfield();
			wr.write_raw("amount=");
			if (this.amount != null) {
				wr.write_raw(this.amount.ToString());
			}
			else {
				wr.write_raw("null");
			}
			wr.newfield();
			wr.write_raw("price=");
			if (this.price != null) {
				wr.write_raw(this.price.ToString());
			}
			else {
				wr.write_raw("null");
			}
			wr.newfield();
			wr.write_raw("isTaker=");
			wr.write<bool>(this.isTaker);
			wr.newfield();
			wr.write_raw("matchStatus=");
			wr.write_raw((this.matchStatus).ToString());
			wr.newfield();
			wr.write_raw("counterPartyID=");
			wr.write<String>(this.counterPartyID);
			wr.newfield();
			wr.write_raw("tradeDate=");
			wr.write<long>(this.tradeDate);
			wr.newfield();
			wr.write_raw("settlDate=");
			wr.write<long>(this.settlDate);
			wr.pop(")", state0);
		}
	}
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
			result = 5 * result + this.feedID;
			result = 5 * result + this.marketID;
			if (this.quoteReqID != null) {
				result = 5 * result + this.quoteReqID.GetHashCode ();
			}
			result = 5 * result + (byte)(sbyte) this.status;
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
			buffer.putByte((sbyte)status);
			buffer.putString (text);
			buffer.putLong (timeHandler);
			buffer.putLong (timeApiServer);
			buffer.putLong (timeApiClient);
			buffer.putString (detail);
		}
		public override string ToString () {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			String msgName = "<MassQuoteAck ";
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw(msgName);
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state0 = wr.push("(", true);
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
			wr.pop(")", state0);
		}
	}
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
			return -1;
		}
		public CancelQuote () {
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
			result = 5 * result + (byte)(sbyte) this.type;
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
			this.type = (QuoteCancelType)(System.Enum.IsDefined(typeof(QuoteCancelType), type) ? type : -1);
			this.timeApiClient = buffer.getLong ();
			this.timeApiServer = buffer.getLong ();
			this.timeHandler = buffer.getLong ();
			this.detail = buffer.getString ();
		}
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
			String msgName = "<CancelQuote ";
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw(msgName);
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state0 = wr.push("(", true);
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
			wr.pop(")", state0);
		}
	}
	public sealed class UnsubscribeMessage : IMessage {
		public Subscription sub;
		public String clSubID;
		public int sessionID;
		public long timestamp;
		public const ushort ID = 64004;
		public int getMsgType () {
			return 64004;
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
			result = 5 * result + (int) this.timestamp;
			return result;
		}
		public void deserialize (ProtoByteBuffer buffer) {
			sub = new Subscription();
			this.sub.deserialize (buffer);
			this.clSubID = buffer.getString ();
			this.sessionID = buffer.getInt ();
			this.timestamp = buffer.getLong ();
		}
		public void serialize (ProtoByteBuffer buffer) {
			buffer.clear ();
			buffer.initializeMessage(64004);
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
			String msgName = "<UnsubscribeMessage ";
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw(msgName);
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state0 = wr.push("(", false);
			wr.newfield();
			wr.write_raw("sub=");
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
			wr.pop(")", state0);
		}
	}
	public sealed class MFMassQuote : IMessage {
		public int feedID;
		public int marketID;
		public String quoteReqID;
		public String mdStreamID;
		public long settlDate;
		public MFQuote[] quotes;
		public long timeApiClient;
		public long timeApiServer;
		public long timeHandler;
		public String detail;
		public int getMsgType () {
			return -1;
		}
		public MFMassQuote () {
		}
		public MFMassQuote (ProtoByteBuffer buffer) {
			deserialize (buffer);
		}
		public MFMassQuote (int feedID, int marketID, String quoteReqID, String mdStreamID, long settlDate, MFQuote[] quotes, long timeApiClient, long timeApiServer, long timeHandler, String detail) {
			this.feedID = feedID;
			this.marketID = marketID;
			this.quoteReqID = quoteReqID;
			this.mdStreamID = mdStreamID;
			this.settlDate = settlDate;
			this.quotes = quotes;
			this.timeApiClient = timeApiClient;
			this.timeApiServer = timeApiServer;
			this.timeHandler = timeHandler;
			this.detail = detail;
		}
		public override bool Equals (object rhs) {
			if ((object) this == rhs) {
				return true;
			}
			MFMassQuote rhsCast = null;
			try {
				rhsCast = (MFMassQuote) rhs;
			}
			catch (System.InvalidCastException) {}
			if (rhsCast != null) {
				if (this.feedID != rhsCast.feedID) {
					return false;
				}
				if (this.marketID != rhsCast.marketID) {
					return false;
				}
				if (this.quoteReqID != rhsCast.quoteReqID && (this.quoteReqID == null || !this.quoteReqID.Equals (rhsCast.quoteReqID))) {
					return false;
				}
				if (this.mdStreamID != rhsCast.mdStreamID && (this.mdStreamID == null || !this.mdStreamID.Equals (rhsCast.mdStreamID))) {
					return false;
				}
				if (this.settlDate != rhsCast.settlDate) {
					return false;
				}
				if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.quotes, rhsCast.quotes)) {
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
			if (this.mdStreamID != null) {
				result = 5 * result + this.mdStreamID.GetHashCode ();
			}
			result = 5 * result + (int) this.settlDate;
			if (this.quotes != null) {
				for (int i0 = 0 ; i0 < this.quotes.Length ; ++ i0) {
					result = 5 * result + this.quotes[i0].GetHashCode ();
				}
			}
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
			this.mdStreamID = buffer.getString ();
			this.settlDate = buffer.getLong ();
			int len0 = buffer.getLength ();
			quotes = new MFQuote[len0];
			for (int i0 = 0 ; i0 < len0 ; ++i0) {
				var tmp1 = new MFQuote ();
				tmp1.deserialize (buffer);
				this.quotes[i0] = tmp1;
			}
			this.timeApiClient = buffer.getLong ();
			this.timeApiServer = buffer.getLong ();
			this.timeHandler = buffer.getLong ();
			this.detail = buffer.getString ();
		}
		public void serialize (ProtoByteBuffer buffer) {
			buffer.putInt (feedID);
			buffer.putInt (marketID);
			buffer.putString (quoteReqID);
			buffer.putString (mdStreamID);
			buffer.putLong (settlDate);
			if (quotes == null) {
				buffer.putLength(0);
			}
			else {
				buffer.putLength((ushort) this.quotes.Length);
				for (int i0 = 0 ; i0 < this.quotes.Length ; ++i0) {
					this.quotes[i0].serialize (buffer);
				}
			}
			buffer.putLong (timeApiClient);
			buffer.putLong (timeApiServer);
			buffer.putLong (timeHandler);
			buffer.putString (detail);
		}
		public override string ToString () {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			String msgName = "<MFMassQuote ";
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw(msgName);
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state0 = wr.push("(", false);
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
			wr.write_raw("mdStreamID=");
			wr.write<String>(this.mdStreamID);
			wr.newfield();
			wr.write_raw("settlDate=");
			wr.write<long>(this.settlDate);
			wr.newfield();
			wr.write_raw("quotes=");
			{
				TextWriter.State state1 = wr.push("[", false);
				if (this.quotes != null) {
					foreach (var it1 in this.quotes) {
						wr.newfield();
						it1.dump(wr);
					}
				}
				wr.pop("]", state1);
			}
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
			wr.pop(")", state0);
		}
	}
	public sealed class HeartbeatMessage : IMessage {
		public Heartbeat contents;
		public int feedSeqID;
		public const ushort ID = 40981;
		public int getMsgType () {
			return 40981;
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
			result = 5 * result + this.feedSeqID;
			return result;
		}
		public void deserialize (ProtoByteBuffer buffer) {
			contents = new Heartbeat();
			this.contents.deserialize (buffer);
			this.feedSeqID = buffer.getInt ();
		}
		public void serialize (ProtoByteBuffer buffer) {
			buffer.clear ();
			buffer.initializeMessage(40981);
			if (contents == null) {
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
			String msgName = "<HeartbeatMessage ";
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw(msgName);
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state0 = wr.push("(", false);
			wr.newfield();
			wr.write_raw("contents=");
			if (this.contents != null) {
				this.contents.dump(wr);
			}
			wr.newfield();
			wr.write_raw("feedSeqID=");
			wr.write<int>(this.feedSeqID);
			wr.pop(")", state0);
		}
	}
}
