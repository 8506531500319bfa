using System;
using System.Text;

// THIS IS AN AUTOMATICALLY GENERATED FILE. DO NOT MODIFY
// Generated from idl/order.proto
namespace com.norlelix.api
{

    /// <summary>
	/// 
	/// DropCopy message sent from the FIX gateway to the <tt>MiroRia</tt> when an
	/// order is completed – for instance in the case where an order is fully
	/// filled, an order is cancelled or a market order partially fills.
	/// 
	/// </summary>
	public sealed class DropCopy : IMessage
	{
		/// <summary>
		/// Session-level sequence number of this order done message.
		/// </summary>
		public int sequenceID;
		/// <summary>
		/// Unique ID assigned to the client for identification and hierarchical purposes
		/// </summary>
		public string customerClientID;
		/// <summary>
		/// Unique ID assigned to the account where capital is derived
		/// </summary>
		public string customerAccountID;
		/// <summary>
		/// Client assigned name of the user on the order.  For example, &quot;traderA&quot;.
		/// </summary>
		public string userName;
		/// <summary>
		/// Corresponds to on behalf of a subcomponent of a trading system.  This field can be useful in matching executions when more than one model trades the same instrument at the same broker.
		/// </summary>
		public string onBehalfOfCompID;
		/// <summary>
		/// Corresponds to on behalf of a subcomponent of a trading system.  This field can be useful in matching executions when more than one model trades the same instrument at the same broker.
		/// </summary>
		public string onBehalfOfSubID;
		/// <summary>
		/// The client assigned trader’s unique order ID.  This is not required to be unique over the entire session if packet sequence integrity is maintained within the inbound API client thread.
		/// </summary>
		public string clOrdID;
		/// <summary>
		/// The exchange assigned order ID.
		/// </summary>
		public string exOrdID;
		/// <summary>
		/// Exchange assigned pending ID of an order from the exchange
		/// </summary>
		public string exPendingID;
		/// <summary>
		/// Exchange assigned match ID. Not all venues will assign a match id to a trade; where there is no explicit match ID, the exchange order ID should be used or the clOrdID of orders with a PENDING match status.
		/// </summary>
		public string exTradeID;
		/// <summary>
		/// The unique ID of the trading model.
		/// </summary>
		public string modelID;
		/// <summary>
		/// Exchange assigned number of milliseconds since Epoch (UTC timezone).  This may not be set if the venue does not assign a time.
		/// </summary>
		public long timeExchange;
		/// <summary>
		/// Timestamp in milliseconds since Epoch when this drop copy was received at the User FIX Gateway.
		/// </summary>
		public long timeHandler;
		/// <summary>
		/// Timestamp in milliseconds since Epoch when the drop copy was received at the API Server.
		/// </summary>
		public long timeApiServer;
		/// <summary>
		/// Timestamp in milliseconds since Epoch when the drop copy was received by the client.
		/// </summary>
		public long timeApiClient;
		/// <summary>
		/// FIX feedID
		/// </summary>
		public int feedID;
		/// <summary>
		/// Venue feedID of the maker; POTENTIALLY INNACURATE for taker orders!
		/// </summary>
		public int origFeedID;
		/// <summary>
		/// ID of the market on which the trade was placed.
		/// </summary>
		public int marketID;
		/// <summary>
		/// Order side.
		/// </summary>
		public Side side;
		/// <summary>
		/// Fill Price - positive implies credit; negative means debit
		/// </summary>
		public MFFloat price;
		/// <summary>
		/// Original price of taker order
		/// </summary>
		public MFFloat origPrice;
		/// <summary>
		/// Quantity of base currency in this specific trade
		/// </summary>
		public MFFloat baseCurrAmt;
		/// <summary>
		/// Currency of the left hand side
		/// </summary>
		public string baseCurrency;
		/// <summary>
		/// Quantity of counter currency in this specific trade
		/// </summary>
		public MFFloat counterCurrAmt;
		/// <summary>
		/// Currency of the right hand side
		/// </summary>
		public string counterCurrency;
		/// <summary>
		/// Quantity of settlement currency in this specific trade
		/// </summary>
		public MFFloat settlCurrAmt;
		/// <summary>
		/// Settlement currency
		/// </summary>
		public string settlCurrency;
		/// <summary>
		/// True if this trade is a taker trade
		/// </summary>
		public bool isTaker;
		/// <summary>
		/// Status indicates the status of this match.  A Direct copy implies that the match status is determined by the venue.  All subsequent match statuses must be the same as the pending or for taker trades the match status may be removed.  DIRECT mode is not required to produce the correct match status; 
		/// </summary>
		public MatchStatus matchStatus;
		/// <summary>
		/// The identifier of the wash-free exchange that acted as counterparty to the trade
		/// </summary>
		public string counterPartyID;
		/// <summary>
		/// Expected/proposed trade date from the venue (Not exchange).  This is the date when all parties to a trade enter into the contractual agreement between the parties to fulfill the terms of the trade. The counter party broker may or may not accept the proposed date.  Additionally, not all venues maintain accurate or supply trade and settlement date information; it may be necessary to infer the time and date from other fields and/or venue news updates.
		/// </summary>
		public long tradeDate;
		/// <summary>
		/// Expected/proposed settlement date  date from the venue (Not exchange).   This is the date when the material exchange of instruments between parties is to take place - i.e. the settlement date. The buyer pays money and associated fees, taxes, commissions, etc; the seller hands over the instrument bought.  Settlement date and trade date are normally non-same day or deferred settlement.
		/// </summary>
		public long settlDate;
		/// <summary>
		/// Returns Message type for this message.
		/// </summary>
		public int getMsgType()
		{
			// DropCopy has no message ID of its own. Its serialize writes no header or finalize,
			// so it is only written inside an enclosing message that owns the buffer framing.
			return -1;
		}

		/// <summary>
		/// Default no-argument constructor to create DropCopy.
		/// </summary>
		public DropCopy()
		{
			// Side and match status get explicit starting values; every other field keeps its zero
			// or null default until set.
			this.side = Side.BID;
			this.matchStatus = MatchStatus.PENDING;
		}

		/// <summary>
		/// Construct new DropCopy and initialize it from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public DropCopy(ProtoByteBuffer buffer)
		{
			// This constructor does not chain to the default one. Every field, side and
			// matchStatus included, comes from the buffer.
			deserialize(buffer);
		}

		/// <summary>
		/// Construct new DropCopy with fully specified values.
		/// </summary>
		/// <param name="sequenceID"> Session-level sequence number of this order done message. </param>
		/// <param name="customerClientID"> Unique ID assigned to the client for identification and hierarchical purposes </param>
		/// <param name="customerAccountID"> Unique ID assigned to the account where capital is derived </param>
		/// <param name="userName"> Client assigned name of the user on the order.  For example, &quot;traderA&quot;. </param>
		/// <param name="onBehalfOfCompID"> Corresponds to on behalf of a subcomponent of a trading system.  This field can be useful in matching executions when more than one model trades the same instrument at the same broker. </param>
		/// <param name="onBehalfOfSubID"> Corresponds to on behalf of a subcomponent of a trading system.  This field can be useful in matching executions when more than one model trades the same instrument at the same broker. </param>
		/// <param name="clOrdID"> The client assigned trader’s unique order ID.  This is not required to be unique over the entire session if packet sequence
		/// integrity is maintained within the inbound API client thread </param>
		/// <param name="exOrdID"> The exchange assigned order ID. </param>
		/// <param name="exPendingID"> Exchange assigned pending ID of an order from the exchange </param>
		/// <param name="exTradeID"> Exchange assigned match ID. Not all venues will assign a match id to a trade; where there is no explicit match ID, the exchange order ID should be used or the clOrdID of orders with a PENDING match status. </param>
		/// <param name="modelID"> The unique ID of the trading model. </param>
		/// <param name="timeExchange"> Exchange assigned number of milliseconds since Epoch (UTC timezone).  This may not be set if the venue does not assign a time. </param>
		/// <param name="timeHandler"> Timestamp in milliseconds since Epoch when this drop copy was received at the User FIX Gateway. </param>
		/// <param name="timeApiServer"> Timestamp in milliseconds since Epoch when the drop copy was received at the API Server. </param>
		/// <param name="timeApiClient"> Timestamp in milliseconds since Epoch when the drop copy was received by the client. </param>
		/// <param name="feedID"> FIX feedID </param>
		/// <param name="origFeedID"> Venue feedID of the maker; POTENTIALLY INNACURATE for taker orders! </param>
		/// <param name="marketID"> ID of the market on which the trade was placed. </param>
		/// <param name="side"> Order side </param>
		/// <param name="price"> Fill Price - positive implies credit; negative means debit </param>
		/// <param name="origPrice"> Original price of taker order </param>
		/// <param name="baseCurrAmt"> Quantity of base currency in this specific trade </param>
		/// <param name="baseCurrency"> Currency of the left hand side </param>
		/// <param name="counterCurrAmt"> Quantity of counter currency in this specific trade </param>
		/// <param name="counterCurrency"> Currency of the right hand side </param>
		/// <param name="settlCurrAmt"> Quantity of settlement currency in this specific trade </param>
		/// <param name="settlCurrency"> Settlement currency </param>
		/// <param name="isTaker"> True if this trade is a taker trade </param>
		/// <param name="matchStatus"> Status indicates the status of this match.  A Direct copy implies that the match status is determined by the venue.  All subsequent match statuses must be the same as the pending or for taker trades the match status may be removed.  DIRECT mode is not required to produce the correct match status; </param>
		/// <param name="counterPartyID"> The identifier of the wash-free exchange that acted as counterparty to the trade </param>
		/// <param name="tradeDate"> Expected/proposed trade date from the venue (Not exchange).  This is the date when all parties to a trade enter into the contractual agreement between the parties to fulfill the terms of the trade. The counter party broker may or may not accept the proposed date.  Additionally, not all venues maintain accurate or supply trade and settlement date information; it may be necessary to infer the time and date from other fields and/or venue news updates. </param>
		/// <param name="settlDate"> Expected/proposed settlement date  date from the venue (Not exchange).   This is the date when the material exchange of instruments between parties is to take place - i.e. the settlement date. The buyer pays money and associated fees, taxes, commissions, etc; the seller hands over the instrument bought.  Settlement date and trade date are normally non-same day or deferred settlement. </param>
		public DropCopy(int sequenceID, string customerClientID, string customerAccountID, string userName, string onBehalfOfCompID, string onBehalfOfSubID, string clOrdID, string exOrdID, string exPendingID, string exTradeID, string modelID, long timeExchange, long timeHandler, long timeApiServer, long timeApiClient, int feedID, int origFeedID, int marketID, Side side, MFFloat price, MFFloat origPrice, MFFloat baseCurrAmt, string baseCurrency, MFFloat counterCurrAmt, string counterCurrency, MFFloat settlCurrAmt, string settlCurrency, bool isTaker, MatchStatus matchStatus, string counterPartyID, long tradeDate, long settlDate)
		{
			// Thirty-two fields are assigned here in wire order. When a field is added, this list,
			// Equals, GetHashCode, deserialize, serialize and dump must all change together.
			this.sequenceID = sequenceID;
			this.customerClientID = customerClientID;
			this.customerAccountID = customerAccountID;
			this.userName = userName;
			this.onBehalfOfCompID = onBehalfOfCompID;
			this.onBehalfOfSubID = onBehalfOfSubID;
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
			this.price = price;
			this.origPrice = origPrice;
			this.baseCurrAmt = baseCurrAmt;
			this.baseCurrency = baseCurrency;
			this.counterCurrAmt = counterCurrAmt;
			this.counterCurrency = counterCurrency;
			this.settlCurrAmt = settlCurrAmt;
			this.settlCurrency = settlCurrency;
			this.isTaker = isTaker;
			this.matchStatus = matchStatus;
			this.counterPartyID = counterPartyID;
			this.tradeDate = tradeDate;
			this.settlDate = settlDate;
		}

		/// <summary>
		/// Equals() implementation valid for non-null values only.
		/// </summary>
		public override bool Equals(object rhs)
		{
			// The argument is typed object, so == here compares references and only the same
			// instance short-circuits.
			if (this == rhs)
			{
				return true;
			}
			DropCopy that = null;
			try
			{
				// An argument of another type throws InvalidCastException, which is swallowed so
				// that stays null. A null argument casts to null, with the same false result.
				that = (DropCopy) rhs;
			}
			catch (InvalidCastException)
			{
			}
			if (that != null)
			{
				// Fields are compared in declaration order, and the first difference returns
				// false. A null string matches only another null.
				if (this.sequenceID != that.sequenceID)
				{
					return false;
				}
				if (this.customerClientID != that.customerClientID && (this.customerClientID == null || !this.customerClientID.Equals(that.customerClientID)))
				{
					return false;
				}
				if (this.customerAccountID != that.customerAccountID && (this.customerAccountID == null || !this.customerAccountID.Equals(that.customerAccountID)))
				{
					return false;
				}
				if (this.userName != that.userName && (this.userName == null || !this.userName.Equals(that.userName)))
				{
					return false;
				}
				if (this.onBehalfOfCompID != that.onBehalfOfCompID && (this.onBehalfOfCompID == null || !this.onBehalfOfCompID.Equals(that.onBehalfOfCompID)))
				{
					return false;
				}
				if (this.onBehalfOfSubID != that.onBehalfOfSubID && (this.onBehalfOfSubID == null || !this.onBehalfOfSubID.Equals(that.onBehalfOfSubID)))
				{
					return false;
				}
				if (this.clOrdID != that.clOrdID && (this.clOrdID == null || !this.clOrdID.Equals(that.clOrdID)))
				{
					return false;
				}
				if (this.exOrdID != that.exOrdID && (this.exOrdID == null || !this.exOrdID.Equals(that.exOrdID)))
				{
					return false;
				}
				if (this.exPendingID != that.exPendingID && (this.exPendingID == null || !this.exPendingID.Equals(that.exPendingID)))
				{
					return false;
				}
				if (this.exTradeID != that.exTradeID && (this.exTradeID == null || !this.exTradeID.Equals(that.exTradeID)))
				{
					return false;
				}
				if (this.modelID != that.modelID && (this.modelID == null || !this.modelID.Equals(that.modelID)))
				{
					return false;
				}
				// Timestamps must match to the millisecond; messages that differ only in when they
				// were received are not equal.
				if (this.timeExchange != that.timeExchange)
				{
					return false;
				}
				if (this.timeHandler != that.timeHandler)
				{
					return false;
				}
				if (this.timeApiServer != that.timeApiServer)
				{
					return false;
				}
				if (this.timeApiClient != that.timeApiClient)
				{
					return false;
				}
				if (this.feedID != that.feedID)
				{
					return false;
				}
				if (this.origFeedID != that.origFeedID)
				{
					return false;
				}
				if (this.marketID != that.marketID)
				{
					return false;
				}
				// Enums compare by underlying value, so two values that both fell back to -1 in
				// deserialize are equal.
				if (this.side != that.side)
				{
					return false;
				}
				if (this.price != that.price)
				{
					return false;
				}
				if (this.origPrice != that.origPrice)
				{
					return false;
				}
				if (this.baseCurrAmt != that.baseCurrAmt)
				{
					return false;
				}
				if (this.baseCurrency != that.baseCurrency && (this.baseCurrency == null || !this.baseCurrency.Equals(that.baseCurrency)))
				{
					return false;
				}
				if (this.counterCurrAmt != that.counterCurrAmt)
				{
					return false;
				}
				if (this.counterCurrency != that.counterCurrency && (this.counterCurrency == null || !this.counterCurrency.Equals(that.counterCurrency)))
				{
					return false;
				}
				if (this.settlCurrAmt != that.settlCurrAmt)
				{
					return false;
				}
				if (this.settlCurrency != that.settlCurrency && (this.settlCurrency == null || !this.settlCurrency.Equals(that.settlCurrency)))
				{
					return false;
				}
				if (this.isTaker != that.isTaker)
				{
					return false;
				}
				if (this.matchStatus != that.matchStatus)
				{
					return false;
				}
				if (this.counterPartyID != that.counterPartyID && (this.counterPartyID == null || !this.counterPartyID.Equals(that.counterPartyID)))
				{
					return false;
				}
				if (this.tradeDate != that.tradeDate)
				{
					return false;
				}
				if (this.settlDate != that.settlDate)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// hashCode() implementation valid for non-null values only.
		/// </summary>
		public override int GetHashCode()
		{
			// Each field is folded in as 5*hash + part. For example, sequenceID 2 followed by a
			// customerClientID hashing to 7 gives 5*0+2 = 2, then 5*2+7 = 17.
			int hash = 0;

			hash = 5 * hash + this.sequenceID;
			// A null string is skipped, not counted as 0, so the multiplier is not applied for it
			// either.
			if (this.customerClientID != null)
			{
				hash = 5 * hash + this.customerClientID.GetHashCode();
			}
			if (this.customerAccountID != null)
			{
				hash = 5 * hash + this.customerAccountID.GetHashCode();
			}
			if (this.userName != null)
			{
				hash = 5 * hash + this.userName.GetHashCode();
			}
			if (this.onBehalfOfCompID != null)
			{
				hash = 5 * hash + this.onBehalfOfCompID.GetHashCode();
			}
			if (this.onBehalfOfSubID != null)
			{
				hash = 5 * hash + this.onBehalfOfSubID.GetHashCode();
			}
			if (this.clOrdID != null)
			{
				hash = 5 * hash + this.clOrdID.GetHashCode();
			}
			if (this.exOrdID != null)
			{
				hash = 5 * hash + this.exOrdID.GetHashCode();
			}
			if (this.exPendingID != null)
			{
				hash = 5 * hash + this.exPendingID.GetHashCode();
			}
			if (this.exTradeID != null)
			{
				hash = 5 * hash + this.exTradeID.GetHashCode();
			}
			if (this.modelID != null)
			{
				hash = 5 * hash + this.modelID.GetHashCode();
			}
			// The (int) cast keeps the low 32 bits of each timestamp; 4294967296 (2^32)
			// contributes 0, the same as a zero time.
			hash = 5 * hash + (int) this.timeExchange;
			hash = 5 * hash + (int) this.timeHandler;
			hash = 5 * hash + (int) this.timeApiServer;
			hash = 5 * hash + (int) this.timeApiClient;
			hash = 5 * hash + this.feedID;
			hash = 5 * hash + this.origFeedID;
			hash = 5 * hash + this.marketID;
			// Enums fold in as their byte; a -1 fallback contributes 255.
			hash = 5 * hash + (byte) this.side;
			hash = 5 * hash + this.price.GetHashCode();
			hash = 5 * hash + this.origPrice.GetHashCode();
			hash = 5 * hash + this.baseCurrAmt.GetHashCode();
			if (this.baseCurrency != null)
			{
				hash = 5 * hash + this.baseCurrency.GetHashCode();
			}
			hash = 5 * hash + this.counterCurrAmt.GetHashCode();
			if (this.counterCurrency != null)
			{
				hash = 5 * hash + this.counterCurrency.GetHashCode();
			}
			hash = 5 * hash + this.settlCurrAmt.GetHashCode();
			if (this.settlCurrency != null)
			{
				hash = 5 * hash + this.settlCurrency.GetHashCode();
			}
			// isTaker adds 1 when true and 0 when false.
			hash = 5 * hash + (this.isTaker ? 1 : 0);
			hash = 5 * hash + (byte) this.matchStatus;
			if (this.counterPartyID != null)
			{
				hash = 5 * hash + this.counterPartyID.GetHashCode();
			}
			// The dates are truncated to their low 32 bits, like the timestamps.
			hash = 5 * hash + (int) this.tradeDate;
			hash = 5 * hash + (int) this.settlDate;
			return hash;
		}

		/// <summary>
		/// Deserialize new values for this object from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void deserialize(ProtoByteBuffer buffer)
		{
			// The read order must match serialize exactly. There are no field tags, so a field
			// read out of place shifts every later value and the enclosing message's remaining
			// bytes.
			this.sequenceID = buffer.getInt();
			this.customerClientID = buffer.getString();
			this.customerAccountID = buffer.getString();
			this.userName = buffer.getString();
			this.onBehalfOfCompID = buffer.getString();
			this.onBehalfOfSubID = buffer.getString();
			this.clOrdID = buffer.getString();
			this.exOrdID = buffer.getString();
			this.exPendingID = buffer.getString();
			this.exTradeID = buffer.getString();
			this.modelID = buffer.getString();
			this.timeExchange = buffer.getLong();
			this.timeHandler = buffer.getLong();
			this.timeApiServer = buffer.getLong();
			this.timeApiClient = buffer.getLong();
			this.feedID = buffer.getInt();
			this.origFeedID = buffer.getInt();
			this.marketID = buffer.getInt();
			// A byte that names no Side is replaced by -1. The conditional yields an int, which is
			// cast back to sbyte before it becomes a Side.
			sbyte _side = buffer.getByte();
			this.side = (Side) (sbyte) ((!Enum.IsDefined(typeof(Side), _side)) ? -1 : _side);
			this.price = buffer.getMFFloat();
			this.origPrice = buffer.getMFFloat();
			this.baseCurrAmt = buffer.getMFFloat();
			this.baseCurrency = buffer.getString();
			this.counterCurrAmt = buffer.getMFFloat();
			this.counterCurrency = buffer.getString();
			this.settlCurrAmt = buffer.getMFFloat();
			this.settlCurrency = buffer.getString();
			this.isTaker = buffer.getBoolean();
			sbyte _matchStatus = buffer.getByte();
			// Same rule as side: an undefined match status byte is stored as -1.
			this.matchStatus = (MatchStatus) (sbyte) ((!Enum.IsDefined(typeof(MatchStatus), _matchStatus)) ? -1 : _matchStatus);
			this.counterPartyID = buffer.getString();
			this.tradeDate = buffer.getLong();
			this.settlDate = buffer.getLong();
		}

		/// <summary>
		/// Serialize this object to the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void serialize(ProtoByteBuffer buffer)
		{
			// There is no clear, header or finalize because the enclosing message frames the
			// buffer. The write order mirrors deserialize field by field.
			buffer.putInt(this.sequenceID);
			buffer.putString(this.customerClientID);
			buffer.putString(this.customerAccountID);
			buffer.putString(this.userName);
			buffer.putString(this.onBehalfOfCompID);
			buffer.putString(this.onBehalfOfSubID);
			buffer.putString(this.clOrdID);
			buffer.putString(this.exOrdID);
			buffer.putString(this.exPendingID);
			buffer.putString(this.exTradeID);
			buffer.putString(this.modelID);
			buffer.putLong(this.timeExchange);
			buffer.putLong(this.timeHandler);
			buffer.putLong(this.timeApiServer);
			buffer.putLong(this.timeApiClient);
			buffer.putInt(this.feedID);
			buffer.putInt(this.origFeedID);
			buffer.putInt(this.marketID);
			// Enums go out as one signed byte. An unknown value read earlier as -1 is written as
			// -1, not as the byte first received.
			buffer.putByte((sbyte) this.side);
			buffer.putMFFloat(this.price);
			buffer.putMFFloat(this.origPrice);
			buffer.putMFFloat(this.baseCurrAmt);
			buffer.putString(this.baseCurrency);
			buffer.putMFFloat(this.counterCurrAmt);
			buffer.putString(this.counterCurrency);
			buffer.putMFFloat(this.settlCurrAmt);
			buffer.putString(this.settlCurrency);
			// isTaker sits between the settlement currency and the match status byte; getBoolean
			// must read it at the same position.
			buffer.putBoolean(this.isTaker);
			buffer.putByte((sbyte) this.matchStatus);
			buffer.putString(this.counterPartyID);
			buffer.putLong(this.tradeDate);
			buffer.putLong(this.settlDate);
		}

		/// <summary>
		/// Dump this object. </summary>
		/// <returns> this object rendered to a string </returns>
		public override string ToString()
		{
			// ToString wraps dump's output in "<DropCopy" and ">".
			StringBuilder buf = new StringBuilder();

			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<DropCopy ");
			this.dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}

		/// <summary>
		/// Dump this object as Text. </summary>
		/// <param name="wr"> the writer </param>
		public void dump(TextWriter wr)
		{

			// Each field is written as newfield, name, "=", value. Enums print through ToString,
			// so a -1 fallback prints as the number rather than a name.
			TextWriter.State s = wr.push("(", true);
			wr.newfield();
			wr.write_raw("sequenceID");
			wr.write_raw("=");
			wr.write(this.sequenceID);
			wr.newfield();
			wr.write_raw("customerClientID");
			wr.write_raw("=");
			wr.write(this.customerClientID);
			wr.newfield();
			wr.write_raw("customerAccountID");
			wr.write_raw("=");
			wr.write(this.customerAccountID);
			wr.newfield();
			wr.write_raw("userName");
			wr.write_raw("=");
			wr.write(this.userName);
			wr.newfield();
			wr.write_raw("onBehalfOfCompID");
			wr.write_raw("=");
			wr.write(this.onBehalfOfCompID);
			wr.newfield();
			wr.write_raw("onBehalfOfSubID");
			wr.write_raw("=");
			wr.write(this.onBehalfOfSubID);
			wr.newfield();
			wr.write_raw("clOrdID");
			wr.write_raw("=");
			wr.write(this.clOrdID);
			wr.newfield();
			wr.write_raw("exOrdID");
			wr.write_raw("=");
			wr.write(this.exOrdID);
			wr.newfield();
			wr.write_raw("exPendingID");
			wr.write_raw("=");
			wr.write(this.exPendingID);
			wr.newfield();
			wr.write_raw("exTradeID");
			wr.write_raw("=");
			wr.write(this.exTradeID);
			wr.newfield();
			wr.write_raw("modelID");
			wr.write_raw("=");
			wr.write(this.modelID);
			wr.newfield();
			wr.write_raw("timeExchange");
			wr.write_raw("=");
			wr.write(this.timeExchange);
			wr.newfield();
			wr.write_raw("timeHandler");
			wr.write_raw("=");
			wr.write(this.timeHandler);
			wr.newfield();
			wr.write_raw("timeApiServer");
			wr.write_raw("=");
			wr.write(this.timeApiServer);
			wr.newfield();
			wr.write_raw("timeApiClient");
			wr.write_raw("=");
			wr.write(this.timeApiClient);
			wr.newfield();
			wr.write_raw("feedID");
			wr.write_raw("=");
			wr.write(this.feedID);
			wr.newfield();
			wr.write_raw("origFeedID");
			wr.write_raw("=");
			wr.write(this.origFeedID);
			wr.newfield();
			wr.write_raw("marketID");
			wr.write_raw("=");
			wr.write(this.marketID);
			wr.newfield();
			wr.write_raw("side");
			wr.write_raw("=");
			wr.write_raw(this.side.ToString());
			wr.newfield();
			wr.write_raw("price");
			wr.write_raw("=");
			if (this.price != default(MFFloat?))
			{
				wr.write_raw(this.price.ToString());
			}
			else
			{
				wr.write_raw("null");
			}
			wr.newfield();
			wr.write_raw("origPrice");
			wr.write_raw("=");
			if (this.origPrice != default(MFFloat?))
			{
				wr.write_raw(this.origPrice.ToString());
			}
			else
			{
				wr.write_raw("null");
			}
			wr.newfield();
			wr.write_raw("baseCurrAmt");
			wr.write_raw("=");
			if (this.baseCurrAmt != default(MFFloat?))
			{
				wr.write_raw(this.baseCurrAmt.ToString());
			}
			else
			{
				wr.write_raw("null");
			}
			wr.newfield();
			wr.write_raw("baseCurrency");
			wr.write_raw("=");
			wr.write(this.baseCurrency);
			wr.newfield();
			wr.write_raw("counterCurrAmt");
			wr.write_raw("=");
			if (this.counterCurrAmt != default(MFFloat?))
			{
				wr.write_raw(this.counterCurrAmt.ToString());
			}
			else
			{
				wr.write_raw("null");
			}
			wr.newfield();
			wr.write_raw("counterCurrency");
			wr.write_raw("=");
			wr.write(this.counterCurrency);
			wr.newfield();
			wr.write_raw("settlCurrAmt");
			wr.write_raw("=");
			if (this.settlCurrAmt != default(MFFloat?))
			{
				wr.write_raw(this.settlCurrAmt.ToString());
			}
			else
			{
				wr.write_raw("null");
			}
			wr.newfield();
			wr.write_raw("settlCurrency");
			wr.write_raw("=");
			wr.write(this.settlCurrency);
			wr.newfield();
			wr.write_raw("isTaker");
			wr.write_raw("=");
			wr.write(this.isTaker);
			wr.newfield();
			wr.write_raw("matchStatus");
			wr.write_raw("=");
			wr.write_raw(this.matchStatus.ToString());
			wr.newfield();
			wr.write_raw("counterPartyID");
			wr.write_raw("=");
			wr.write(this.counterPartyID);
			wr.newfield();
			wr.write_raw("tradeDate");
			wr.write_raw("=");
			wr.write(this.tradeDate);
			wr.newfield();
			wr.write_raw("settlDate");
			wr.write_raw("=");
			wr.write(this.settlDate);
			wr.pop(")", s);
		}
	}

}
