/*
 * Answers a risk request identified by clRequestID with two lists: limit statuses and usage
 * statuses. On the wire the ID string comes first, then each list as a putLength count followed by
 * that many records, limits before usage; deserialize reads them back in the same order. There is
 * no header, so the record is embedded in another message. Null lists are written as zero counts
 * and read back as empty arrays.
 */
namespace com.norlelix.api {
    using System;
    using System.IO;
    using System.Text;
    public sealed class RiskResponse: IMessage {
        public String clRequestID;
        public RiskLimitStatus[] limitStatus;
        public RiskUsageStatus[] usageStatus;
        public int getMsgType() {
            return -1;
        }
        public RiskResponse() {
        }
        
        public RiskResponse(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }
        public RiskResponse(String clRequestID, RiskLimitStatus[] limitStatus, RiskUsageStatus[] usageStatus) {
            this.clRequestID = clRequestID;
            this.limitStatus = limitStatus;
            this.usageStatus = usageStatus;
        }
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }
            try {
                RiskResponse r = (RiskResponse)rhs;
                if (r == null) { return false; }
                if (clRequestID != r.clRequestID) {
                    if (clRequestID == null || !clRequestID.Equals(r.clRequestID)) { return false; }
                }
                // Both lists compare element by element, in order; two nulls are equal, but null
                // and an empty array are not.
                if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(limitStatus, r.limitStatus)) { return false; }
                if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(usageStatus, r.usageStatus)) { return false; }
                return true;
            } catch (InvalidCastException ) { }
            return false;
        }
        /// <summary>
        /// The ID hash is folded in first, then every limit entry, then every usage entry, each as
        /// 5*result + hash, and null parts add nothing. An empty list and a null list therefore
        /// hash the same, even though Equals tells them apart.
        /// </summary>
        public override int GetHashCode() {
            int result = 0;
            if (clRequestID != null) {
                result = 5 * result + clRequestID.GetHashCode();
            }
            if (limitStatus != null) {
                for (int i = 0; i < limitStatus.Length; i++) {
                    result = 5 * result + limitStatus[i].GetHashCode();
                }
            }
            if (usageStatus != null) {
                for (int i = 0; i < usageStatus.Length; i++) {
                    result = 5 * result + usageStatus[i].GetHashCode();
                }
            }
            return result;
        }
        public void deserialize(ProtoByteBuffer buffer) {
            this.clRequestID = buffer.getString();
            // Each list has its own count, and length is reused for the second one.
            int length = buffer.getLength();
            this.limitStatus = new RiskLimitStatus[length];
            for (int i = 0; i < length; i++) {
                RiskLimitStatus itemVal = new RiskLimitStatus();
                itemVal.deserialize(buffer);
                this.limitStatus[i] = itemVal;
            }
            // The usage count is read only after all limit records, so those records must consume
            // exactly their own fields.
            length = buffer.getLength();
            this.usageStatus = new RiskUsageStatus[length];
            for (int i = 0; i < length; i++) {
                RiskUsageStatus itemVal = new RiskUsageStatus();
                itemVal.deserialize(buffer);
                this.usageStatus[i] = itemVal;
            }
        }
        public void serialize(ProtoByteBuffer buffer) {
            buffer.putString(this.clRequestID);
            // A null list writes count 0 so the reader still finds a count where it expects one.
            if (this.limitStatus == null) {
                buffer.putLength(0);
            } else {
                // The count is cast to ushort, allowing 0 to 65535 entries, and no entry may be
                // null.
                buffer.putLength((ushort)this.limitStatus.Length);
                for (int i = 0; i < this.limitStatus.Length; i++) {
                    this.limitStatus[i].serialize(buffer);
                }
            }
            if (this.usageStatus == null) {
                buffer.putLength(0);
            } else {
                buffer.putLength((ushort)this.usageStatus.Length);
                for (int i = 0; i < this.usageStatus.Length; i++) {
                    this.usageStatus[i].serialize(buffer);
                }
            }
        }        
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<RiskResponse ");
            dump(tw);            
            tw.write_raw(">");        
            return sb.ToString();
        }        
        public void dump(TextWriter wr) {
            TextWriter.State state = wr.push("(", false);
            wr.newfield();
            wr.write_raw("clRequestID=");
            wr.write(this.clRequestID);
            wr.newfield();
            wr.write_raw("limitStatus=");
            // Each list prints in square brackets with one newfield per entry; a null list prints
            // as empty brackets.
            TextWriter.State limitStatusState = wr.push("[", false);
            if (this.limitStatus != null) {
                for (int i = 0; i < this.limitStatus.Length; i++) {
                    wr.newfield();
                    this.limitStatus[i].dump(wr);
                }
            }
            wr.pop("]", limitStatusState);
            wr.newfield();
            wr.write_raw("usageStatus=");
            {
                TextWriter.State usageStatusState = wr.push("[", false);
                if (this.usageStatus != null) {
                    for (int i = 0; i < this.usageStatus.Length; i++) {
                        wr.newfield();
                        this.usageStatus[i].dump(wr);
                    }
                }
                wr.pop("]", usageStatusState);
            // Closes the outer parenthesis after the usage list's closing bracket.
            wr.pop(")", state);
            }
        }        
    }
}
