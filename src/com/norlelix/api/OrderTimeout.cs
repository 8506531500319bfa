/*
 * Carries an order timeout record: sequence, feed and market ids, a client order id, three long
 * timestamps and a detail string. It has no message id, so getMsgType returns -1. serialize
 * appends the eight fields to the buffer without clearing or framing it, so the record is written
 * inside a message the caller sets up. deserialize reads the same eight fields in the same order,
 * and reordering either side alone would misalign every later field.
 */
using System;
using System.Text;
using System.IO;
using com.norlelix.api;
using com.norlelix;

namespace com.norlelix.api {
	// No ID
	public sealed class OrderTimeout : IMessage {
		
		public int sequenceID = 0;
		
		public int feedID = 0;
		
		public int marketID = 0;
		
		public string clOrdID = null;
		
		public long timeHandler = 0;
		
		public long timeApiServer = 0;
		
		public long timeApiClient = 0;
		
		public string detail = null;
		
		public int getMsgType() {
			return -1;
		}
		
		public OrderTimeout() {
		}
		
		public OrderTimeout(ProtoByteBuffer buffer) {
      deserialize(buffer);
		}
		
		public OrderTimeout( int sequenceID,  int feedID,  int marketID,  string clOrdID,  long timeHandler,  long timeApiServer,  long timeApiClient,  string detail) {
			this.sequenceID = sequenceID;
			this.feedID = feedID;
			this.marketID = marketID;
			this.clOrdID = clOrdID;
			this.timeHandler = timeHandler;
			this.timeApiServer = timeApiServer;
			this.timeApiClient = timeApiClient;
			this.detail = detail;
		}
		
		/// <summary>
		/// Compares all eight fields: strings match when both are null or hold equal text, and
		/// numbers match by value.
		/// </summary>
		public override bool Equals(object rhs) {
      if (this == rhs) {
				return true;
			}
			OrderTimeout other = null;
			try {
				other = (OrderTimeout) rhs;
			} catch( System.InvalidCastException e) {
			}
			if (other != null) {
				if (this.sequenceID != other.sequenceID)
				{
					return false;
				}
				if (this.feedID != other.feedID)
				{
					return false;
				}
				if (this.marketID != other.marketID)
				{
					return false;
				}
				if (this.clOrdID != other.clOrdID && (this.clOrdID == null || !this.clOrdID.Equals(other.clOrdID)))
				{
					return false;
				}
				if (this.timeHandler != other.timeHandler)
				{
					return false;
				}
				if (this.timeApiServer != other.timeApiServer)
				{
					return false;
				}
				if (this.timeApiClient != other.timeApiClient)
				{
					return false;
				}
				if (this.detail != other.detail && (this.detail == null || !this.detail.Equals(other.detail)))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Folds fields in declaration order as hash = 5 * hash + value, wrapping on int overflow.
		/// For example, sequenceID 1, feedID 2 and marketID 3, with every other field null or 0,
		/// give 1, 7, 38, then 190, 950 and 4750.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			hash = 5 * hash + sequenceID;
			hash = 5 * hash + feedID;
			hash = 5 * hash + marketID;
			if( clOrdID != null) {
				hash = 5 * hash + clOrdID.GetHashCode();
			}
			// Each long time is cast to int, keeping only its low 32 bits, so times that differ
			// only above bit 31 add the same amount. For example, 4294967296 and 0 both add 0.
			hash = 5 * hash + (int) timeHandler;
			hash = 5 * hash + (int) timeApiServer;
			hash = 5 * hash + (int) timeApiClient;
			if( detail != null) {
				hash = 5 * hash + detail.GetHashCode();
			}
			return hash;
		}

		public void deserialize(ProtoByteBuffer buffer) {
		  this.sequenceID = buffer.getInt();
		  this.feedID = buffer.getInt();
		  this.marketID = buffer.getInt();
		  this.clOrdID = buffer.getString();
		  this.timeHandler = buffer.getLong();
		  this.timeApiServer = buffer.getLong();
		  this.timeApiClient = buffer.getLong();
		  this.detail = buffer.getString();
		}

		/// <summary>
		/// Field order here must match deserialize exactly, since deserialize reads the fields
		/// purely by position.
		/// </summary>
		public void serialize(ProtoByteBuffer buffer) {
			buffer.putInt(sequenceID);
			buffer.putInt(feedID);
			buffer.putInt(marketID);
			buffer.putString(clOrdID);
			buffer.putLong(timeHandler);
			buffer.putLong(timeApiServer);
			buffer.putLong(timeApiClient);
			buffer.putString(detail);
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder();
			TextWriter __wr = new TextWriter(__sb, true);
			__wr.write_raw("<OrderTimeout ");
			dump(__wr);
			__wr.write_raw(">");
			return __sb.ToString();
		}

		/// <summary>
		/// Writes every field as name=value inside parentheses, including the timestamps as raw
		/// numbers.
		/// </summary>
		public void dump(TextWriter wr) {
			com.norlelix.api.TextWriter.State __state;
			__state = wr.push("(", true);
			wr.newfield();
			wr.write_raw("sequenceID=");
			wr.write(sequenceID);
			wr.newfield();
			wr.write_raw("feedID=");
			wr.write(feedID);
			wr.newfield();
			wr.write_raw("marketID=");
			wr.write(marketID);
			wr.newfield();
			wr.write_raw("clOrdID=");
			wr.write(clOrdID);
			wr.newfield();
			wr.write_raw("timeHandler=");
			wr.write(timeHandler);
			wr.newfield();
			wr.write_raw("timeApiServer=");
			wr.write(timeApiServer);
			wr.newfield();
			wr.write_raw("timeApiClient=");
			wr.write(timeApiClient);
			wr.newfield();
			wr.write_raw("detail=");
			wr.write(detail);
			wr.pop(")", __state);
		}	
	}
}
