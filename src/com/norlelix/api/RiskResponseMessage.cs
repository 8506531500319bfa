/*
 * Wraps one RiskResponse and a count of remaining messages as a top-level message tagged 64022.
 * serialize clears the buffer, writes the header for ID, then the nested RiskResponse and the
 * count, and finalizes. deserialize reads the nested RiskResponse and the count from the buffer's
 * current position, with no header step. A null contents is written as a default RiskResponse, so
 * after a round trip it returns as a default-constructed object, not null.
 */
using System;
using System.Text;

namespace com.norlelix.api {

  public sealed class RiskResponseMessage : IMessage {

    public RiskResponse contents;
    public int numRemainingMessages;

    /// <summary>
    /// Returned by getMsgType and passed to initializeMessage, so the header's type tag comes from
    /// this constant.
    /// </summary>
    public const ushort ID = 64022;

    public int getMsgType() {
      return ID;
    }

    /** Default constructor */
    public RiskResponseMessage() {
    }

    /** Deserializing constructor */
    public RiskResponseMessage(ProtoByteBuffer buffer) {
      deserialize(buffer);
    }

    /** New-value constructor */
    public RiskResponseMessage(
      RiskResponse contents,
      int numRemainingMessages
    ) {
      this.contents = contents;
      this.numRemainingMessages = numRemainingMessages;
    }

    //------------------------

    override
    public bool Equals(object rhs) {
      if (this == rhs) {
        return true;
      }
      RiskResponseMessage rhs_ = null;
      try {
        rhs_ = (RiskResponseMessage) rhs;
      } catch (InvalidCastException) {
        return false;
      }
      if (rhs_ == null) { return false; }
      if (contents != rhs_.contents && (contents == null || !contents.Equals(rhs_.contents))) { return false; }
      if (numRemainingMessages != rhs_.numRemainingMessages) { return false; }
      return true;
    }

    override
    public int GetHashCode() {
      int hash = 0;
      // A null contents adds nothing; with contents null and numRemainingMessages 3, the hash is
      // 3.
      if (contents != null) { hash = 5 * hash + contents.GetHashCode(); }
      hash = 5 * hash + numRemainingMessages;
      return hash;
    }

    public void deserialize(ProtoByteBuffer buffer) {
      contents = new RiskResponse();
      contents.deserialize(buffer);
      numRemainingMessages = buffer.getInt();
    }

    public void serialize(ProtoByteBuffer buffer) {
      // Clearing first discards anything already in the buffer, so each call produces exactly one
      // message.
      buffer.clear();
      buffer.initializeMessage(ID);
      if (contents != null) {
        contents.serialize(buffer);
      } else {
        new RiskResponse().serialize(buffer);
      }
      buffer.putInt(numRemainingMessages);
      buffer.finalizeMessage();
    }

    public override string ToString() {
      StringBuilder builder = new StringBuilder();
      TextWriter wr = new TextWriter(builder, true, 0);
      wr.write_raw("<RiskResponseMessage ");
      this.dump(wr);
      wr.write_raw(">");
      return builder.ToString();
    }

    public void dump(TextWriter wr) {
      TextWriter.State savedState = wr.push("(", false);

      wr.newfield();
      wr.write_raw("contents=");
      // When contents is null, nothing follows "contents="; otherwise the nested object writes its
      // fields into the same writer.
      if (this.contents != null) {
        this.contents.dump(wr);
      }

      wr.newfield();
      wr.write_raw("numRemainingMessages=");
      wr.write(this.numRemainingMessages);

      wr.pop(")", savedState);
    }
  }
}
