/*
 * Frames a list of UserSequenceID entries plus feed, original-feed and sequence numbers as a
 * message tagged with ID. The list goes first as a putLength count followed by each entry's own
 * fields, then the three ints; deserialize reads the same sequence without the header. A null list
 * is sent as a zero count and comes back as an empty array. Because Equals treats null and empty
 * as different, a message with a null list does not equal its own round-tripped copy.
 */
namespace com.norlelix.api {
    using System;
    using System.IO;
    using System.Text;
    public sealed class LastSequenceIDMessage: IMessage {
        public const ushort ID = 0xD041;
        public UserSequenceID[] feedSeqIDs;
        public int feedID;
        public int origFeedID;
        public int sequenceID;
        public int getMsgType() {
            return ID;
        }
        public LastSequenceIDMessage() {
        }
        
        public LastSequenceIDMessage(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }
        public LastSequenceIDMessage(UserSequenceID[] feedSeqIDs, int feedID, int origFeedID, int sequenceID) {
            this.feedSeqIDs = feedSeqIDs;
            this.feedID = feedID;
            this.origFeedID = origFeedID;
            this.sequenceID = sequenceID;
        }
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }
            try {
                LastSequenceIDMessage r = (LastSequenceIDMessage)rhs;
                if (r == null) { return false; }
                // StructuralEqualityComparer compares the arrays element by element, in order,
                // using each UserSequenceID's Equals; two null arrays are equal.
                if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(feedSeqIDs, r.feedSeqIDs)) { return false; }
                if (feedID != r.feedID) { return false; }
                if (origFeedID != r.origFeedID) { return false; }
                if (sequenceID != r.sequenceID) { return false; }
                return true;
            } catch (InvalidCastException ) { }
            return false;
        }
        /// <summary>
        /// Entries are folded in order, so the same entries in another order generally hash
        /// differently. Example: an empty list, feedID 2, origFeedID 0 and sequenceID 7 give 2, 10
        /// and then 57.
        /// </summary>
        public override int GetHashCode() {
            int result = 0;
            if (feedSeqIDs != null) {
                for (int i = 0; i < feedSeqIDs.Length; i++) {
                    result = 5 * result + feedSeqIDs[i].GetHashCode();
                }
            }
            result = 5 * result + feedID;
            result = 5 * result + origFeedID;
            result = 5 * result + sequenceID;
            return result;
        }
        public void deserialize(ProtoByteBuffer buffer) {
            // The count read here sizes the array; each entry then reads its own fields in turn.
            int length = buffer.getLength();
            this.feedSeqIDs = new UserSequenceID[length];
            for (int i = 0; i < length; i++) {
                UserSequenceID itemVal = new UserSequenceID();
                itemVal.deserialize(buffer);
                this.feedSeqIDs[i] = itemVal;
            }
            this.feedID = buffer.getInt();
            this.origFeedID = buffer.getInt();
            this.sequenceID = buffer.getInt();
        }
        public void serialize(ProtoByteBuffer buffer) {
            buffer.clear();
            buffer.initializeMessage(ID);
            // A null list writes count 0 so the reader still finds a count.
            if (this.feedSeqIDs == null) {
                buffer.putLength(0);
            } else {
                // The count is written as a ushort, so it can express 0 to 65535 entries.
                buffer.putLength((ushort)this.feedSeqIDs.Length);
                for (int i = 0; i < this.feedSeqIDs.Length; i++) {
                    // Each entry must be non-null here, even though the list itself may be null.
                    this.feedSeqIDs[i].serialize(buffer);
                }
            }
            buffer.putInt(this.feedID);
            buffer.putInt(this.origFeedID);
            buffer.putInt(this.sequenceID);
            buffer.finalizeMessage();
        }        
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<LastSequenceIDMessage ");
            dump(tw);            
            tw.write_raw(">");        
            return sb.ToString();
        }        
        public void dump(TextWriter wr) {
            TextWriter.State state = wr.push("(", false);
            wr.newfield();
            wr.write_raw("feedSeqIDs=");
            // Entries print between square brackets, each after its own newfield, inside the outer
            // parentheses.
            TextWriter.State listState = wr.push("[", false);
            if (this.feedSeqIDs != null) {
                for (int i = 0; i < this.feedSeqIDs.Length; i++) {
                    wr.newfield();
                    this.feedSeqIDs[i].dump(wr);
                }
            }
            wr.pop("]", listState);
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(this.feedID);
            wr.newfield();
            wr.write_raw("origFeedID=");
            wr.write(this.origFeedID);
            wr.newfield();
            wr.write_raw("sequenceID=");
            wr.write(this.sequenceID);
            wr.pop(")", state);
        }        
    }
}
