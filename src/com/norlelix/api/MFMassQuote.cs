/*
 * Holds a batch of MFQuote entries for one feed and market, with a quote request id, a stream id,
 * a settlement date, three timestamps and a detail string. It is a nested structure: getMsgType
 * returns -1, and serialize appends fields at the current buffer position without clearing, a
 * header or finalize, leaving framing to an enclosing message. The quote list is written as a
 * ushort count followed by each quote's own encoding. Deserialize reads the fields back in exactly
 * that order, building a fresh MFQuote for each counted entry.
 */
using System;
namespace com.norlelix.api {
	public sealed class MFMassQuote : IMessage {
		public int feedID;
		public int marketID;
		public String quoteReqID;
		public String mdStreamID;
		public long settlDate;
		/// <summary>
		/// At most 65535 entries fit the ushort count, and every entry must be non-null for
		/// hashing, serializing and dumping.
		/// </summary>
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
				// Quotes are compared element by element with the Equals of each MFQuote; null and
				// an empty array are unequal.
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
			// The long fields enter the hash only by their low 32 bits, so values that differ only
			// above bit 31 hash alike.
			result = 5 * result + (int) this.settlDate;
			if (this.quotes != null) {
				// Quotes fold in list order, and each one multiplies the running value by 5 before
				// adding its own hash.
				for (int i = 0 ; i < this.quotes.Length ; ++ i) {
					result = 5 * result + this.quotes[i].GetHashCode ();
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
			// A zero count gives an empty array rather than null, so a null list does not survive
			// a round trip.
			int length = buffer.getLength ();
			quotes = new MFQuote[length];
			for (int i = 0 ; i < length ; ++i) {
				var quote = new MFQuote ();
				quote.deserialize (buffer);
				this.quotes[i] = quote;
			}
			this.timeApiClient = buffer.getLong ();
			this.timeApiServer = buffer.getLong ();
			this.timeHandler = buffer.getLong ();
			this.detail = buffer.getString ();
		}
		/// <summary>
		/// The write order must match deserialize field for field: two ints, two strings, a long,
		/// the counted quotes, three longs and a string.
		/// </summary>
		public void serialize (ProtoByteBuffer buffer) {
			buffer.putInt (feedID);
			buffer.putInt (marketID);
			buffer.putString (quoteReqID);
			buffer.putString (mdStreamID);
			buffer.putLong (settlDate);
			if (quotes == null) {
				// A null list is written as a zero count.
				buffer.putLength(0);
			}
			else {
				buffer.putLength((ushort) this.quotes.Length);
				for (int i = 0 ; i < this.quotes.Length ; ++i) {
					this.quotes[i].serialize (buffer);
				}
			}
			buffer.putLong (timeApiClient);
			buffer.putLong (timeApiServer);
			buffer.putLong (timeHandler);
			buffer.putString (detail);
		}
		public override string ToString () {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter(buf, true, 0);
			wr.write_raw("<MFMassQuote ");
			dump(wr);
			wr.write_raw(">");
			return buf.ToString();
		}
		public void dump (TextWriter wr) {
			TextWriter.State state = wr.push("(", false);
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
				TextWriter.State listState = wr.push("[", false);
				if (this.quotes != null) {
					foreach (var quote in this.quotes) {
						wr.newfield();
						// Each quote dumps its own fields inside the brackets, after newfield
						// separates it from the previous one.
						quote.dump(wr);
					}
				}
				wr.pop("]", listState);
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
			wr.pop(")", state);
		}
	}
}
