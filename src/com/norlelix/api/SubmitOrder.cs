/*
 * Holds the fields of an order submission and converts them to and from a ProtoByteBuffer in one
 * fixed field order, and that order is the byte layout. serialize appends the fields with no
 * clear, ID or framing calls, and getMsgType returns -1, unlike RejectOrderMessage, which frames
 * its own buffer. Equals and GetHashCode use the same fields, with the parameters array compared
 * element by element. ToString builds a one-line text form through TextWriter's push, newfield and
 * pop calls.
 */
using System;

namespace com.norlelix.api {
/**
 * Submits an order for creation.
 */
public sealed class SubmitOrder : IMessage {
    public long              orderID;
    public string            clOrdID;
    public long              timeApiClient;
    public long              timeApiServer;
    public long              timeHandler;
    public int               feedID;
    public int               marketID;
    public Side              side;
    public MFFloat           amount;
    public MFFloat           price;
    public OrderType         ordType;
    public TimeInForce       timeInForce;
    public MFFloat           stopPrice;
    public MFFloat           maxShow;
    public MFFloat           minAmount;
    /// <summary>
    /// May be null, which serialize sends as a count of zero.
    /// </summary>
    public KeyValuePair[] parameters;

    public int getMsgType() {return -1; }

    /**
     * Default no-argument constructor.
     */
    public SubmitOrder() {
        this.side = Side.BID;
        this.ordType = OrderType.MARKET;
        this.timeInForce = TimeInForce.DAY;
    }

    /**
     * Create an instance, and populate from the buffer.
     */
    public SubmitOrder(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    /**
     * Field-by-field constructor.
     */
    public SubmitOrder(long orderID,
                       string clOrdID,
                       long timeApiClient,
                       long timeApiServer,
                       long timeHandler,
                       int feedID,
                       int marketID,
                       Side side,
                       MFFloat amount,
                       MFFloat price,
                       OrderType ordType,
                       TimeInForce timeInForce,
                       MFFloat stopPrice,
                       MFFloat maxShow,
                       MFFloat minAmount,
                       KeyValuePair[] parameters)
    {
        this.orderID = orderID;
        this.clOrdID = clOrdID;
        this.timeApiClient = timeApiClient;
        this.timeApiServer = timeApiServer;
        this.timeHandler = timeHandler;
        this.feedID = feedID;
        this.marketID = marketID;
        this.side = side;
        this.amount = amount;
        this.price = price;
        this.ordType = ordType;
        this.timeInForce = timeInForce;
        this.stopPrice = stopPrice;
        this.maxShow = maxShow;
        this.minAmount = minAmount;
        this.parameters = parameters;
    }

    /**
     * Checks for equality between fields.
     */
    public override bool Equals(object rhs) {
        if (ReferenceEquals(this, rhs))
            return true;
        SubmitOrder o = null;
        // A null rhs casts to null, and an object of another type throws InvalidCastException,
        // which is caught; both cases reach the final return false.
        try {o = (SubmitOrder) rhs;}
        catch(InvalidCastException) {/* ignore */}

        if (o != null) {
            if (orderID != o.orderID)
                return false;
            // The strings match when they are the same reference, which covers two nulls;
            // otherwise a null on this side fails, and a non-null one compares by value.
            if (clOrdID != o.clOrdID && (clOrdID == null || !clOrdID.Equals(o.clOrdID)))
                return false;
            if (timeApiClient != o.timeApiClient)
                return false;
            if (timeApiServer != o.timeApiServer)
                return false;
            if (timeHandler != o.timeHandler)
                return false;
            if (feedID != o.feedID)
                return false;
            if (marketID != o.marketID)
                return false;
            if (side != o.side)
                return false;
            if (amount != o.amount)
                return false;
            if (price != o.price)
                return false;
            if (ordType != o.ordType)
                return false;
            if (timeInForce != o.timeInForce)
                return false;
            if (stopPrice != o.stopPrice)
                return false;
            if (maxShow != o.maxShow)
                return false;
            if (minAmount != o.minAmount)
                return false;
            // StructuralEqualityComparer compares the arrays element by element with each
            // KeyValuePair's Equals. Two null arrays are equal, but a null array and an empty one
            // are not.
            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(parameters, o.parameters))
                return false;
            return true;
        }
        return false;
    }

    /**
     * Calculates a hashcode based on fields.
     */
    public override int GetHashCode() {
        // Each field is folded in as result = 5*result + value, and overflow wraps in the default
        // unchecked context. A long cast to int keeps its low 32 bits. Example: orderID 3 with a
        // null clOrdID gives 3 after the first step, then 15 + timeApiClient after the next.
        int result = 0;
        result = 5*result + (int) orderID;
        if (clOrdID != null)
            result = 5*result + clOrdID.GetHashCode();
        result = 5*result + (int) timeApiClient;
        result = 5*result + (int) timeApiServer;
        result = 5*result + (int) timeHandler;
        result = 5*result + feedID;
        result = 5*result + marketID;
        // Each enum is hashed through a byte cast of its numeric value.
        result = 5*result + (byte)side;
        result = 5*result + amount.GetHashCode();
        result = 5*result + price.GetHashCode();
        result = 5*result + (byte)ordType;
        result = 5*result + (byte)timeInForce;
        result = 5*result + stopPrice.GetHashCode();
        result = 5*result + maxShow.GetHashCode();
        result = 5*result + minAmount.GetHashCode();
        // Null and empty arrays both leave result unchanged. Unequal objects are allowed to share
        // a hash.
        if (parameters != null) {
            for (int i=0; i < parameters.Length; i++)
                result = 5*result + parameters[i].GetHashCode();
        }
        return result;
    }

    /**
     * Deserializes from the byte-buffer. Clears out any existing values.
     */
    public void deserialize(ProtoByteBuffer buffer) {
        // Reads in exactly the order serialize writes. Moving a line in one method without the
        // other shifts every later field and misreads the rest of the message.
        orderID = buffer.getLong();
        clOrdID = buffer.getString();
        timeApiClient = buffer.getLong();
        timeApiServer = buffer.getLong();
        timeHandler = buffer.getLong();
        feedID = buffer.getInt();
        marketID = buffer.getInt();
        // Each enum travels as one signed byte. A byte that names no member of Side is stored as
        // -1.
        sbyte tmp_side = buffer.getByte();
        this.side = (Side) (System.Enum.IsDefined(typeof(Side), tmp_side) ? tmp_side : -1);
        amount = buffer.getMFFloat();
        price = buffer.getMFFloat();
        sbyte tmp_ordType = buffer.getByte();
        this.ordType = (OrderType) (System.Enum.IsDefined(typeof(OrderType), tmp_ordType) ? tmp_ordType : -1);
        sbyte tmp_timeInForce = buffer.getByte();
        this.timeInForce = (TimeInForce) (System.Enum.IsDefined(typeof(TimeInForce), tmp_timeInForce) ? tmp_timeInForce : -1);
        stopPrice = buffer.getMFFloat();
        maxShow = buffer.getMFFloat();
        minAmount = buffer.getMFFloat();
        // The count comes first, and the array is sized to it, so a count of 0 yields an empty
        // array rather than null. Each element then reads itself from the buffer.
        int tmp_parameters_length = buffer.getLength();
        parameters = new KeyValuePair[tmp_parameters_length];
        for(int i=0; i < tmp_parameters_length; i++) {
            KeyValuePair tmp = new KeyValuePair();
            tmp.deserialize(buffer);
            parameters[i] = tmp;
        }
    }

    /**
     * Serializes into the byte-buffer.
     */
    public void serialize(ProtoByteBuffer buffer) {
        // Writes only the body fields, with no clear, initializeMessage or finalizeMessage call,
        // in the same order that deserialize reads them.
        buffer.putLong(orderID);
        buffer.putString(clOrdID);
        buffer.putLong(timeApiClient);
        buffer.putLong(timeApiServer);
        buffer.putLong(timeHandler);
        buffer.putInt(feedID);
        buffer.putInt(marketID);
        buffer.putByte((sbyte) this.side);
        buffer.putMFFloat(amount);
        buffer.putMFFloat(price);
        buffer.putByte((sbyte) this.ordType);
        buffer.putByte((sbyte) this.timeInForce);
        buffer.putMFFloat(stopPrice);
        buffer.putMFFloat(maxShow);
        buffer.putMFFloat(minAmount);
        // A null array is written as count 0, so it reads back as an empty array.
        if (parameters == null) {
            buffer.putLength(0);
        } else {
            // The count is cast to UInt16, whose range is 0 to 65535.
            buffer.putLength((System.UInt16) this.parameters.Length);
            for(int i=0; i < parameters.Length; i++) {
                parameters[i].serialize(buffer);
            }
        }
    }

    /// <summary>
    /// Produces text such as "&lt;SubmitOrder (orderID=1, clOrdID=null, ..., parameters=[])&gt;":
    /// dump writes the parenthesised fields between the name and the closing angle bracket.
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        TextWriter wr = new TextWriter(sb, true, 0);
        wr.write_raw("<SubmitOrder ");
        dump(wr);
        wr.write_raw(">");
        return sb.ToString();
    }

    public void dump(TextWriter wr) {
        // push saves the writer's first-field flag and resets it, so the first newfield inside the
        // parentheses adds no comma. pop restores the flag of the enclosing level.
        TextWriter.State __tw_compoundstate = wr.push("(", false);
        wr.newfield();
        wr.write_raw("orderID=");
        wr.write<long>(orderID);
        wr.newfield();
        wr.write_raw("clOrdID=");
        wr.write<string>(clOrdID);
        wr.newfield();
        wr.write_raw("timeApiClient=");
        wr.write<long>(timeApiClient);
        wr.newfield();
        wr.write_raw("timeApiServer=");
        wr.write<long>(timeApiServer);
        wr.newfield();
        wr.write_raw("timeHandler=");
        wr.write<long>(timeHandler);
        wr.newfield();
        wr.write_raw("feedID=");
        wr.write<int>(feedID);
        wr.newfield();
        wr.write_raw("marketID=");
        wr.write<int>(marketID);
        wr.newfield();
        wr.write_raw("side=");
        wr.write_raw(side.ToString());
        wr.newfield();
        wr.write_raw("amount=");
        // Each MFFloat value is written through its ToString, or as the text null when it is
        // absent.
        if (amount != null) wr.write_raw(amount.ToString()); else wr.write_raw("null");
        wr.newfield();
        wr.write_raw("price=");
        if (price != null) wr.write_raw(price.ToString()); else wr.write_raw("null");
        wr.newfield();
        wr.write_raw("ordType=");
        wr.write_raw(ordType.ToString());
        wr.newfield();
        wr.write_raw("timeInForce=");
        wr.write_raw(timeInForce.ToString());
        wr.newfield();
        wr.write_raw("stopPrice=");
        if (stopPrice != null) wr.write_raw(stopPrice.ToString()); else wr.write_raw("null");
        wr.newfield();
        wr.write_raw("maxShow=");
        if (maxShow != null) wr.write_raw(maxShow.ToString()); else wr.write_raw("null");
        wr.newfield();
        wr.write_raw("minAmount=");
        if (minAmount != null) wr.write_raw(minAmount.ToString()); else wr.write_raw("null");
        wr.newfield();
        wr.write_raw("parameters=");
        // The list gets its own push and pop, so commas between elements are counted inside the
        // brackets alone, and a null or empty array prints as [].
        TextWriter.State tw_parameters__tw_compoundstate = wr.push("[", false);
        if (parameters != null) {
            foreach(KeyValuePair elm in parameters) {
                wr.newfield();
                elm.dump(wr);
            }
        }
        wr.pop("]", tw_parameters__tw_compoundstate);
        wr.pop(")", __tw_compoundstate);
    }
}
}
