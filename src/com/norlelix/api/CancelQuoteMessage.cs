/*
 * Frames a CancelQuote body as a standalone message with type ID 61959. serialize clears the
 * buffer, writes the header through initializeMessage, appends the body and closes with
 * finalizeMessage; deserialize reads no header, only the body's fields from the current position.
 */
using System;
using System.Text;

namespace com.norlelix.api {
  public sealed class CancelQuoteMessage: IMessage {
    public const ushort ID = 61959;
    public int getMsgType() { return ID; }

    public CancelQuoteMessage() {
    }

    public CancelQuoteMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
    }

    public CancelQuoteMessage(CancelQuote contents) {
      this.contents = contents;
    }

    public CancelQuote contents;

    public override bool Equals(object rhs) {
      if (this == rhs) return true;
      CancelQuoteMessage that = null;
      try { that = (CancelQuoteMessage) rhs; } catch(System.InvalidCastException) { }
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
      this.contents = new CancelQuote();
      this.contents.deserialize(buffer);
    }

    public void serialize(ProtoByteBuffer buffer) {
      // Clearing first discards whatever the buffer held, so one buffer carries one message at a
      // time.
      buffer.clear();
      buffer.initializeMessage(ID);

      // A null contents is written as a default CancelQuote, so the reader always gets a non-null
      // contents and null does not survive a round trip.
      if (this.contents != null)
        this.contents.serialize(buffer);
      else new CancelQuote().serialize(buffer);
      buffer.finalizeMessage();
    }

    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      TextWriter __wr = new TextWriter(sb, true,0);
      __wr.write_raw("<CancelQuoteMessage ");
      this.dump(__wr);
      __wr.write_raw(">");
      return sb.ToString();
    }

    public void dump(TextWriter wr) {
      TextWriter.State __s = wr.push("(", false);
      wr.newfield();
      wr.write_raw("contents=");
      // A null contents prints as "contents=" with nothing after it.
      if (this.contents != null) this.contents.dump(wr);
      wr.pop(")", __s);
    }
  }
}
