/*
 * Pairs a userID with an OrderDone payload and converts the pair to and from a ProtoByteBuffer as
 * a complete message. serialize clears the buffer, opens it with ID, writes userID then contents,
 * and calls finalizeMessage; deserialize reads only userID and contents, never the ID. Equals and
 * GetHashCode use both fields.
 */
namespace com.norlelix.api {
	public sealed class OrderDoneMessage : IMessage {
		/// <summary>
		/// Message type number returned by getMsgType and passed to initializeMessage.
		/// </summary>
		public const ushort ID = 61669;
		public int getMsgType() { return ID; }
		public OrderDoneMessage() {
		}
		public OrderDoneMessage( ProtoByteBuffer buffer) {
			deserialize( buffer);
		}
		public OrderDoneMessage( int userID, OrderDone contents) {
			this.userID = userID; this.contents = contents;
		}
		public int userID;
		public OrderDone contents;
		public override bool Equals( System.Object rhs) {
			if ( ReferenceEquals( this, rhs)) return true;
			OrderDoneMessage rhsodm = null;
			try {
				rhsodm = (OrderDoneMessage) rhs;
			} catch ( System.InvalidCastException) {
			}
			if ( rhsodm != null) {
				if ( userID != rhsodm.userID) return false;
				if (( contents != rhsodm.contents) && ( contents == null || ! contents.Equals( rhsodm.contents))) return false;
				return true;
			}
			return false;
		}
		public override int GetHashCode() {
			int hashCode = 0;
			unchecked {
				// Example: userID 7 with null contents hashes to 7, because null contents is
				// skipped.
				hashCode = 5 * hashCode + userID;
				if ( contents != null) hashCode = 5 * hashCode + contents.GetHashCode();
			}
			return hashCode;
		}
		public void deserialize( ProtoByteBuffer buffer) {
		unchecked {
			userID = buffer.getInt();
			contents = new OrderDone();
			contents.deserialize( buffer);
		}
		}
		public void serialize( ProtoByteBuffer buffer) {
			// Clearing first means nothing already in the buffer is kept ahead of this message.
			buffer.clear();
		unchecked {
			buffer.initializeMessage( ID);
			buffer.putInt( userID);
			// A null contents is written as a default OrderDone, which deserialize returns as that
			// object rather than null.
			if ( contents == null) new OrderDone().serialize( buffer);
			else contents.serialize( buffer);
			buffer.finalizeMessage();
		}
		}
		public override System.String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter( sb, true, 0);
			wr.write_raw( "<OrderDoneMessage ");
			dump( wr);
			wr.write_raw( ">");
			return sb.ToString();
		}
	
		public void dump( TextWriter wr) {
			TextWriter.State state = wr.push( "(", false);
			wr.newfield(); wr.write_raw( "userID="); wr.write( userID);
			wr.newfield(); wr.write_raw( "contents="); if ( contents != null) contents.dump( wr);
			wr.pop( ")", state);
		}
	} // class OrderDoneMessage
}
