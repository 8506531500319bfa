/*
 * Pairs a market id with a feed id as a nested structure. getMsgType returns -1, and serialize
 * appends the two ints at the current buffer position without clearing or framing. On the wire
 * marketID comes before feedID, the reverse of the feed-then-market order used by CancelQuote and
 * MFMassQuote.
 */
using System;
using System.Text;

namespace com.norlelix.api {
public sealed class FeedMarketID : IMessage {
    public int marketID;
    public int feedID;

    public int getMsgType() {
        return -1;
    }

    public FeedMarketID() {
    }

    public FeedMarketID(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    public FeedMarketID(int marketID, int feedID) {
        this.marketID = marketID;
        this.feedID = feedID;
    }

    public override bool Equals(object rhs) {
        if (this == rhs) {
            return true;
        }
        FeedMarketID rhs_ = null;
        try {
            rhs_ = (FeedMarketID) rhs;
        } catch (InvalidCastException) {
        }

        if (rhs_ != null) {
            if (marketID != rhs_.marketID) {
                return false;
            }
            if (feedID != rhs_.feedID) {
                return false;
            }
            return true;
        }
        return false;
    }

    public override int GetHashCode() {
        int ret = 0;
        // Order matters: marketID 2 and feedID 3 give 5 * 2 + 3 = 13, while 3 and 2 give 17.
        ret = 5 * ret + marketID;
        ret = 5 * ret + feedID;

        return ret;
    }

    // Deserializers
    public void deserialize(ProtoByteBuffer buffer) {
        // Reads back in the order serialize writes, market first.
        marketID = buffer.getInt();
        feedID = buffer.getInt();
    }

    public void serialize(ProtoByteBuffer buffer) {
        buffer.putInt(marketID);
        buffer.putInt(feedID);
    }

    public override string ToString() {
        StringBuilder ret_ = new StringBuilder();
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw("<FeedMarketID ");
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
        wr.write_raw("feedID=");
        wr.write<int>(feedID);

        wr.pop(")", state);
    }
}
}
