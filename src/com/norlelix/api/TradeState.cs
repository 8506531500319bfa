/*
 * Holds a group name, six MFDecimal amounts, feed and market IDs, a currency type and two
 * timestamps. It supports serialize, deserialize, value equality, a hash and a text dump, all
 * covering the same twelve fields. serialize and deserialize walk those fields in one fixed order
 * at the buffer's current position and write no message header, so a TradeState travels inside
 * some enclosing message. Any field change has to be applied alike to the constructor, Equals,
 * GetHashCode, serialize, deserialize and dump.
 */
using System;
using System.Text;

namespace com.norlelix.api {

  /// <summary>
  /// Public mutable fields all feed GetHashCode, so an instance must not change while used as a
  /// hash key.
  /// </summary>
  public sealed class TradeState : IMessage {

    public string groupName;
    /// <summary>
    /// The MFDecimal fields may be null: the parameterless constructor leaves them unset, and
    /// Equals, GetHashCode and dump each check for null.
    /// </summary>
    public MFDecimal boughtBase;
    public MFDecimal soldBase;
    public MFDecimal boughtCounter;
    public MFDecimal soldCounter;
    public MFDecimal pendingBoughtBase;
    public MFDecimal pendingSoldBase;
    public int feedID;
    public int marketID;
    /// <summary>
    /// Sent as one signed byte; an incoming value that CcyType does not define becomes
    /// (CcyType)(-1).
    /// </summary>
    public CcyType ccyType;        // byte
    public long settlTime;
    public long syncTime;

    //------------------------

    public int getMsgType() {
      // Not implemented; this is just a serializable type, not a message.
      return -1;
    }

    /** Default constructor */
    public TradeState() {
      // Only ccyType gets an explicit start value; the amounts keep their default and the IDs and
      // times stay zero.
      ccyType = CcyType.MARKET;
    }

    /** Deserializing constructor */
    public TradeState(ProtoByteBuffer buffer) {
      // The parameterless constructor's default is not applied here; deserialize assigns all
      // twelve fields.
      deserialize(buffer);
    }

    /** New-value constructor */
    public TradeState(
      string groupName,
      MFDecimal boughtBase,
      MFDecimal soldBase,
      MFDecimal boughtCounter,
      MFDecimal soldCounter,
      MFDecimal pendingBoughtBase,
      MFDecimal pendingSoldBase,
      int feedID,
      int marketID,
      CcyType ccyType,
      long settlTime,
      long syncTime
    ) {
      this.groupName = groupName;
      this.boughtBase = boughtBase;
      this.soldBase = soldBase;
      this.boughtCounter = boughtCounter;
      this.soldCounter = soldCounter;
      this.pendingBoughtBase = pendingBoughtBase;
      this.pendingSoldBase = pendingSoldBase;
      this.feedID = feedID;
      this.marketID = marketID;
      this.ccyType = ccyType;
      this.settlTime = settlTime;
      this.syncTime = syncTime;
    }

    //------------------------

    override
    public bool Equals(object rhs) {
      if (this == rhs) {
        return true;
      }
      // A non-TradeState argument makes the cast throw, which becomes false; a null argument casts
      // cleanly and fails the next check.
      TradeState rhs_ = null;
      try {
        rhs_ = (TradeState) rhs;
      } catch (InvalidCastException) {
        return false;
      }
      if (rhs_ == null) { return false; }
      if (groupName != rhs_.groupName && (groupName == null || !groupName.Equals(rhs_.groupName))) { return false; }
      // The field is skipped when != finds no difference, as with two nulls; otherwise a null on
      // this side is a mismatch, and a non-null side defers to MFDecimal.Equals.
      if (boughtBase != rhs_.boughtBase && (boughtBase == null || !boughtBase.Equals(rhs_.boughtBase))) { return false; }
      if (soldBase != rhs_.soldBase && (soldBase == null || !soldBase.Equals(rhs_.soldBase))) { return false; }
      if (boughtCounter != rhs_.boughtCounter && (boughtCounter == null || !boughtCounter.Equals(rhs_.boughtCounter))) { return false; }
      if (soldCounter != rhs_.soldCounter && (soldCounter == null || !soldCounter.Equals(rhs_.soldCounter))) { return false; }
      if (pendingBoughtBase != rhs_.pendingBoughtBase && (pendingBoughtBase == null || !pendingBoughtBase.Equals(rhs_.pendingBoughtBase))) { return false; }
      if (pendingSoldBase != rhs_.pendingSoldBase && (pendingSoldBase == null || !pendingSoldBase.Equals(rhs_.pendingSoldBase))) { return false; }
      if (feedID != rhs_.feedID) { return false; }
      if (marketID != rhs_.marketID) { return false; }
      if (ccyType != rhs_.ccyType) { return false; }
      if (settlTime != rhs_.settlTime) { return false; }
      if (syncTime != rhs_.syncTime) { return false; }
      return true;
    }

    override
    public int GetHashCode() {
      int hash = 0;
      // Null fields add nothing and skip their multiply step, so the first non-null field's code
      // enters the hash unmultiplied.
      if (groupName != null) { hash = 5 * hash + groupName.GetHashCode(); }
      if (boughtBase != null) { hash = 5 * hash + boughtBase.GetHashCode(); }
      if (soldBase != null) { hash = 5 * hash + soldBase.GetHashCode(); }
      if (boughtCounter != null) { hash = 5 * hash + boughtCounter.GetHashCode(); }
      if (soldCounter != null) { hash = 5 * hash + soldCounter.GetHashCode(); }
      if (pendingBoughtBase != null) { hash = 5 * hash + pendingBoughtBase.GetHashCode(); }
      if (pendingSoldBase != null) { hash = 5 * hash + pendingSoldBase.GetHashCode(); }
      hash = 5 * hash + feedID;
      hash = 5 * hash + marketID;
      hash = 5 * hash + (byte) ccyType;
      // Only the low 32 bits of each long reach the hash; Equals still compares the full values.
      hash = 5 * hash + (int) settlTime;
      hash = 5 * hash + (int) syncTime;
      return hash;
    }

    /// <summary>
    /// Must read in exactly serialize's order, or every field after the first difference is
    /// misread.
    /// </summary>
    public void deserialize(ProtoByteBuffer buffer) {
      groupName = buffer.getString();
      boughtBase = buffer.getMFDecimal();
      soldBase = buffer.getMFDecimal();
      boughtCounter = buffer.getMFDecimal();
      soldCounter = buffer.getMFDecimal();
      pendingBoughtBase = buffer.getMFDecimal();
      pendingSoldBase = buffer.getMFDecimal();
      feedID = buffer.getInt();
      marketID = buffer.getInt();
      {
        // Read as a signed byte and kept only when CcyType defines it.
        sbyte i = buffer.getByte();
        this.ccyType = Enum.IsDefined(typeof(CcyType), i) ? (CcyType) i : (CcyType) (-1);
      }
      settlTime = buffer.getLong();
      syncTime = buffer.getLong();
    }

    /// <summary>
    /// Writes no header and does not clear the buffer, so it can be called in the middle of an
    /// enclosing message.
    /// </summary>
    public void serialize(ProtoByteBuffer buffer) {
      buffer.putString(groupName);
      buffer.putMFDecimal(boughtBase);
      buffer.putMFDecimal(soldBase);
      buffer.putMFDecimal(boughtCounter);
      buffer.putMFDecimal(soldCounter);
      buffer.putMFDecimal(pendingBoughtBase);
      buffer.putMFDecimal(pendingSoldBase);
      buffer.putInt(feedID);
      buffer.putInt(marketID);
      // One byte on the wire, matching the getByte read in deserialize.
      buffer.putByte((sbyte) ccyType);
      buffer.putLong(settlTime);
      buffer.putLong(syncTime);
    }

    override
    public string ToString() {
      StringBuilder builder = new StringBuilder();
      TextWriter wr = new TextWriter(builder, true, 0);
      // Result reads "<TradeState (" ... ")>", with dump supplying the bracketed fields.
      wr.write_raw("<TradeState ");
      this.dump(wr);
      wr.write_raw(">");
      return builder.ToString();
    }

    public void dump(TextWriter wr) {
      // The state returned here is handed back to pop at the end; the two calls must stay paired.
      TextWriter.State savedState = wr.push("(", true);

      wr.newfield();
      wr.write_raw("groupName=");
      wr.write(this.groupName);

      wr.newfield();
      wr.write_raw("boughtBase=");
      // Each MFDecimal prints through its own ToString, or as the literal null when unset.
      if (this.boughtBase != null) {
        wr.write_raw(this.boughtBase.ToString());
      } else {
        wr.write_raw("null");
      }

      wr.newfield();
      wr.write_raw("soldBase=");
      if (this.soldBase != null) {
        wr.write_raw(this.soldBase.ToString());
      } else {
        wr.write_raw("null");
      }

      wr.newfield();
      wr.write_raw("boughtCounter=");
      if (this.boughtCounter != null) {
        wr.write_raw(this.boughtCounter.ToString());
      } else {
        wr.write_raw("null");
      }

      wr.newfield();
      wr.write_raw("soldCounter=");
      if (this.soldCounter != null) {
        wr.write_raw(this.soldCounter.ToString());
      } else {
        wr.write_raw("null");
      }

      wr.newfield();
      wr.write_raw("pendingBoughtBase=");
      if (this.pendingBoughtBase != null) {
        wr.write_raw(this.pendingBoughtBase.ToString());
      } else {
        wr.write_raw("null");
      }

      wr.newfield();
      wr.write_raw("pendingSoldBase=");
      if (this.pendingSoldBase != null) {
        wr.write_raw(this.pendingSoldBase.ToString());
      } else {
        wr.write_raw("null");
      }

      wr.newfield();
      wr.write_raw("feedID=");
      wr.write(this.feedID);

      wr.newfield();
      wr.write_raw("marketID=");
      wr.write(this.marketID);

      wr.newfield();
      wr.write_raw("ccyType=");
      wr.write_raw(this.ccyType.ToString());

      wr.newfield();
      wr.write_raw("settlTime=");
      wr.write(this.settlTime);

      wr.newfield();
      wr.write_raw("syncTime=");
      wr.write(this.syncTime);

      // Restores the writer state saved by push, after the closing ")".
      wr.pop(")", savedState);
    }
  }
}
