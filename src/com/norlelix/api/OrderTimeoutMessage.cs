/*
 * Frames an OrderTimeout body as a standalone message with type ID 61972. serialize empties the
 * buffer, writes the header via initializeMessage, appends the body and finishes with
 * finalizeMessage; deserialize reads just the body's fields from the current position, with no
 * header.
 */
using System;
using System.Text;

namespace com.norlelix.api {
  public sealed class OrderTimeoutMessage: IMessage {
    public const ushort ID = 61972;
    public int getMsgType() { return ID; }

    public OrderTimeoutMessage() {
    }

    public OrderTimeoutMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
    }

    public OrderTimeoutMessage(OrderTimeout contents) {
      this.contents = contents;
    }

    public OrderTimeout contents;

    public override bool Equals(object rhs) {
      if (this == rhs) return true;
      OrderTimeoutMessage that = null;
      try { that = (OrderTimeoutMessage) rhs; } catch(System.InvalidCastException) { }
      if (that != null) {
        if (this.contents != that.contents && (this.contents == null || !this.contents.Equals(that.contents))) return false;
        return true;
      }
      return false;
    }

    public override int GetHashCode() {
      int result = 0;
      if (contents != null) result = 5*result + contents.GetHashCode();
      return result;
    }

    public void deserialize(ProtoByteBuffer buffer) {
      this.contents = new OrderTimeout();
      this.contents.deserialize(buffer);
    }

    public void serialize(ProtoByteBuffer buffer) {
      // Emptying the buffer first throws away earlier contents, so each call produces exactly one
      // message.
      buffer.clear();
      buffer.initializeMessage(ID);

      // A null contents is serialized as a default OrderTimeout, so the receiving side always
      // holds a non-null contents.
      if (this.contents != null)
        this.contents.serialize(buffer);
      else new OrderTimeout().serialize(buffer);
      buffer.finalizeMessage();
    }

    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      TextWriter __wr = new TextWriter(sb, true,0);
      __wr.write_raw("<OrderTimeoutMessage ");
      this.dump(__wr);
      __wr.write_raw(">");
      return sb.ToString();
    }

    public void dump(TextWriter wr) {
      TextWriter.State __s = wr.push("(", false);
      wr.newfield();
      wr.write_raw("contents=");
      // Null contents leaves the "contents=" label with no value after it.
      if (this.contents != null) this.contents.dump(wr);
      wr.pop(")", __s);
    }
  }
}
