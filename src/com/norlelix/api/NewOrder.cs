/*
 * Holds one order's fields and converts them four ways: to and from a ProtoByteBuffer, to a
 * readable text dump, and into value equality and a hash. The fields are sequence, feed and market
 * IDs, side, price, amount, order type, six string references, two dates, four timestamps and a
 * detail string. serialize and deserialize walk the fields in one fixed order with no message
 * header, so a NewOrder is written inside some enclosing message's body. Equals, GetHashCode,
 * serialize, deserialize and dump each cover all twenty-one fields, so adding, removing or
 * reordering a field means changing every one of them together.
 */
using System;
using System.Text;

namespace com.norlelix.api {

  /// <summary>
  /// Fields are public and mutable, and GetHashCode reads every one, so an instance used as a
  /// dictionary key must not be changed while stored.
  /// </summary>
  public sealed class NewOrder : IMessage {

    public int sequenceID;
    public int feedID;
    public int marketID;
    public Boolean isBaseSpecified;
    /// <summary>
    /// Travels as one signed byte; deserialize replaces a value that Side does not define with
    /// (Side)(-1).
    /// </summary>
    public Side side;        // byte
    public MFFloat price;
    public MFFloat amount;
    public OrderType ordType;
    
    public string partyID;
    public string clOrdID;
    public string orderID;
    public string execID;
    public string quoteID;
    public string quoteReqID;
    public long tradeDate;
    public long settlDate;
    public long timeHandler;
    public long timeApiServer;
    public long timeApiClient;
    public long timeExchange;
    public string detail;

    //------------------------

    public int getMsgType() {
      // Not implemented; this is just a serializable type, not a message.
      return -1;
    }

    /** Default constructor */
    public NewOrder() {
      // Only side and ordType get explicit start values; every other field keeps its type's
      // default.
      side = Side.BID;
      ordType = OrderType.MARKET;
    }

    /** Deserializing constructor */
    public NewOrder(ProtoByteBuffer buffer) {
      // The parameterless constructor's defaults are not applied here, but deserialize assigns
      // every field anyway, starting at the buffer's current position.
      deserialize(buffer);
    }

    /** New-value constructor */
    public NewOrder(
      int sequenceID,
      int feedID,
      int marketID,
      Boolean isBaseSpecified,
      Side side,
      MFFloat price,
      MFFloat amount,
      OrderType ordType,
      string partyID,
      string clOrdID,
      string orderID,
      string execID,
      string quoteID,
      string quoteReqID,
      long tradeDate,
      long settlDate,
      long timeHandler,
      long timeApiServer,
      long timeApiClient,
      long timeExchange,
      string detail
    ) {
      this.sequenceID = sequenceID;
      this.feedID = feedID;
      this.marketID = marketID;
      this.isBaseSpecified = isBaseSpecified;
      this.side = side;
      this.price = price;
      this.amount = amount;
      this.ordType = ordType;
      this.partyID = partyID;
      this.clOrdID = clOrdID;
      this.orderID = orderID;
      this.execID = execID;
      this.quoteID = quoteID;
      this.quoteReqID = quoteReqID;
      this.tradeDate = tradeDate;
      this.settlDate = settlDate;
      this.timeHandler = timeHandler;
      this.timeApiServer = timeApiServer;
      this.timeApiClient = timeApiClient;
      this.timeExchange = timeExchange;
      this.detail = detail;
    }

    //------------------------

    override
    public bool Equals(object rhs) {
      // The same instance is equal without comparing any fields.
      if (this == rhs) {
        return true;
      }
      NewOrder rhs_ = null;
      // A non-NewOrder argument makes the cast throw, which becomes false; a null argument casts
      // without error and is rejected by the next check.
      try {
        rhs_ = (NewOrder) rhs;
      } catch (InvalidCastException) {
        return false;
      }
      if (rhs_ == null) { return false; }
      if (sequenceID != rhs_.sequenceID) { return false; }
      if (feedID != rhs_.feedID) { return false; }
      if (marketID != rhs_.marketID) { return false; }
      if (isBaseSpecified != rhs_.isBaseSpecified) { return false; }
      if (side != rhs_.side) { return false; }
      if (price != rhs_.price) { return false; }
      if (amount != rhs_.amount) { return false; }
      if (ordType != rhs_.ordType) { return false; }
      // String != in C# compares characters, so this passes when both strings match or both are
      // null; a null on this side with a non-null other side fails before Equals is called.
      if (partyID != rhs_.partyID && (partyID == null || !partyID.Equals(rhs_.partyID))) { return false; }
      if (clOrdID != rhs_.clOrdID && (clOrdID == null || !clOrdID.Equals(rhs_.clOrdID))) { return false; }
      if (orderID != rhs_.orderID && (orderID == null || !orderID.Equals(rhs_.orderID))) { return false; }
      if (execID != rhs_.execID && (execID == null || !execID.Equals(rhs_.execID))) { return false; }
      if (quoteID != rhs_.quoteID && (quoteID == null || !quoteID.Equals(rhs_.quoteID))) { return false; }
      if (quoteReqID != rhs_.quoteReqID && (quoteReqID == null || !quoteReqID.Equals(rhs_.quoteReqID))) { return false; }
      if (tradeDate != rhs_.tradeDate) { return false; }
      if (settlDate != rhs_.settlDate) { return false; }
      if (timeHandler != rhs_.timeHandler) { return false; }
      if (timeApiServer != rhs_.timeApiServer) { return false; }
      if (timeApiClient != rhs_.timeApiClient) { return false; }
      if (timeExchange != rhs_.timeExchange) { return false; }
      if (detail != rhs_.detail && (detail == null || !detail.Equals(rhs_.detail))) { return false; }
      return true;
    }

    override
    public int GetHashCode() {
      // Folds each field in order: multiply the running value by 5, then add the field's code,
      // wrapping on overflow in the default unchecked context. For sequenceID 1, feedID 2 and
      // marketID 3, the value after marketID is (1*5+2)*5+3 = 38.
      int hash = 0;
      hash = 5 * hash + sequenceID;
      hash = 5 * hash + feedID;
      hash = 5 * hash + marketID;
      hash = 5 * hash + (isBaseSpecified ? 1 : 0);
      hash = 5 * hash + (byte) side;
      hash = 5 * hash + price.GetHashCode();
      hash = 5 * hash + amount.GetHashCode();
      hash = 5 * hash + (byte) ordType;
      // A null string leaves hash untouched instead of adding zero, so its multiply-by-5 step is
      // skipped as well.
      if (partyID != null) { hash = 5 * hash + partyID.GetHashCode(); }
      if (clOrdID != null) { hash = 5 * hash + clOrdID.GetHashCode(); }
      if (orderID != null) { hash = 5 * hash + orderID.GetHashCode(); }
      if (execID != null) { hash = 5 * hash + execID.GetHashCode(); }
      if (quoteID != null) { hash = 5 * hash + quoteID.GetHashCode(); }
      if (quoteReqID != null) { hash = 5 * hash + quoteReqID.GetHashCode(); }
      // Casting long to int keeps only the low 32 bits, so two dates differing only above bit 31
      // hash alike; Equals still tells them apart.
      hash = 5 * hash + (int) tradeDate;
      hash = 5 * hash + (int) settlDate;
      hash = 5 * hash + (int) timeHandler;
      hash = 5 * hash + (int) timeApiServer;
      hash = 5 * hash + (int) timeApiClient;
      hash = 5 * hash + (int) timeExchange;
      if (detail != null) { hash = 5 * hash + detail.GetHashCode(); }
      return hash;
    }

    /// <summary>
    /// Reads fields in exactly the order serialize writes them; a change to either order misaligns
    /// every later field.
    /// </summary>
    public void deserialize(ProtoByteBuffer buffer) {
      sequenceID = buffer.getInt();
      feedID = buffer.getInt();
      marketID = buffer.getInt();
      isBaseSpecified = buffer.getBoolean();
      {
        // The enum is read as a signed byte and kept only if Side defines it; otherwise it is
        // stored as (Side)(-1).
        sbyte i = buffer.getByte();
        this.side = Enum.IsDefined(typeof(Side), i) ? (Side) i : (Side) (-1);
      }
      price = buffer.getMFFloat();
      amount = buffer.getMFFloat();
      {
        sbyte i = buffer.getByte();
        this.ordType = Enum.IsDefined(typeof(OrderType), i) ? (OrderType) i : (OrderType) (-1);
      }
      partyID = buffer.getString();
      clOrdID = buffer.getString();
      orderID = buffer.getString();
      execID = buffer.getString();
      quoteID = buffer.getString();
      quoteReqID = buffer.getString();
      tradeDate = buffer.getLong();
      settlDate = buffer.getLong();
      timeHandler = buffer.getLong();
      timeApiServer = buffer.getLong();
      timeApiClient = buffer.getLong();
      timeExchange = buffer.getLong();
      detail = buffer.getString();
    }

    /// <summary>
    /// Appends at the buffer's current position without clearing it or writing a header, so framing
    /// is left to whatever serializes the enclosing message.
    /// </summary>
    public void serialize(ProtoByteBuffer buffer) {
      buffer.putInt(sequenceID);
      buffer.putInt(feedID);
      buffer.putInt(marketID);
      buffer.putBoolean(isBaseSpecified);
      // Casting to sbyte keeps one byte, matching the getByte read in deserialize.
      buffer.putByte((sbyte) side);
      buffer.putMFFloat(price);
      buffer.putMFFloat(amount);
      buffer.putByte((sbyte) ordType);
      buffer.putString(partyID);
      buffer.putString(clOrdID);
      buffer.putString(orderID);
      buffer.putString(execID);
      buffer.putString(quoteID);
      buffer.putString(quoteReqID);
      buffer.putLong(tradeDate);
      buffer.putLong(settlDate);
      buffer.putLong(timeHandler);
      buffer.putLong(timeApiServer);
      buffer.putLong(timeApiClient);
      buffer.putLong(timeExchange);
      buffer.putString(detail);
    }

    override
    public string ToString() {
      StringBuilder builder = new StringBuilder();
      TextWriter wr = new TextWriter(builder, true, 0);
      // Produces "<NewOrder " followed by dump's parenthesised field list and a closing ">".
      wr.write_raw("<NewOrder ");
      this.dump(wr);
      wr.write_raw(">");
      return builder.ToString();
    }

    public void dump(TextWriter wr) {
      // push opens the group with "(" and returns the writer's prior state, which pop restores
      // after ")"; the two calls must stay paired.
      TextWriter.State savedState = wr.push("(", true);

      wr.newfield();
      wr.write_raw("sequenceID=");
      wr.write(this.sequenceID);

      wr.newfield();
      wr.write_raw("feedID=");
      wr.write(this.feedID);

      wr.newfield();
      wr.write_raw("marketID=");
      wr.write(this.marketID);

      wr.newfield();
      wr.write_raw("isBaseSpecified=");
      wr.write(this.isBaseSpecified);

      wr.newfield();
      wr.write_raw("side=");
      wr.write_raw(this.side.ToString());

      wr.newfield();
      wr.write_raw("price=");
      // price and amount print through their own ToString, or as the literal null when absent.
      if (this.price != null) {
        wr.write_raw(this.price.ToString());
      } else {
        wr.write_raw("null");
      }

      wr.newfield();
      wr.write_raw("amount=");
      if (this.amount != null) {
        wr.write_raw(this.amount.ToString());
      } else {
        wr.write_raw("null");
      }

      wr.newfield();
      wr.write_raw("ordType=");
      wr.write_raw(this.ordType.ToString());

      wr.newfield();
      wr.write_raw("partyID=");
      wr.write(this.partyID);

      wr.newfield();
      wr.write_raw("clOrdID=");
      wr.write(this.clOrdID);

      wr.newfield();
      wr.write_raw("orderID=");
      wr.write(this.orderID);

      wr.newfield();
      wr.write_raw("execID=");
      wr.write(this.execID);

      wr.newfield();
      wr.write_raw("quoteID=");
      wr.write(this.quoteID);

      wr.newfield();
      wr.write_raw("quoteReqID=");
      wr.write(this.quoteReqID);

      wr.newfield();
      wr.write_raw("tradeDate=");
      wr.write(this.tradeDate);

      wr.newfield();
      wr.write_raw("settlDate=");
      wr.write(this.settlDate);

      wr.newfield();
      wr.write_raw("timeHandler=");
      wr.write(this.timeHandler);

      wr.newfield();
      wr.write_raw("timeApiServer=");
      wr.write(this.timeApiServer);

      wr.newfield();
      wr.write_raw("timeApiClient=");
      wr.write(this.timeApiClient);

      wr.newfield();
      wr.write_raw("timeExchange=");
      wr.write(this.timeExchange);

      wr.newfield();
      wr.write_raw("detail=");
      wr.write(this.detail);

      wr.pop(")", savedState);
    }
  }
}
