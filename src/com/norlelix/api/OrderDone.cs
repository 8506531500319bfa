using System;
using System.Text;

// THIS IS AN AUTOMATICALLY GENERATED FILE. DO NOT MODIFY
// Generated from idl/order.proto
namespace com.norlelix.api
{

    /// <summary>
	/// 
	/// OrderDone message sent from the FIX gateway to the <tt>MiroRia</tt> when an
	/// order is completed – for instance in the case where an order is fully
	/// filled, an order is cancelled or a market order partially fills.
	/// 
	/// </summary>
	public sealed class OrderDone : IMessage
	{
		/// <summary>
		/// Session-level sequence number of this order done message.
		/// </summary>
		public int sequenceID;
		/// <summary>
		/// The unique ID of this order.
		/// </summary>
		public long orderID;
		/// <summary>
		/// The client assigned trader’s unique order ID.  This is not required to be unique over the entire session if packet sequence integrity is maintained within the inbound API client thread.
		/// </summary>
		public string clOrdID;
		/// <summary>
		/// The exchange assigned order ID.
		/// </summary>
		public string exOrdID;
		/// <summary>
		/// The unique ID of the trading model.
		/// </summary>
		public string modelID;
		/// <summary>
		/// Exchange assigned number of milliseconds since Epoch.  This may not be set if the venue does not assign a time.
		/// </summary>
		public long timeExchange;
		/// <summary>
		/// Timestamp in milliseconds since Epoch when the order was received at the User FIX Gateway.
		/// </summary>
		public long timeHandler;
		/// <summary>
		/// Timestamp in milliseconds since Epoch when the order was received at the API Server.
		/// </summary>
		public long timeApiServer;
		/// <summary>
		/// Timestamp in milliseconds since Epoch when the order was received by the client.
		/// </summary>
		public long timeApiClient;
		/// <summary>
		/// FIX feedID
		/// </summary>
		public int feedID;
		/// <summary>
		/// ID of the market on which the trade was placed.
		/// </summary>
		public int marketID;
		/// <summary>
		/// Returns Message type for this message.
		/// </summary>
		public int getMsgType()
		{
			// This type has no message ID of its own, so -1 is returned instead of one.
			return -1;
		}

		/// <summary>
		/// Default no-argument constructor to create OrderDone.
		/// </summary>
		public OrderDone()
		{
		}

		/// <summary>
		/// Construct new OrderDone and initialize it from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public OrderDone(ProtoByteBuffer buffer)
		{
			deserialize(buffer);
		}

		/// <summary>
		/// Construct new OrderDone with fully specified values.
		/// </summary>
		/// <param name="sequenceID"> Session-level sequence number of this order done message. </param>
		/// <param name="orderID"> The unique ID of this order. </param>
		/// <param name="clOrdID"> The client assigned trader’s unique order ID.  This is not required to be unique over the entire session if packet sequence
		/// integrity is maintained within the inbound API client thread. </param>
		/// <param name="exOrdID"> The exchange assigned order ID. </param>
		/// <param name="modelID"> The unique ID of the trading model. </param>
		/// <param name="timeExchange"> Exchange assigned number of milliseconds since Epoch.  This may not be set if the venue does not assign a time. </param>
		/// <param name="timeHandler"> Timestamp in milliseconds since Epoch when the order was received at the User FIX Gateway. </param>
		/// <param name="timeApiServer"> Timestamp in milliseconds since Epoch when the order was received at the API Server. </param>
		/// <param name="timeApiClient"> Timestamp in milliseconds since Epoch when the order was received by the client. </param>
		/// <param name="feedID"> FIX feedID </param>
		/// <param name="marketID"> ID of the market on which the trade was placed. </param>
		public OrderDone(int sequenceID, long orderID, string clOrdID, string exOrdID, string modelID, long timeExchange, long timeHandler, long timeApiServer, long timeApiClient, int feedID, int marketID)
		{
			// Strings are stored as given, and nulls are allowed. Equals and GetHashCode both
			// handle null string fields.
			this.sequenceID = sequenceID;
			this.orderID = orderID;
			this.clOrdID = clOrdID;
			this.exOrdID = exOrdID;
			this.modelID = modelID;
			this.timeExchange = timeExchange;
			this.timeHandler = timeHandler;
			this.timeApiServer = timeApiServer;
			this.timeApiClient = timeApiClient;
			this.feedID = feedID;
			this.marketID = marketID;
		}

		/// <summary>
		/// Equals() implementation valid for non-null values only.
		/// </summary>
		public override bool Equals(object rhs)
		{
			// No == overload exists here, so this compares references and lets an object equal
			// itself at once.
			if (this == rhs)
			{
				return true;
			}
			OrderDone that = null;
			try
			{
				// A null rhs casts to null, and another type throws and is caught; both leave that
				// null and return false.
				that = (OrderDone) rhs;
			}
			catch (InvalidCastException)
			{
			}
			if (that != null)
			{
				if (this.sequenceID != that.sequenceID)
				{
					return false;
				}
				if (this.orderID != that.orderID)
				{
					return false;
				}
				// For each string field, two nulls are equal, and a null on this side only is
				// unequal without calling Equals.
				if (this.clOrdID != that.clOrdID && (this.clOrdID == null || !this.clOrdID.Equals(that.clOrdID)))
				{
					return false;
				}
				if (this.exOrdID != that.exOrdID && (this.exOrdID == null || !this.exOrdID.Equals(that.exOrdID)))
				{
					return false;
				}
				if (this.modelID != that.modelID && (this.modelID == null || !this.modelID.Equals(that.modelID)))
				{
					return false;
				}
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
				if (this.marketID != that.marketID)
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
			int hash = 0;

			hash = 5 * hash + this.sequenceID;
			// The cast keeps only the low 32 bits, so orderIDs 0x1_00000005 and 5 add the same 5.
			hash = 5 * hash + (int) this.orderID;
			// A null string is skipped with no multiply step. Equal objects still hash equally,
			// because they skip the same fields.
			if (this.clOrdID != null)
			{
				hash = 5 * hash + this.clOrdID.GetHashCode();
			}
			if (this.exOrdID != null)
			{
				hash = 5 * hash + this.exOrdID.GetHashCode();
			}
			if (this.modelID != null)
			{
				hash = 5 * hash + this.modelID.GetHashCode();
			}
			// Only the low 32 bits count. Two millisecond timestamps exactly 2^32 ms apart, about
			// 49.7 days, contribute the same value.
			hash = 5 * hash + (int) this.timeExchange;
			hash = 5 * hash + (int) this.timeHandler;
			hash = 5 * hash + (int) this.timeApiServer;
			hash = 5 * hash + (int) this.timeApiClient;
			hash = 5 * hash + this.feedID;
			hash = 5 * hash + this.marketID;
			return hash;
		}

		/// <summary>
		/// Deserialize new values for this object from the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void deserialize(ProtoByteBuffer buffer)
		{
			// Fields are read by position with no tags or lengths, so this order must match
			// serialize exactly. Changing one side misreads every later field.
			this.sequenceID = buffer.getInt();
			this.orderID = buffer.getLong();
			this.clOrdID = buffer.getString();
			this.exOrdID = buffer.getString();
			this.modelID = buffer.getString();
			this.timeExchange = buffer.getLong();
			this.timeHandler = buffer.getLong();
			this.timeApiServer = buffer.getLong();
			this.timeApiClient = buffer.getLong();
			this.feedID = buffer.getInt();
			this.marketID = buffer.getInt();
		}

		/// <summary>
		/// Serialize this object to the given buffer.
		/// </summary>
		/// <param name="buffer"> </param>
		public void serialize(ProtoByteBuffer buffer)
		{
			// There is no clear or message header here. This appends to a buffer the caller has
			// already started and will finalize.
			buffer.putInt(this.sequenceID);
			buffer.putLong(this.orderID);
			buffer.putString(this.clOrdID);
			buffer.putString(this.exOrdID);
			buffer.putString(this.modelID);
			buffer.putLong(this.timeExchange);
			buffer.putLong(this.timeHandler);
			buffer.putLong(this.timeApiServer);
			buffer.putLong(this.timeApiClient);
			buffer.putInt(this.feedID);
			buffer.putInt(this.marketID);
		}

		/// <summary>
		/// Dump this object. </summary>
		/// <returns> this object rendered to a string </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();

			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<OrderDone ");
			this.dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}

		/// <summary>
		/// Dump this object as Text. </summary>
		/// <param name="wr"> the writer </param>
		public void dump(TextWriter wr)
		{

			TextWriter.State s = wr.push("(", true);
			wr.newfield();
			// The field name and "=" are written as separate raw pieces. The text produced is the
			// same as writing "sequenceID=" at once.
			wr.write_raw("sequenceID");
			wr.write_raw("=");
			wr.write(this.sequenceID);
			wr.newfield();
			wr.write_raw("orderID");
			wr.write_raw("=");
			wr.write(this.orderID);
			wr.newfield();
			wr.write_raw("clOrdID");
			wr.write_raw("=");
			wr.write(this.clOrdID);
			wr.newfield();
			wr.write_raw("exOrdID");
			wr.write_raw("=");
			wr.write(this.exOrdID);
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
			wr.write_raw("marketID");
			wr.write_raw("=");
			wr.write(this.marketID);
			wr.pop(")", s);
		}
	}

}
