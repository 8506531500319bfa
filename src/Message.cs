using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;

namespace com.norlelix.api {
public sealed class ConfigMessage : IMessage {
    public APIFeed[] feedsList;      // type= APIFeed...Max 2^16 - 1 occurrences

    public const ushort ID = 64006;

    public int getMsgType() {
        return 64006;
    }

    public ConfigMessage() {
    }

    public ConfigMessage(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    public ConfigMessage(APIFeed[] feedsList) {
        this.feedsList = feedsList;
    }

    public override bool Equals(object rhs) {
        if (this == rhs) {
            return true;
        }
        ConfigMessage rhs_ = null;
        try {
            rhs_ = (ConfigMessage) rhs;
        } catch (InvalidCastException) {
        }

        if (rhs_ != null) {
            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(feedsList, rhs_.feedsList)) {
                return false;
            }

            return true;
        }
        return false;
    }

    public override int GetHashCode() {
        int ret = 0;

        if (feedsList != null) {
            for (int i = 0; i < feedsList.Length; ++i) {
                ret = 5 * ret + feedsList[i].GetHashCode();
            }
        }

        return ret;
    }

    // Deserializers
    public void deserialize(ProtoByteBuffer buffer) {
        var tmpLen = buffer.getLength();
        feedsList = new APIFeed[tmpLen];
        for (int i = 0; i < tmpLen; ++i) {
            var tmp = new APIFeed();
            tmp.deserialize(buffer);
            feedsList[i] = tmp;
        }
    }

    public void serialize(ProtoByteBuffer buffer) {
        buffer.clear();
        buffer.initializeMessage(ID);
        if (feedsList == null) {
            buffer.putLength(0);
        } else {
            buffer.putLength((ushort)feedsList.Length);
            for (int i = 0; i < feedsList.Length; ++i) {
                feedsList[i].serialize(buffer);
            }
        }
        buffer.finalizeMessage();
    }

    public override string ToString() {
        StringBuilder ret_ = new StringBuilder();
        string prefix_ = "<ConfigMessage ";
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw(prefix_);
        dump(wr);
        wr.write_raw(">");

        return ret_.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State state_0 = wr.push("(", false);

        wr.newfield();
        wr.write_raw("feedsList=");

        TextWriter.State state_1 = wr.push("[", false);
        if (feedsList != null) {
            foreach (var item_0 in feedsList) {
                wr.newfield();
                item_0.dump(wr);
            }
        }
        wr.pop("]", state_1);

        wr.pop(")", state_0);
    }
}

public sealed class UserSequenceID : IMessage {
    public int userID;
    public int sequenceID;

    public int getMsgType() {
        return -1;
    }

    public UserSequenceID() {
    }

    public UserSequenceID(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    public UserSequenceID(int userID, int sequenceID) {
        this.userID = userID;
        this.sequenceID = sequenceID;
    }

    public override bool Equals(object rhs) {
        if (this == rhs) {
            return true;
        }
        UserSequenceID rhs_ = null;
        try {
            rhs_ = (UserSequenceID) rhs;
        } catch (InvalidCastException) {
        }

        if (rhs_ != null) {
            if (userID != rhs_.userID) {
                return false;
            }
            if (sequenceID != rhs_.sequenceID) {
                return false;
            }
            return true;
        }
        return false;
    }

    public override int GetHashCode() {
        int ret = 0;
        ret = 5 * ret + userID;
        ret = 5 * ret + sequenceID;

        return ret;
    }

    // Deserializers
    public void deserialize(ProtoByteBuffer buffer) {
        userID = buffer.getInt();
        sequenceID = buffer.getInt();
    }

    public void serialize(ProtoByteBuffer buffer) {
        buffer.putInt(userID);
        buffer.putInt(sequenceID);
    }

    public override string ToString() {
        StringBuilder ret_ = new StringBuilder();
        string prefix_ = "<UserSequenceID ";
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw(prefix_);
        dump(wr);
        wr.write_raw(">");

        return ret_.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State state_0 = wr.push("(", true);

        wr.newfield();
        wr.write_raw("userID=");
        wr.write<int>(userID);

        wr.newfield();
        wr.write_raw("sequenceID=");
        wr.write<int>(sequenceID);

        wr.pop(")", state_0);
    }
}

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
        ret = 5 * ret + (int)settlTime;
        if (rate != null) {
            ret = 5 * ret + rate.GetHashCode();
        }

        return ret;
    }

    // Deserializers
    public void deserialize(ProtoByteBuffer buffer) {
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
        string prefix_ = "<MarketRate ";
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw(prefix_);
        dump(wr);
        wr.write_raw(">");

        return ret_.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State state_0 = wr.push("(", true);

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

        wr.pop(")", state_0);
    }
}

public sealed class TradeLimitData : IMessage {
    public string clDataID;
    public TradeLimit[] groupLimits;      // type= TradeLimit...Max 2^16 - 1 occurrences
    public TradeState[] groupStates;      // type= TradeState...Max 2^16 - 1 occurrences
    public TradeHierarchy[] userHierarchy;      // type= TradeHierarchy...Max 2^16 - 1 occurrences
    public MarketRate[] marketRates;      // type= MarketRate...Max 2^16 - 1 occurrences
    public int numRemainingMessages;
    public bool isSnapshot;

    public int getMsgType() {
        return -1;
    }

    public TradeLimitData() {
    }

    public TradeLimitData(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    public TradeLimitData(string clDataID, TradeLimit[] groupLimits, TradeState[] groupStates, TradeHierarchy[] userHierarchy, MarketRate[] marketRates, int numRemainingMessages, bool isSnapshot) {
        this.clDataID = clDataID;
        this.groupLimits = groupLimits;
        this.groupStates = groupStates;
        this.userHierarchy = userHierarchy;
        this.marketRates = marketRates;
        this.numRemainingMessages = numRemainingMessages;
        this.isSnapshot = isSnapshot;
    }

    public override bool Equals(object rhs) {
        if (this == rhs) {
            return true;
        }
        TradeLimitData rhs_ = null;
        try {
            rhs_ = (TradeLimitData) rhs;
        } catch (InvalidCastException) {
        }

        if (rhs_ != null) {
            if (clDataID != rhs_.clDataID && (clDataID == null || !clDataID.Equals(rhs_.clDataID))) {
                return false;
            }
            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(groupLimits, rhs_.groupLimits)) {
                return false;
            }
            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(groupStates, rhs_.groupStates)) {
                return false;
            }
            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(userHierarchy, rhs_.userHierarchy)) {
                return false;
            }
            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(marketRates, rhs_.marketRates)) {
                return false;
            }
            if (numRemainingMessages != rhs_.numRemainingMessages) {
                return false;
            }
            if (isSnapshot != rhs_.isSnapshot) {
                return false;
            }

            return true;
        }
        return false;
    }

    public override int GetHashCode() {
        int ret = 0;

        if (clDataID != null) {
            ret = 5 * ret + clDataID.GetHashCode();
        }

        if (groupLimits != null) {
            for (int i = 0; i < groupLimits.Length; ++i) {
                ret = 5 * ret + groupLimits[i].GetHashCode();
            }
        }

        if (groupStates != null) {
            for (int i = 0; i < groupStates.Length; ++i) {
                ret = 5 * ret + groupStates[i].GetHashCode();
            }
        }

        if (userHierarchy != null) {
            for (int i = 0; i < userHierarchy.Length; ++i) {
                ret = 5 * ret + userHierarchy[i].GetHashCode();
            }
        }

        if (marketRates != null) {
            for (int i = 0; i < marketRates.Length; ++i) {
                ret = 5 * ret + marketRates[i].GetHashCode();
            }
        }
        ret = 5 * ret + numRemainingMessages;
        ret = 5 * ret + (isSnapshot ? 1 : 0);

        return ret;
    }

    // Deserializers
    public void deserialize(ProtoByteBuffer buffer) {
        clDataID = buffer.getString();
        var tmpLen = buffer.getLength();
        groupLimits = new TradeLimit[tmpLen];
        for (int i = 0; i < tmpLen; ++i) {
            var tmp = new TradeLimit();
            tmp.deserialize(buffer);
            groupLimits[i] = tmp;
        }
        var tmpLen_ = buffer.getLength();
        groupStates = new TradeState[tmpLen_];
        for (int i = 0; i < tmpLen_; ++i) {
            var tmp = new TradeState();
            tmp.deserialize(buffer);
            groupStates[i] = tmp;
        }
        var tmpLen__ = buffer.getLength();
        userHierarchy = new TradeHierarchy[tmpLen__];
        for (int i = 0; i < tmpLen__; ++i) {
            var tmp = new TradeHierarchy();
            tmp.deserialize(buffer);
            userHierarchy[i] = tmp;
        }
        var tmpLen___ = buffer.getLength();
        marketRates = new MarketRate[tmpLen___];
        for (int i = 0; i < tmpLen___; ++i) {
            var tmp = new MarketRate();
            tmp.deserialize(buffer);
            marketRates[i] = tmp;
        }
        numRemainingMessages = buffer.getInt();
        isSnapshot = buffer.getBoolean();
    }

    public void serialize(ProtoByteBuffer buffer) {
        buffer.putString(clDataID);
        if (groupLimits == null) {
            buffer.putLength(0);
        } else {
            buffer.putLength((ushort)groupLimits.Length);
            for (int i = 0; i < groupLimits.Length; ++i) {
                groupLimits[i].serialize(buffer);
            }
        }

        if (groupStates == null) {
            buffer.putLength(0);
        } else {
            buffer.putLength((ushort)groupStates.Length);
            for (int i = 0; i < groupStates.Length; ++i) {
                groupStates[i].serialize(buffer);
            }
        }

        if (userHierarchy == null) {
            buffer.putLength(0);
        } else {
            buffer.putLength((ushort)userHierarchy.Length);
            for (int i = 0; i < userHierarchy.Length; ++i) {
                userHierarchy[i].serialize(buffer);
            }
        }

        if (marketRates == null) {
            buffer.putLength(0);
        } else {
            buffer.putLength((ushort)marketRates.Length);
            for (int i = 0; i < marketRates.Length; ++i) {
                marketRates[i].serialize(buffer);
            }
        }
        buffer.putInt(numRemainingMessages);
        buffer.putBoolean(isSnapshot);
    }

    public override string ToString() {
        StringBuilder ret_ = new StringBuilder();
        string prefix_ = "<TradeLimitData ";
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw(prefix_);
        dump(wr);
        wr.write_raw(">");

        return ret_.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State state_0 = wr.push("(", false);

        wr.newfield();
        wr.write_raw("clDataID=");
        wr.write<string>(clDataID);

        wr.newfield();
        wr.write_raw("groupLimits=");

        TextWriter.State state_1 = wr.push("[", false);
        if (groupLimits != null) {
            foreach (var item_0 in groupLimits) {
                wr.newfield();
                item_0.dump(wr);
            }
        }
        wr.pop("]", state_1);

        wr.newfield();
        wr.write_raw("groupStates=");

        TextWriter.State state_2 = wr.push("[", false);
        if (groupStates != null) {
            foreach (var item_1 in groupStates) {
                wr.newfield();
                item_1.dump(wr);
            }
        }
        wr.pop("]", state_2);

        wr.newfield();
        wr.write_raw("userHierarchy=");

        TextWriter.State state_3 = wr.push("[", false);
        if (userHierarchy != null) {
            foreach (var item_2 in userHierarchy) {
                wr.newfield();
                item_2.dump(wr);
            }
        }
        wr.pop("]", state_3);

        wr.newfield();
        wr.write_raw("marketRates=");

        TextWriter.State state_4 = wr.push("[", false);
        if (marketRates != null) {
            foreach (var item_3 in marketRates) {
                wr.newfield();
                item_3.dump(wr);
            }
        }
        wr.pop("]", state_4);

        wr.newfield();
        wr.write_raw("numRemainingMessages=");
        wr.write<int>(numRemainingMessages);

        wr.newfield();
        wr.write_raw("isSnapshot=");
        wr.write<bool>(isSnapshot);

        wr.pop(")", state_0);
    }
}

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
        ret = 5 * ret + marketID;
        ret = 5 * ret + feedID;

        return ret;
    }

    // Deserializers
    public void deserialize(ProtoByteBuffer buffer) {
        marketID = buffer.getInt();
        feedID = buffer.getInt();
    }

    public void serialize(ProtoByteBuffer buffer) {
        buffer.putInt(marketID);
        buffer.putInt(feedID);
    }

    public override string ToString() {
        StringBuilder ret_ = new StringBuilder();
        string prefix_ = "<FeedMarketID ";
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw(prefix_);
        dump(wr);
        wr.write_raw(">");

        return ret_.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State state_0 = wr.push("(", true);

        wr.newfield();
        wr.write_raw("marketID=");
        wr.write<int>(marketID);

        wr.newfield();
        wr.write_raw("feedID=");
        wr.write<int>(feedID);

        wr.pop(")", state_0);
    }
}
}
