/*
 * Holds an order's sequenceID, orderID, clOrdID and modelID, four long timestamps, feedID,
 * marketID, a RejectReason and a text, and converts them to and from a ProtoByteBuffer.
 * deserialize must read the fields in the same order serialize writes them. serialize appends
 * without clearing or framing the buffer, and getMsgType returns -1 instead of an ID. An incoming
 * reason code with no matching RejectReason member is stored as -1 rather than causing an error.
 */
namespace com.norlelix.api {
	public sealed class OrderRejected : IMessage {
		public int getMsgType() { return -1; }
		/// <summary>
		/// Presets reason to NOT_SUBSCRIBED; every other field keeps its type default of zero or
		/// null.
		/// </summary>
		public OrderRejected() {
			reason = RejectReason.NOT_SUBSCRIBED;
		}
		public OrderRejected( ProtoByteBuffer buffer) {
			deserialize( buffer);
		}
		public OrderRejected( int sequenceID, long orderID, System.String clOrdID, System.String modelID, long timeExchange, long timeHandler, long timeApiServer, long timeApiClient, int feedID, int marketID, RejectReason reason, System.String text) {
			this.sequenceID = sequenceID; this.orderID = orderID; this.clOrdID = clOrdID; this.modelID = modelID; this.timeExchange = timeExchange; this.timeHandler = timeHandler; this.timeApiServer = timeApiServer; this.timeApiClient = timeApiClient; this.feedID = feedID; this.marketID = marketID; this.reason = reason; this.text = text;
		}
		public int sequenceID;
		public long orderID;
		public System.String clOrdID;
		public System.String modelID;
		public long timeExchange;
		public long timeHandler;
		public long timeApiServer;
		public long timeApiClient;
		public int feedID;
		public int marketID;
		public RejectReason reason;
		public System.String text;
		public override bool Equals( System.Object rhs) {
			if ( ReferenceEquals( this, rhs)) return true;
			OrderRejected rhsor = null;
			try {
				rhsor = (OrderRejected) rhs;
			} catch ( System.InvalidCastException) {
			}
			if ( rhsor != null) {
				if ( sequenceID != rhsor.sequenceID) return false;
				if ( orderID != rhsor.orderID) return false;
				// Strings match when both are null or equal by ordinal String.Equals; null against
				// any non-null string, even an empty one, is unequal.
				if (( clOrdID != rhsor.clOrdID) && ( clOrdID == null || ! clOrdID.Equals( rhsor.clOrdID))) return false;
				if (( modelID != rhsor.modelID) && ( modelID == null || ! modelID.Equals( rhsor.modelID))) return false;
				if ( timeExchange != rhsor.timeExchange) return false;
				if ( timeHandler != rhsor.timeHandler) return false;
				if ( timeApiServer != rhsor.timeApiServer) return false;
				if ( timeApiClient != rhsor.timeApiClient) return false;
				if ( feedID != rhsor.feedID) return false;
				if ( marketID != rhsor.marketID) return false;
				if ( reason != rhsor.reason) return false;
				if (( text != rhsor.text) && ( text == null || ! text.Equals( rhsor.text))) return false;
				return true;
			}
			return false;
		}
		public override int GetHashCode() {
			// Longs contribute their low 32 bits and reason its low byte, so -1 adds 255. Example
			// with sequenceID 1, reason code 0 and everything else zero or null: 1 is multiplied
			// by 5 eight times, giving 390625.
			int hashCode = 0;
			unchecked {
				hashCode = 5 * hashCode + sequenceID;
				hashCode = 5 * hashCode + (int) orderID;
				if ( clOrdID != null) hashCode = 5 * hashCode + clOrdID.GetHashCode();
				if ( modelID != null) hashCode = 5 * hashCode + modelID.GetHashCode();
				hashCode = 5 * hashCode + (int) timeExchange;
				hashCode = 5 * hashCode + (int) timeHandler;
				hashCode = 5 * hashCode + (int) timeApiServer;
				hashCode = 5 * hashCode + (int) timeApiClient;
				hashCode = 5 * hashCode + feedID;
				hashCode = 5 * hashCode + marketID;
				hashCode = 5 * hashCode + (byte) reason;
				if ( text != null) hashCode = 5 * hashCode + text.GetHashCode();
			}
			return hashCode;
		}
		/// <summary>
		/// Field order: sequenceID, orderID, clOrdID, modelID, the four timestamps, feedID,
		/// marketID, a one-byte reason, then text.
		/// </summary>
		public void deserialize( ProtoByteBuffer buffer) {
		unchecked {
			sequenceID = buffer.getInt();
			orderID = buffer.getLong();
			clOrdID = buffer.getString();
			modelID = buffer.getString();
			timeExchange = buffer.getLong();
			timeHandler = buffer.getLong();
			timeApiServer = buffer.getLong();
			timeApiClient = buffer.getLong();
			feedID = buffer.getInt();
			marketID = buffer.getInt();
			sbyte reason_value = buffer.getByte();
			// Enum.IsDefined checks the byte against RejectReason's members; any code without a
			// member collapses to the single value -1, which serialize later writes back as -1.
			reason = ! System.Enum.IsDefined( typeof( RejectReason), reason_value) ? ( RejectReason) (-1) : (RejectReason) reason_value;
			text = buffer.getString();
		}
		}
		public void serialize( ProtoByteBuffer buffer) {
		unchecked {
			buffer.putInt( sequenceID);
			buffer.putLong( orderID);
			buffer.putString( clOrdID);
			buffer.putString( modelID);
			buffer.putLong( timeExchange);
			buffer.putLong( timeHandler);
			buffer.putLong( timeApiServer);
			buffer.putLong( timeApiClient);
			buffer.putInt( feedID);
			buffer.putInt( marketID);
			// Narrowed to sbyte to match the single byte that deserialize reads.
			buffer.putByte( (sbyte) reason);
			buffer.putString( text);
		}
		}
		public override System.String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter( sb, true, 0);
			wr.write_raw( "<OrderRejected ");
			dump( wr);
			wr.write_raw( ">");
			return sb.ToString();
		}
	
		public void dump( TextWriter wr) {
			TextWriter.State state = wr.push( "(", true);
			wr.newfield(); wr.write_raw( "sequenceID="); wr.write( sequenceID);
			wr.newfield(); wr.write_raw( "orderID="); wr.write( orderID);
			wr.newfield(); wr.write_raw( "clOrdID="); wr.write( clOrdID);
			wr.newfield(); wr.write_raw( "modelID="); wr.write( modelID);
			wr.newfield(); wr.write_raw( "timeExchange="); wr.write( timeExchange);
			wr.newfield(); wr.write_raw( "timeHandler="); wr.write( timeHandler);
			wr.newfield(); wr.write_raw( "timeApiServer="); wr.write( timeApiServer);
			wr.newfield(); wr.write_raw( "timeApiClient="); wr.write( timeApiClient);
			wr.newfield(); wr.write_raw( "feedID="); wr.write( feedID);
			wr.newfield(); wr.write_raw( "marketID="); wr.write( marketID);
			// Enum.ToString prints a member name, or the bare number, such as -1, for an undefined
			// code.
			wr.newfield(); wr.write_raw( "reason="); wr.write_raw( reason.ToString());
			wr.newfield(); wr.write_raw( "text="); wr.write( text);
			wr.pop( ")", state);
		}
	} // class OrderRejected
}
