/*
 * Holds a long order ID, two string identifiers, feed and market IDs and three long timestamps,
 * with field-wise equality and hashing. serialize appends the eight fields in one fixed order and
 * deserialize reads them back in that same order, which forms the wire layout. getMsgType gives -1
 * and no header is written, so the record is meant to sit inside a buffer the caller frames.
 */
using System;
using System.Text;

namespace com.norlelix.api {
  public sealed class CancelOrder: IMessage {
    public int getMsgType() { return -1; }

    /// <summary>
    /// Leaves every field at its default: IDs and timestamps 0, strings null.
    /// </summary>
    public CancelOrder() {
    }

    public CancelOrder(ProtoByteBuffer buffer) {
      deserialize(buffer);
    }

    /// <summary>
    /// Parameters follow the same order serialize writes the fields.
    /// </summary>
    public CancelOrder(long orderID, string cxlID, int feedID, int marketID, string clOrdID, long timeApiClient, long timeApiServer, long timeHandler) {
      this.orderID = orderID;
      this.cxlID = cxlID;
      this.feedID = feedID;
      this.marketID = marketID;
      this.clOrdID = clOrdID;
      this.timeApiClient = timeApiClient;
      this.timeApiServer = timeApiServer;
      this.timeHandler = timeHandler;
    }

    public long orderID;
    public string cxlID;
    public int feedID;
    public int marketID;
    public string clOrdID;
    public long timeApiClient;
    public long timeApiServer;
    public long timeHandler;

    public override bool Equals(object rhs) {
      if (this == rhs) return true;
      CancelOrder that = null;
      // A null rhs casts to null and a different type's InvalidCastException is caught, so both
      // end in false.
      try { that = (CancelOrder) rhs; } catch(System.InvalidCastException) { }
      if (that != null) {
        if (this.orderID != that.orderID) return false;
        // Strings compare by value; two nulls match, a null against a non-null does not.
        if (this.cxlID != that.cxlID && (this.cxlID == null || !this.cxlID.Equals(that.cxlID))) return false;
        if (this.feedID != that.feedID) return false;
        if (this.marketID != that.marketID) return false;
        if (this.clOrdID != that.clOrdID && (this.clOrdID == null || !this.clOrdID.Equals(that.clOrdID))) return false;
        if (this.timeApiClient != that.timeApiClient) return false;
        if (this.timeApiServer != that.timeApiServer) return false;
        if (this.timeHandler != that.timeHandler) return false;
        return true;
      }
      return false;
    }

    public override int GetHashCode() {
      int result = 0;
      // Each long is cast to int, keeping only its low 32 bits, so orderID 5 and 0x100000005 both
      // add 5 and collide.
      result = 5*result + ((int)orderID);
      if (cxlID != null) result = 5*result + cxlID.GetHashCode();
      result = 5*result + feedID;
      result = 5*result + marketID;
      if (clOrdID != null) result = 5*result + clOrdID.GetHashCode();
      result = 5*result + ((int)timeApiClient);
      result = 5*result + ((int)timeApiServer);
      result = 5*result + ((int)timeHandler);
      return result;
    }

    /// <summary>
    /// Reads from the buffer's current position in the exact order serialize writes; swapping two
    /// reads of the same type, such as feedID and marketID, would still parse but silently exchange
    /// their values.
    /// </summary>
    public void deserialize(ProtoByteBuffer buffer) {
      this.orderID = buffer.getLong();
      this.cxlID = buffer.getString();
      this.feedID = buffer.getInt();
      this.marketID = buffer.getInt();
      this.clOrdID = buffer.getString();
      this.timeApiClient = buffer.getLong();
      this.timeApiServer = buffer.getLong();
      this.timeHandler = buffer.getLong();
    }

    public void serialize(ProtoByteBuffer buffer) {
      buffer.putLong(this.orderID);
      buffer.putString(this.cxlID);
      buffer.putInt(this.feedID);
      buffer.putInt(this.marketID);
      buffer.putString(this.clOrdID);
      buffer.putLong(this.timeApiClient);
      buffer.putLong(this.timeApiServer);
      buffer.putLong(this.timeHandler);
    }

    /// <summary>
    /// Builds into a fresh StringBuilder each call and wraps dump's output between "&lt;CancelOrder
    /// " and "&gt;".
    /// </summary>
    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      TextWriter __wr = new TextWriter(sb, true,0);
      __wr.write_raw("<CancelOrder ");
      this.dump(__wr);
      __wr.write_raw(">");
      return sb.ToString();
    }

    public void dump(TextWriter wr) {
      TextWriter.State __s = wr.push("(", true);
      wr.newfield();
      wr.write_raw("orderID=");
      wr.write(this.orderID);
      wr.newfield();
      wr.write_raw("cxlID=");
      wr.write(this.cxlID);
      wr.newfield();
      wr.write_raw("feedID=");
      wr.write(this.feedID);
      wr.newfield();
      wr.write_raw("marketID=");
      wr.write(this.marketID);
      wr.newfield();
      wr.write_raw("clOrdID=");
      wr.write(this.clOrdID);
      wr.newfield();
      wr.write_raw("timeApiClient=");
      wr.write(this.timeApiClient);
      wr.newfield();
      wr.write_raw("timeApiServer=");
      wr.write(this.timeApiServer);
      wr.newfield();
      wr.write_raw("timeHandler=");
      wr.write(this.timeHandler);
      wr.pop(")", __s);
    }
  }
}
