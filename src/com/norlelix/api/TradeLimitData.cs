/*
 * Bundles risk data: clDataID, four arrays of limit, state, hierarchy and rate records, a count of
 * messages still to come and a snapshot flag, and moves it to and from a ProtoByteBuffer. Each
 * array goes out as a count followed by its elements in order, each written by the element's own
 * serialize and read back by its own deserialize, so the element types decide most of the layout.
 * Equals compares the arrays element by element and GetHashCode folds in each element's hash in
 * index order. Like TradeLimit it has no message ID and is written without a header.
 */
using System;
using System.Text;

namespace com.norlelix.api {
public sealed class TradeLimitData : IMessage {
    public string clDataID;
    public TradeLimit[] groupLimits;      // type= TradeLimit...Max 2^16 - 1 occurrences
    public TradeState[] groupStates;      // type= TradeState...Max 2^16 - 1 occurrences
    public TradeHierarchy[] userHierarchy;      // type= TradeHierarchy...Max 2^16 - 1 occurrences
    public MarketRate[] marketRates;      // type= MarketRate...Max 2^16 - 1 occurrences
    /// <summary>
    /// numRemainingMessages and isSnapshot are carried as a plain int and bool; no method here
    /// checks or acts on them.
    /// </summary>
    public int numRemainingMessages;
    public bool isSnapshot;

    /// <summary>
    /// -1, as for TradeLimit: serialize writes no header, so the data travels inside an enclosing
    /// message.
    /// </summary>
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

    /// <summary>
    /// Same pattern as TradeLimit.Equals: a reference match returns true, and a null or other-typed
    /// rhs ends at false.
    /// </summary>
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
            // StructuralEqualityComparer counts two null arrays as equal and null against an array
            // as unequal; otherwise lengths must match and elements must be Equals-equal at each
            // index. So a null array does not equal an empty one, though serialize writes both as
            // count 0.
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

    /// <summary>
    /// Folds clDataID, every element of each array in index order, then the two scalars, as ret = 5
    /// * ret + hash. A null array adds nothing, like an empty one. Example: all else null or empty,
    /// numRemainingMessages 2 and isSnapshot true give 2 and then 11.
    /// </summary>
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
        // The count written by putLength sizes the array, which is then filled in order; a count
        // of 0 gives an empty array, never null.
        var groupLimitsLen = buffer.getLength();
        groupLimits = new TradeLimit[groupLimitsLen];
        for (int i = 0; i < groupLimitsLen; ++i) {
            // Each element starts from its parameterless constructor and is then filled from the
            // buffer; for TradeLimit this overwrites the MARKET default.
            var tmp = new TradeLimit();
            tmp.deserialize(buffer);
            groupLimits[i] = tmp;
        }
        var groupStatesLen = buffer.getLength();
        groupStates = new TradeState[groupStatesLen];
        for (int i = 0; i < groupStatesLen; ++i) {
            var tmp = new TradeState();
            tmp.deserialize(buffer);
            groupStates[i] = tmp;
        }
        var userHierarchyLen = buffer.getLength();
        userHierarchy = new TradeHierarchy[userHierarchyLen];
        for (int i = 0; i < userHierarchyLen; ++i) {
            var tmp = new TradeHierarchy();
            tmp.deserialize(buffer);
            userHierarchy[i] = tmp;
        }
        var marketRatesLen = buffer.getLength();
        marketRates = new MarketRate[marketRatesLen];
        for (int i = 0; i < marketRatesLen; ++i) {
            var tmp = new MarketRate();
            tmp.deserialize(buffer);
            marketRates[i] = tmp;
        }
        numRemainingMessages = buffer.getInt();
        isSnapshot = buffer.getBoolean();
    }

    public void serialize(ProtoByteBuffer buffer) {
        buffer.putString(clDataID);
        // A null array is sent with count 0 and no elements, so the reader's count still matches
        // what follows.
        if (groupLimits == null) {
            buffer.putLength(0);
        } else {
            // The count is cast to ushort, which holds 0 to 65535.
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
        // The two scalars come after all four arrays, in the order deserialize reads them.
        buffer.putInt(numRemainingMessages);
        buffer.putBoolean(isSnapshot);
    }

    public override string ToString() {
        StringBuilder ret_ = new StringBuilder();
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw("<TradeLimitData ");
        dump(wr);
        wr.write_raw(">");

        return ret_.ToString();
    }

    /// <summary>
    /// Each array prints between [ and ], every element through its own dump after newfield; a null
    /// array prints as an empty pair, like an empty one.
    /// </summary>
    public void dump(TextWriter wr) {
        TextWriter.State state = wr.push("(", false);

        wr.newfield();
        wr.write_raw("clDataID=");
        wr.write<string>(clDataID);

        wr.newfield();
        wr.write_raw("groupLimits=");

        TextWriter.State groupLimitsState = wr.push("[", false);
        if (groupLimits != null) {
            foreach (var item in groupLimits) {
                wr.newfield();
                item.dump(wr);
            }
        }
        wr.pop("]", groupLimitsState);

        wr.newfield();
        wr.write_raw("groupStates=");

        TextWriter.State groupStatesState = wr.push("[", false);
        if (groupStates != null) {
            foreach (var item in groupStates) {
                wr.newfield();
                item.dump(wr);
            }
        }
        wr.pop("]", groupStatesState);

        wr.newfield();
        wr.write_raw("userHierarchy=");

        TextWriter.State userHierarchyState = wr.push("[", false);
        if (userHierarchy != null) {
            foreach (var item in userHierarchy) {
                wr.newfield();
                item.dump(wr);
            }
        }
        wr.pop("]", userHierarchyState);

        wr.newfield();
        wr.write_raw("marketRates=");

        TextWriter.State marketRatesState = wr.push("[", false);
        if (marketRates != null) {
            foreach (var item in marketRates) {
                wr.newfield();
                item.dump(wr);
            }
        }
        wr.pop("]", marketRatesState);

        wr.newfield();
        wr.write_raw("numRemainingMessages=");
        wr.write<int>(numRemainingMessages);

        wr.newfield();
        wr.write_raw("isSnapshot=");
        wr.write<bool>(isSnapshot);

        wr.pop(")", state);
    }
}
}
