/*
 * Frames a MarketView, a batch of FeedMarketID entries, a batch ID and a stream ID as a standalone
 * message with type ID 45209. serialize clears the buffer, writes the header, then the view, the
 * entry count, each entry and the two IDs, and finalizes; deserialize reads the same sequence
 * without the header. Equality compares the array element by element and the hash folds each
 * element in order.
 */
using System;
using System.Text;

namespace com.norlelix.api {
  public sealed class MktDataMessage: IMessage {
    public const ushort ID = 45209;
    public int getMsgType() { return ID; }

    public MktDataMessage() {
    }

    public MktDataMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
    }

    public MktDataMessage(MarketView mvd, FeedMarketID[] fmIDsInBatch, long batchID, int streamID) {
      this.mvd = mvd;
      this.fmIDsInBatch = fmIDsInBatch;
      this.batchID = batchID;
      this.streamID = streamID;
    }

    public MarketView mvd;
    public FeedMarketID[] fmIDsInBatch;
    public long batchID;
    public int streamID;

    public override bool Equals(object rhs) {
      if (this == rhs) return true;
      MktDataMessage that = null;
      try { that = (MktDataMessage) rhs; } catch(System.InvalidCastException) { }
      if (that != null) {
        if (this.mvd != that.mvd && (this.mvd == null || !this.mvd.Equals(that.mvd))) return false;
        // StructuralEqualityComparer compares the arrays by length and each element's Equals, so
        // two distinct arrays with equal entries match.
        if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.fmIDsInBatch, that.fmIDsInBatch)) return false;
        if (this.batchID != that.batchID) return false;
        if (this.streamID != that.streamID) return false;
        return true;
      }
      return false;
    }

    public override int GetHashCode() {
      int result = 0;
      if (mvd != null) result = 5*result + mvd.GetHashCode();
      if (fmIDsInBatch != null) {
        // Element hashes fold in order, so the same entries in another order usually hash
        // differently.
        for (int i=0; i<fmIDsInBatch.Length; ++i) result = 5*result + fmIDsInBatch[i].GetHashCode();
      }
      result = 5*result + ((int)batchID);
      result = 5*result + streamID;
      return result;
    }

    public void deserialize(ProtoByteBuffer buffer) {
      this.mvd = new MarketView();
      this.mvd.deserialize(buffer);

      int arrayLen;
      // The count read here sizes the array; a count of 0 yields an empty array, never null.
      arrayLen = buffer.getLength();
      this.fmIDsInBatch = new FeedMarketID[arrayLen];
      for (int __i=0; __i<arrayLen; ++__i) {
        FeedMarketID __tmp = new FeedMarketID();
        __tmp.deserialize(buffer);
        this.fmIDsInBatch[__i] = __tmp;
      }
      this.batchID = buffer.getLong();
      this.streamID = buffer.getInt();
    }

    public void serialize(ProtoByteBuffer buffer) {
      buffer.clear();
      buffer.initializeMessage(ID);

      // A null view is written as a default MarketView, so the reader always gets a non-null mvd.
      if (this.mvd != null)
        this.mvd.serialize(buffer);
      else new MarketView().serialize(buffer);

      if (this.fmIDsInBatch != null) {
        // The count goes out as a ushort, so at most 65535 entries fit; the cast keeps only the
        // low 16 bits, e.g. 65537 becomes 1.
        buffer.putLength((ushort)this.fmIDsInBatch.Length);
        for (int __i=0; __i<fmIDsInBatch.Length; ++__i) this.fmIDsInBatch[__i].serialize(buffer);
      } else buffer.putLength(0);
      buffer.putLong(this.batchID);
      buffer.putInt(this.streamID);
      buffer.finalizeMessage();
    }

    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      TextWriter __wr = new TextWriter(sb, true,0);
      __wr.write_raw("<MktDataMessage ");
      this.dump(__wr);
      __wr.write_raw(">");
      return sb.ToString();
    }

    public void dump(TextWriter wr) {
      TextWriter.State __s = wr.push("(", false);
      wr.newfield();
      wr.write_raw("mvd=");
      if (this.mvd != null) this.mvd.dump(wr);
      wr.newfield();
      wr.write_raw("fmIDsInBatch=");
      TextWriter.State listState = wr.push("[", false);
      if (this.fmIDsInBatch != null) { 
        foreach (FeedMarketID _elt in this.fmIDsInBatch) {
          wr.newfield();
          _elt.dump(wr);
        }
      }
      wr.pop("]", listState);
      wr.newfield();
      wr.write_raw("batchID=");
      wr.write(this.batchID);
      wr.newfield();
      wr.write_raw("streamID=");
      wr.write(this.streamID);
      wr.pop(")", __s);
    }
  }
}
