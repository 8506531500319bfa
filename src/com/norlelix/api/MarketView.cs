/*
 * Holds an fmID, six long timestamps, an isSnapshot flag and an MDEntry list, and converts them to
 * and from a ProtoByteBuffer. deserialize reads the fields in exactly the order serialize writes
 * them, so the two must change together. serialize only appends fields, with no clear,
 * initializeMessage or finalizeMessage call, and getMsgType returns -1 rather than an ID. Equals
 * compares all nine fields, GetHashCode folds them in the same order, and ToString wraps dump's
 * output in angle brackets.
 */
namespace com.norlelix.api {
	public sealed class MarketView : IMessage {
		public int getMsgType() { return -1; }
		public MarketView() {
		}
		public MarketView( ProtoByteBuffer buffer) {
			deserialize( buffer);
		}
		public MarketView( FeedMarketID fmID, long timeExchange, long timeArrival, long timeHandler, long timeEnhanced, long timeApiServer, long timeApiClient, bool isSnapshot, MDEntry[] mdEntryList) {
			this.fmID = fmID; this.timeExchange = timeExchange; this.timeArrival = timeArrival; this.timeHandler = timeHandler; this.timeEnhanced = timeEnhanced; this.timeApiServer = timeApiServer; this.timeApiClient = timeApiClient; this.isSnapshot = isSnapshot; this.mdEntryList = mdEntryList;
		}
		public FeedMarketID fmID;
		public long timeExchange;
		public long timeArrival;
		public long timeHandler;
		public long timeEnhanced;
		public long timeApiServer;
		public long timeApiClient;
		public bool isSnapshot;
		public MDEntry[] mdEntryList;
		public override bool Equals( System.Object rhs) {
			if ( ReferenceEquals( this, rhs)) return true;
			MarketView rhsmv = null;
			// A non-null object of another type throws InvalidCastException here, which is
			// swallowed so rhsmv stays null and the result is false; a null rhs casts to null and
			// also gives false.
			try {
				rhsmv = (MarketView) rhs;
			} catch ( System.InvalidCastException) {
			}
			if ( rhsmv != null) {
				// Passes when both references are the same or both null; otherwise this fmID must
				// be non-null and Equals the other, so null against a set fmID is unequal.
				if (( fmID != rhsmv.fmID) && ( fmID == null || ! fmID.Equals( rhsmv.fmID))) return false;
				if ( timeExchange != rhsmv.timeExchange) return false;
				if ( timeArrival != rhsmv.timeArrival) return false;
				if ( timeHandler != rhsmv.timeHandler) return false;
				if ( timeEnhanced != rhsmv.timeEnhanced) return false;
				if ( timeApiServer != rhsmv.timeApiServer) return false;
				if ( timeApiClient != rhsmv.timeApiClient) return false;
				if ( isSnapshot != rhsmv.isSnapshot) return false;
				// Compares element by element using each MDEntry's Equals; two null lists are
				// equal, but null against an empty array is not.
				if ( ! System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals( mdEntryList, rhsmv.mdEntryList)) return false;
				return true;
			}
			return false;
		}
		public override int GetHashCode() {
			// Folds fields as hash = 5 * hash + value with wraparound; each long keeps only its
			// low 32 bits. Example with only timeExchange = 3 and fmID and list null: 3 is
			// multiplied by 5 six more times, giving 46875.
			int hashCode = 0;
			unchecked {
				if ( fmID != null) hashCode = 5 * hashCode + fmID.GetHashCode();
				hashCode = 5 * hashCode + (int) timeExchange;
				hashCode = 5 * hashCode + (int) timeArrival;
				hashCode = 5 * hashCode + (int) timeHandler;
				hashCode = 5 * hashCode + (int) timeEnhanced;
				hashCode = 5 * hashCode + (int) timeApiServer;
				hashCode = 5 * hashCode + (int) timeApiClient;
				hashCode = 5 * hashCode + ( isSnapshot ? 1 : 0);
				// A null list and an empty list both add nothing here.
				if ( mdEntryList != null) for ( int i = 0; i < mdEntryList.Length; i++) hashCode = 5 * hashCode + mdEntryList[i].GetHashCode();
			}
			return hashCode;
		}
		/// <summary>
		/// Replaces every field with newly allocated objects, reading fmID, the six timestamps,
		/// isSnapshot, then a length prefix and that many MDEntry records.
		/// </summary>
		public void deserialize( ProtoByteBuffer buffer) {
		unchecked {
			fmID = new FeedMarketID();
			fmID.deserialize( buffer);
			timeExchange = buffer.getLong();
			timeArrival = buffer.getLong();
			timeHandler = buffer.getLong();
			timeEnhanced = buffer.getLong();
			timeApiServer = buffer.getLong();
			timeApiClient = buffer.getLong();
			isSnapshot = buffer.getBoolean();
			// A zero length yields an empty array, never null.
			int mdEntryListLen = buffer.getLength(); mdEntryList = new MDEntry[ mdEntryListLen];
			for ( int i = 0; i < mdEntryListLen; ++i) {
				MDEntry entry = new MDEntry();
				entry.deserialize( buffer);
				mdEntryList[ i] = entry;
			}
		}
		}
		public void serialize( ProtoByteBuffer buffer) {
		unchecked {
			// A null fmID is written as a default FeedMarketID and reads back as that object, so a
			// round-tripped view with a null fmID, or a null list, no longer equals the original.
			if ( fmID == null) new FeedMarketID().serialize( buffer);
			else fmID.serialize( buffer);
			buffer.putLong( timeExchange);
			buffer.putLong( timeArrival);
			buffer.putLong( timeHandler);
			buffer.putLong( timeEnhanced);
			buffer.putLong( timeApiServer);
			buffer.putLong( timeApiClient);
			buffer.putBoolean( isSnapshot);
			// Null and empty lists both write length 0; the prefix is cast to ushort, so the list
			// must hold at most 65535 entries.
			if ( mdEntryList == null) buffer.putLength( 0);
			else {
				buffer.putLength( (ushort) mdEntryList.Length);
				for ( int i = 0; i < mdEntryList.Length; i++) mdEntryList[ i].serialize( buffer);
			}
		}
		}
		public override System.String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			TextWriter wr = new TextWriter( sb, true, 0);
			wr.write_raw( "<MarketView ");
			dump( wr);
			wr.write_raw( ">");
			return sb.ToString();
		}
	
		public void dump( TextWriter wr) {
			TextWriter.State state = wr.push( "(", false);
			wr.newfield(); wr.write_raw( "fmID="); if ( fmID != null) fmID.dump( wr);
			wr.newfield(); wr.write_raw( "timeExchange="); wr.write( timeExchange);
			wr.newfield(); wr.write_raw( "timeArrival="); wr.write( timeArrival);
			wr.newfield(); wr.write_raw( "timeHandler="); wr.write( timeHandler);
			wr.newfield(); wr.write_raw( "timeEnhanced="); wr.write( timeEnhanced);
			wr.newfield(); wr.write_raw( "timeApiServer="); wr.write( timeApiServer);
			wr.newfield(); wr.write_raw( "timeApiClient="); wr.write( timeApiClient);
			wr.newfield(); wr.write_raw( "isSnapshot="); wr.write( isSnapshot);
			// Entries go inside square brackets, each started by newfield; a null list prints as
			// empty brackets, like an empty one.
			wr.newfield(); wr.write_raw( "mdEntryList="); TextWriter.State listState = wr.push( "[", false); if ( mdEntryList != null) foreach ( MDEntry e in mdEntryList) { wr.newfield(); e.dump( wr); } wr.pop( "]", listState);
			wr.pop( ")", state);
		}
	} // class MarketView
}
