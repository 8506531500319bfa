/*
 * Holds a Subscription, a clSubID, a SubscriptionStatus, a reason text and a sticky flag, and
 * converts them to and from a ProtoByteBuffer. serialize appends sub, clSubID, status as one
 * signed byte, reason and sticky without clearing or framing the buffer, and deserialize reads
 * them back in that order. getMsgType returns -1. Equals compares every field, treating null as
 * equal only to null.
 */
namespace com.norlelix.api {
	public sealed class SubscriptionEvent : IMessage {
		public int getMsgType() { return -1; }
		/// <summary>
		/// Presets status to INVALID; sub, clSubID and reason stay null and sticky stays false.
		/// </summary>
		public SubscriptionEvent() {
			status = SubscriptionStatus.INVALID;
		}
		public SubscriptionEvent( ProtoByteBuffer buffer) {
			deserialize( buffer);
		}
		public SubscriptionEvent( Subscription sub, System.String clSubID, SubscriptionStatus status, System.String reason, bool sticky) {
			this.sub = sub; this.clSubID = clSubID; this.status = status; this.reason = reason; this.sticky = sticky;
		}
		public Subscription sub;
		public System.String clSubID;
		public SubscriptionStatus status;
		public System.String reason;
		public bool sticky;
		public override bool Equals( System.Object rhs) {
			if ( ReferenceEquals( this, rhs)) return true;
			SubscriptionEvent rhsse = null;
			try {
				rhsse = (SubscriptionEvent) rhs;
			} catch ( System.InvalidCastException) {
			}
			if ( rhsse != null) {
				if (( sub != rhsse.sub) && ( sub == null || ! sub.Equals( rhsse.sub))) return false;
				if (( clSubID != rhsse.clSubID) && ( clSubID == null || ! clSubID.Equals( rhsse.clSubID))) return false;
				if ( status != rhsse.status) return false;
				if (( reason != rhsse.reason) && ( reason == null || ! reason.Equals( rhsse.reason))) return false;
				if ( sticky != rhsse.sticky) return false;
				return true;
			}
			return false;
		}
		public override int GetHashCode() {
			int hashCode = 0;
			unchecked {
				if ( sub != null) hashCode = 5 * hashCode + sub.GetHashCode();
				if ( clSubID != null) hashCode = 5 * hashCode + clSubID.GetHashCode();
				// status enters as its low byte, so the -1 stored for unknown codes adds 255.
				hashCode = 5 * hashCode + (byte) status;
				if ( reason != null) hashCode = 5 * hashCode + reason.GetHashCode();
				hashCode = 5 * hashCode + ( sticky ? 1 : 0);
			}
			return hashCode;
		}
		public void deserialize( ProtoByteBuffer buffer) {
		unchecked {
			sub = new Subscription();
			sub.deserialize( buffer);
			clSubID = buffer.getString();
			sbyte status_value = buffer.getByte();
			// A status code with no SubscriptionStatus member becomes -1 instead of raising an
			// error.
			status = ! System.Enum.IsDefined( typeof( SubscriptionStatus), status_value) ? ( SubscriptionStatus) (-1) : (SubscriptionStatus) status_value;
			reason = buffer.getString();
			sticky = buffer.getBoolean();
		}
		}
		public void serialize( ProtoByteBuffer buffer) {
		unchecked {
			// A null sub is written as a default Subscription and comes back as that object, so
			// the round-tripped event no longer equals the original.
			if ( sub == null) new Subscription().serialize( buffer);
			else sub.serialize( buffer);
			buffer.putString( clSubID);
			buffer.putByte( (sbyte) status);
			buffer.putString( reason);
			buffer.putBoolean( sticky);
		}
		}
		public override System.String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter( sb, true, 0);
			wr.write_raw( "<SubscriptionEvent ");
			dump( wr);
			wr.write_raw( ">");
			return sb.ToString();
		}
	
		public void dump( TextWriter wr) {
			TextWriter.State state = wr.push( "(", false);
			wr.newfield(); wr.write_raw( "sub="); if ( sub != null) sub.dump( wr);
			wr.newfield(); wr.write_raw( "clSubID="); wr.write( clSubID);
			// status prints by member name, or as its number when undefined.
			wr.newfield(); wr.write_raw( "status="); wr.write_raw( status.ToString());
			wr.newfield(); wr.write_raw( "reason="); wr.write( reason);
			wr.newfield(); wr.write_raw( "sticky="); wr.write( sticky);
			wr.pop( ")", state);
		}
	} // class SubscriptionEvent
}
