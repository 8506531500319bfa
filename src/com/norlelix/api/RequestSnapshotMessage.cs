/*
 * Builds and reads a snapshot request naming a feed, a list of market IDs and a stream ID. Unlike
 * the plain field records, serialize produces a whole message: it clears the buffer, starts it
 * with ID, writes the fields with markets as a length followed by that many ints, then finalizes
 * it. deserialize reads only from feedID onward, so the buffer must already be positioned there.
 */
using System;
using System.IO;
using System.Text;

namespace com.norlelix.api
{
    public sealed class RequestSnapshotMessage : IMessage
    {
        /// <summary>
        /// Message type passed to initializeMessage in serialize and returned by getMsgType.
        /// </summary>
        public const ushort ID = 61955; 
        public int feedID;
        public int[] markets;
        public int streamID;

        public int getMsgType()
        {
            return ID;
        }

        public RequestSnapshotMessage()
        {
        }

        public RequestSnapshotMessage(ProtoByteBuffer buffer)
        {
            this.deserialize(buffer);
        }

        public RequestSnapshotMessage(int feedID, int[] markets, int streamID)
        {
            this.feedID = feedID;
            this.markets = markets;
            this.streamID = streamID;
        }

        public override bool Equals(object rhs)
        {
            if(this == rhs) return true;
            RequestSnapshotMessage _rhs = null;
            try{ _rhs = (RequestSnapshotMessage)rhs; } catch(InvalidCastException){}
            if(_rhs != null)
            {
                if(this.feedID != _rhs.feedID) return false;
                // Arrays are compared element by element; a null array and an empty one are not
                // equal.
                if(!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.markets, _rhs.markets)) return false;
                if(this.streamID != _rhs.streamID) return false;
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            int result = 0;
            result = 5 * result + feedID;
            // Null and empty markets both add nothing. Example: feedID 1, markets {2,3}, streamID
            // 4 gives 1, 7, 38, then 194.
            if(markets != null) for(int i=0; i<markets.Length; i++) { result = 5 * result + markets[i]; }
            result = 5 * result + streamID;
            return result;
        }

        public void deserialize(ProtoByteBuffer buffer)
        {
            this.feedID = buffer.getInt();
            int _markets_SIZE = buffer.getLength();
            // A zero length yields an empty array, never null.
            this.markets = new int[_markets_SIZE];
            for(int i=0; i<_markets_SIZE; i++) 
                this.markets[i] = buffer.getInt();
            this.streamID = buffer.getInt();
        }

        public void serialize(ProtoByteBuffer buffer)
        {
            // clear runs first, so anything already in the buffer is discarded before the header
            // is started.
            buffer.clear();
            buffer.initializeMessage(ID);
            buffer.putInt(this.feedID);
            // A null array is written as length 0 and therefore reads back as an empty array.
            if(this.markets == null) { buffer.putLength(0); }
            else { 
                // The count goes out as a ushort length prefix ahead of the ints, and deserialize
                // reads it back with getLength.
                buffer.putLength((ushort)this.markets.Length);
                for(int i=0; i<this.markets.Length; i++) 
                    buffer.putInt(this.markets[i]);
            }
            buffer.putInt(this.streamID);
            // Called after the last field, so the message is complete only once every body field
            // has been written.
            buffer.finalizeMessage();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<RequestSnapshotMessage ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", false);
            wr.newfield(); wr.write_raw("feedID="); wr.write(this.feedID);
            // markets print as a bracketed group nested inside the outer one; a null array prints
            // nothing between the brackets.
            wr.newfield(); wr.write_raw("markets="); TextWriter.State state_markets = wr.push("[", false); if(this.markets != null) { foreach(int markets_i in this.markets) { wr.newfield(); wr.write(markets_i); } } wr.pop("]", state_markets);
            wr.newfield(); wr.write_raw("streamID="); wr.write(this.streamID);
            wr.pop(")", state);
        }
    }
}
