/*
 * Holds one rate for a market and settlement time, and moves it to and from a ProtoByteBuffer as a
 * fixed field sequence: marketID as a big-endian int32, settlTime as an int64, then rate as a
 * length-prefixed UTF-8 string. That makes 16 bytes plus the string's bytes. serialize writes no
 * message header of its own and getMsgType returns -1, so these fields sit inside a body framed
 * elsewhere. Equals, GetHashCode and dump each walk the same three fields.
 */
using System;
using System.Text;

namespace com.norlelix.api {
public sealed class MarketRate : IMessage {
    public int marketID;
    public long settlTime;
    public MFDecimal rate;

    public int getMsgType() {
        return -1;
    }

    public MarketRate() {
    }

    public MarketRate(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    public MarketRate(int marketID, long settlTime, MFDecimal rate) {
        this.marketID = marketID;
        this.settlTime = settlTime;
        this.rate = rate;
    }

    /// <summary>
    /// Casting null yields null, and a wrong type throws InvalidCastException, which is swallowed,
    /// so both cases leave rhs_ null and return false.
    /// </summary>
    public override bool Equals(object rhs) {
        if (this == rhs) {
            return true;
        }
        MarketRate rhs_ = null;
        try {
            rhs_ = (MarketRate) rhs;
        } catch (InvalidCastException) {
        }

        if (rhs_ != null) {
            if (marketID != rhs_.marketID) {
                return false;
            }
            if (settlTime != rhs_.settlTime) {
                return false;
            }
            // rate matches when both sides hold the same object, both null included, or when
            // MFDecimal.Equals agrees; a null rate here against a non-null one fails.
            if ((object)rate != (object)rhs_.rate && (rate == null || !rate.Equals(rhs_.rate))) {
                return false;
            }

            return true;
        }
        return false;
    }

    public override int GetHashCode() {
        int ret = 0;
        ret = 5 * ret + marketID;
        // The cast keeps only the low 32 bits of settlTime; e.g. marketID 2, settlTime 3 and a
        // null rate give 5*2+3 = 13.
        ret = 5 * ret + (int)settlTime;
        if (rate != null) {
            ret = 5 * ret + rate.GetHashCode();
        }

        return ret;
    }

    // Deserializers
    public void deserialize(ProtoByteBuffer buffer) {
        // Reads in exactly the order serialize writes; a read past the buffer limit throws, and
        // the fields read before it stay overwritten.
        marketID = buffer.getInt();
        settlTime = buffer.getLong();
        rate = buffer.getMFDecimal();
    }

    public void serialize(ProtoByteBuffer buffer) {
        buffer.putInt(marketID);
        buffer.putLong(settlTime);
        buffer.putMFDecimal(rate);
    }

    public override string ToString() {
        StringBuilder ret_ = new StringBuilder();
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw("<MarketRate ");
        dump(wr);
        wr.write_raw(">");

        return ret_.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State state = wr.push("(", true);

        wr.newfield();
        wr.write_raw("marketID=");
        wr.write<int>(marketID);

        wr.newfield();
        wr.write_raw("settlTime=");
        wr.write<long>(settlTime);

        wr.newfield();
        wr.write_raw("rate=");
        if (rate != null) {
            wr.write_raw(rate.ToString());
        } else {
            wr.write_raw("null");
        }

        wr.pop(")", state);
    }
}
}
