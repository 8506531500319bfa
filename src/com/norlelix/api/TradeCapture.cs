/*
 * Holds twenty-two fields (six strings, seven longs, four ints, two MFFloat values, a bool and two
 * enums) and moves them to and from a ProtoByteBuffer in one fixed order. serialize writes only
 * these fields, with no header or ID, and getMsgType returns -1. Equals and GetHashCode cover
 * every field in declaration order. ToString formats the fields on one line through TextWriter.
 */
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
		/// <summary>
		/// Only side and matchStatus get explicit defaults, BID and PENDING; every other field
		/// keeps its type default.
		/// </summary>
		public TradeCapture () {
			side = Side.BID;
			matchStatus = MatchStatus.PENDING;
		}
		public TradeCapture (ProtoByteBuffer buffer) {
			deserialize (buffer);
		}
		/// <summary>
		/// Stores each argument as given, without checks.
		/// </summary>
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
			// Casting this to object forces a reference comparison, so the same instance returns
			// true at once.
			if ((object) this == rhs) {
				return true;
			}
			TradeCapture rhsCast = null;
			// A null rhs casts to null, and another type throws InvalidCastException, which is
			// caught; either way rhsCast stays null and the method returns false.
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
				// Each string field matches when both sides are the same reference, which covers
				// two nulls. Otherwise a null here fails, and a value compares through
				// string.Equals.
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
				// amount and price are compared with the MFFloat != operator rather than with
				// Equals.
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
			// Folds fields as result = 5*result + value in the order Equals checks them, and
			// overflow wraps. Null strings are skipped, longs keep their low 32 bits, enums go
			// through a byte cast, and isTaker adds 1 or 0. Example: sequenceID 2 and orderID 1
			// give 2, then 11.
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
			result = 5 * result + (byte) this.side;
			result = 5 * result + this.amount.GetHashCode ();
			result = 5 * result + this.price.GetHashCode ();
			result = 5 * result + (this.isTaker ? 1 :0) ;
			result = 5 * result + (byte) this.matchStatus;
			if (this.counterPartyID != null) {
				result = 5 * result + this.counterPartyID.GetHashCode ();
			}
			result = 5 * result + (int) this.tradeDate;
			result = 5 * result + (int) this.settlDate;
			return result;
		}
		public void deserialize (ProtoByteBuffer buffer) {
			// Reads fields in exactly the order serialize writes them. That order is the byte
			// layout, so changing one method needs the same change in the other.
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
			// The enum arrives as one signed byte, and a value that is not a defined Side becomes
			// -1. The local named side shadows the field, which is why the next line writes
			// this.side.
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
			// Writes only the fields, without a header or ID, in the same order that deserialize
			// reads them.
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
			// Enums are narrowed to one signed byte, matching the single-byte reads in
			// deserialize.
			buffer.putByte((sbyte)side);
			buffer.putMFFloat (amount);
			buffer.putMFFloat (price);
			buffer.putBoolean (isTaker);
			buffer.putByte((sbyte)matchStatus);
			buffer.putString (counterPartyID);
			buffer.putLong (tradeDate);
			buffer.putLong (settlDate);
		}
		/// <summary>
		/// With default values this gives text such as "&lt;TradeCapture (sequenceID=0, orderID=0,
		/// clOrdID=null, ...)&gt;".
		/// </summary>
		public override string ToString () {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<TradeCapture ");
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			// push saves and resets the comma state so that the first field has no leading comma.
			// The pop at the end restores the state for any enclosing dump.
			TextWriter.State state = wr.push("(", true);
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
			// An absent MFFloat prints as null.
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
			// write calls bool's ToString, so this prints True or False.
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
			wr.pop(")", state);
		}
	}
}
