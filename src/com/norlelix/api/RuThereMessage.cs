/*
 * A framed message holding dpdSeqNo and a timeApiClient long. serialize clears the buffer, opens
 * it with ID, writes the int then the long, and calls finalizeMessage; deserialize reads the same
 * two fields in the same order but not the ID. Equals and GetHashCode use both fields.
 */
namespace com.norlelix.api {
	public sealed class RuThereMessage : IMessage {
		/// <summary>
		/// Message type number returned by getMsgType and passed to initializeMessage.
		/// </summary>
		public const ushort ID = 40979;
		public int getMsgType() { return ID; }
		public RuThereMessage() {
		}
		public RuThereMessage( ProtoByteBuffer buffer) {
			deserialize( buffer);
		}
		public RuThereMessage( int dpdSeqNo, long timeApiClient) {
			this.dpdSeqNo = dpdSeqNo; this.timeApiClient = timeApiClient;
		}
		public int dpdSeqNo;
		public long timeApiClient;
		public override bool Equals( System.Object rhs) {
			if ( ReferenceEquals( this, rhs)) return true;
			RuThereMessage rhsrtm = null;
			try {
				rhsrtm = (RuThereMessage) rhs;
			} catch ( System.InvalidCastException) {
			}
			if ( rhsrtm != null) {
				if ( dpdSeqNo != rhsrtm.dpdSeqNo) return false;
				if ( timeApiClient != rhsrtm.timeApiClient) return false;
				return true;
			}
			return false;
		}
		public override int GetHashCode() {
			int hashCode = 0;
			unchecked {
				// Example: dpdSeqNo 2 and timeApiClient 10 give 5 * 2 + 10 = 20; a timeApiClient
				// beyond int range contributes only its low 32 bits.
				hashCode = 5 * hashCode + dpdSeqNo;
				hashCode = 5 * hashCode + (int) timeApiClient;
			}
			return hashCode;
		}
		public void deserialize( ProtoByteBuffer buffer) {
		unchecked {
			dpdSeqNo = buffer.getInt();
			timeApiClient = buffer.getLong();
		}
		}
		public void serialize( ProtoByteBuffer buffer) {
			// Clearing first means nothing already in the buffer is kept ahead of this message.
			buffer.clear();
		unchecked {
			buffer.initializeMessage( ID);
			buffer.putInt( dpdSeqNo);
			buffer.putLong( timeApiClient);
			buffer.finalizeMessage();
		}
		}
		public override System.String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter( sb, true, 0);
			wr.write_raw( "<RuThereMessage ");
			dump( wr);
			wr.write_raw( ">");
			return sb.ToString();
		}
	
		public void dump( TextWriter wr) {
			TextWriter.State state = wr.push( "(", true);
			wr.newfield(); wr.write_raw( "dpdSeqNo="); wr.write( dpdSeqNo);
			wr.newfield(); wr.write_raw( "timeApiClient="); wr.write( timeApiClient);
			wr.pop( ")", state);
		}
	} // class RuThereMessage
}
