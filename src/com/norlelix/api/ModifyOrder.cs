/*
 * Holds fifteen fields: a long order ID, two string client IDs, three long timestamps, feed and
 * market IDs, a side, three MFFloat amounts and prices, an order type, a time in force and a
 * free-form string. serialize and deserialize walk them in one fixed order that forms the wire
 * layout, and getMsgType gives -1, so the record is appended into a buffer without any message
 * header. Equality and hashing run over all fifteen fields.
 */
using System;
using System.Text;
using System.Reflection;

namespace com.norlelix.api {
  public sealed class ModifyOrder: IMessage {
    public int getMsgType() { return -1; }

    /// <summary>
    /// Sets side BID, ordType MARKET and timeInForce DAY; everything else keeps its type default.
    /// </summary>
    public ModifyOrder() {
      this.side = Side.BID;
      this.ordType = OrderType.MARKET;
      this.timeInForce = TimeInForce.DAY;
    }

    /// <summary>
    /// Reads every field from the buffer's current position; the enum defaults of the parameterless
    /// constructor are not applied here.
    /// </summary>
    public ModifyOrder(ProtoByteBuffer buffer) {
      deserialize(buffer);
    }

    /// <summary>
    /// Parameters come in declaration order, which is also the order serialize writes.
    /// </summary>
    public ModifyOrder(long orderID, string clOrdID, string clNewID, long timeApiClient, long timeApiServer, long timeHandler, int feedID, int marketID, Side side, MFFloat amount, MFFloat price, MFFloat minAmount, OrderType ordType, TimeInForce timeInForce, string extra) {
      this.orderID = orderID;
      this.clOrdID = clOrdID;
      this.clNewID = clNewID;
      this.timeApiClient = timeApiClient;
      this.timeApiServer = timeApiServer;
      this.timeHandler = timeHandler;
      this.feedID = feedID;
      this.marketID = marketID;
      this.side = side;
      this.amount = amount;
      this.price = price;
      this.minAmount = minAmount;
      this.ordType = ordType;
      this.timeInForce = timeInForce;
      this.extra = extra;
    }

    public long orderID;
    public string clOrdID;
    public string clNewID;
    public long timeApiClient;
    public long timeApiServer;
    public long timeHandler;
    public int feedID;
    public int marketID;
    public Side side;
    public MFFloat amount;
    public MFFloat price;
    public MFFloat minAmount;
    public OrderType ordType;
    public TimeInForce timeInForce;
    public string extra;

    public override bool Equals(object rhs) {
      if (this == rhs) return true;
      ModifyOrder that = null;
      // A null rhs casts to null and a different type's InvalidCastException is caught, so both
      // end in false.
      try { that = (ModifyOrder) rhs; } catch(System.InvalidCastException) { }
      if (that != null) {
        if (this.orderID != that.orderID) return false;
        // String IDs compare by value, with nulls matching only each other.
        if (this.clOrdID != that.clOrdID && (this.clOrdID == null || !this.clOrdID.Equals(that.clOrdID))) return false;
        if (this.clNewID != that.clNewID && (this.clNewID == null || !this.clNewID.Equals(that.clNewID))) return false;
        if (this.timeApiClient != that.timeApiClient) return false;
        if (this.timeApiServer != that.timeApiServer) return false;
        if (this.timeHandler != that.timeHandler) return false;
        if (this.feedID != that.feedID) return false;
        if (this.marketID != that.marketID) return false;
        if (this.side != that.side) return false;
        if (this.amount != that.amount) return false;
        if (this.price != that.price) return false;
        if (this.minAmount != that.minAmount) return false;
        if (this.ordType != that.ordType) return false;
        if (this.timeInForce != that.timeInForce) return false;
        if (this.extra != that.extra && (this.extra == null || !this.extra.Equals(that.extra))) return false;
        return true;
      }
      return false;
    }

    public override int GetHashCode() {
      int result = 0;
      // Starts at 0 and multiplies by 5 before each field; longs keep only their low 32 bits and
      // enums enter as bytes, so an unknown enum stored as -1 adds 255.
      result = 5*result + ((int)orderID);
      if (clOrdID != null) result = 5*result + clOrdID.GetHashCode();
      if (clNewID != null) result = 5*result + clNewID.GetHashCode();
      result = 5*result + ((int)timeApiClient);
      result = 5*result + ((int)timeApiServer);
      result = 5*result + ((int)timeHandler);
      result = 5*result + feedID;
      result = 5*result + marketID;
      result = 5*result + (byte)side;
      result = 5*result + amount.GetHashCode();
      result = 5*result + price.GetHashCode();
      result = 5*result + minAmount.GetHashCode();
      result = 5*result + (byte)ordType;
      result = 5*result + (byte)timeInForce;
      if (extra != null) result = 5*result + extra.GetHashCode();
      return result;
    }

    public void deserialize(ProtoByteBuffer buffer) {
      this.orderID = buffer.getLong();
      this.clOrdID = buffer.getString();
      this.clNewID = buffer.getString();
      this.timeApiClient = buffer.getLong();
      this.timeApiServer = buffer.getLong();
      this.timeHandler = buffer.getLong();
      this.feedID = buffer.getInt();
      this.marketID = buffer.getInt();
      // Each enum byte is checked with Enum.IsDefined; an undefined one becomes -1, which callers
      // can test for by comparing with (Side)(-1), but the original code is lost.
      this.side = (Side) buffer.getByte(); if (!Enum.IsDefined(typeof(Side),(sbyte)this.side)) this.side = (Side)(-1);
      this.amount = buffer.getMFFloat();
      this.price = buffer.getMFFloat();
      this.minAmount = buffer.getMFFloat();
      this.ordType = (OrderType) buffer.getByte(); if (!Enum.IsDefined(typeof(OrderType),(sbyte)this.ordType)) this.ordType = (OrderType)(-1);
      this.timeInForce = (TimeInForce) buffer.getByte(); if (!Enum.IsDefined(typeof(TimeInForce),(sbyte)this.timeInForce)) this.timeInForce = (TimeInForce)(-1);
      // Order matters: inserting or reordering a read here without the same change in serialize
      // misreads every later field.
      this.extra = buffer.getString();
    }

    public void serialize(ProtoByteBuffer buffer) {
      buffer.putLong(this.orderID);
      buffer.putString(this.clOrdID);
      buffer.putString(this.clNewID);
      buffer.putLong(this.timeApiClient);
      buffer.putLong(this.timeApiServer);
      buffer.putLong(this.timeHandler);
      buffer.putInt(this.feedID);
      buffer.putInt(this.marketID);
      // Each enum goes out as one signed byte, so only values -128 to 127 fit; the -1 placeholder
      // is written as is.
      buffer.putByte((sbyte) this.side);
      // The three MFFloat values go out back to back in the order deserialize reads them: amount,
      // price, minAmount.
      buffer.putMFFloat(this.amount);
      buffer.putMFFloat(this.price);
      buffer.putMFFloat(this.minAmount);
      buffer.putByte((sbyte) this.ordType);
      buffer.putByte((sbyte) this.timeInForce);
      buffer.putString(this.extra);
    }

    /// <summary>
    /// Builds into a fresh StringBuilder each call and wraps dump's output between "&lt;ModifyOrder
    /// " and "&gt;".
    /// </summary>
    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      TextWriter __wr = new TextWriter(sb, true,0);
      __wr.write_raw("<ModifyOrder ");
      this.dump(__wr);
      __wr.write_raw(">");
      return sb.ToString();
    }

    public void dump(TextWriter wr) {
      // Writes each field as name=value in declaration order, each preceded by newfield.
      TextWriter.State __s = wr.push("(", true);
      wr.newfield();
      wr.write_raw("orderID=");
      wr.write(this.orderID);
      wr.newfield();
      wr.write_raw("clOrdID=");
      wr.write(this.clOrdID);
      wr.newfield();
      wr.write_raw("clNewID=");
      wr.write(this.clNewID);
      wr.newfield();
      wr.write_raw("timeApiClient=");
      wr.write(this.timeApiClient);
      wr.newfield();
      wr.write_raw("timeApiServer=");
      wr.write(this.timeApiServer);
      wr.newfield();
      wr.write_raw("timeHandler=");
      wr.write(this.timeHandler);
      wr.newfield();
      wr.write_raw("feedID=");
      wr.write(this.feedID);
      wr.newfield();
      wr.write_raw("marketID=");
      wr.write(this.marketID);
      wr.newfield();
      wr.write_raw("side=");
      wr.write_raw(this.side.ToString());
      wr.newfield();
      wr.write_raw("amount=");
      // MFFloat fields print "null" when null, whereas enums print through ToString, which for an
      // undefined value such as -1 gives the number.
      if (this.amount != null) wr.write_raw(this.amount.ToString()); else wr.write_raw("null");
      wr.newfield();
      wr.write_raw("price=");
      if (this.price != null) wr.write_raw(this.price.ToString()); else wr.write_raw("null");
      wr.newfield();
      wr.write_raw("minAmount=");
      if (this.minAmount != null) wr.write_raw(this.minAmount.ToString()); else wr.write_raw("null");
      wr.newfield();
      wr.write_raw("ordType=");
      wr.write_raw(this.ordType.ToString());
      wr.newfield();
      wr.write_raw("timeInForce=");
      wr.write_raw(this.timeInForce.ToString());
      wr.newfield();
      wr.write_raw("extra=");
      wr.write(this.extra);
      wr.pop(")", __s);
    }
  }
}
