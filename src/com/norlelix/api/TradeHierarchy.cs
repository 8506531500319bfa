/*
 * Pairs a user name with an array of group name strings and moves them through a ProtoByteBuffer
 * as the name, then a count, then each group name. Equals compares the name by value and the array
 * element by element. ToString prints, for example, "<TradeHierarchy (userName=u, groupNames=[a,
 * b])>".
 */
using System;

namespace com.norlelix.api {
/**
 * Object for holding user group membership data.
 */
public sealed class TradeHierarchy : IMessage {
    public string              userName;
    public string[] groupNames;

    public int getMsgType() {return -1; }

    /**
     * Default no-argument constructor.
     */
    public TradeHierarchy() {
    }

    /**
     * Create an instance, and populate from the buffer.
     */
    public TradeHierarchy(ProtoByteBuffer buffer) {
        deserialize(buffer);
    }

    /**
     * Field-by-field constructor.
     */
    public TradeHierarchy(string userName, string[] groupNames) {
        this.userName = userName;
        this.groupNames = groupNames;
    }

    /**
     * Checks for equality between fields.
     */
    public override bool Equals(object rhs) {
        if (ReferenceEquals(this, rhs))
            return true;
        TradeHierarchy o = null;
        try {o = (TradeHierarchy) rhs;}
        catch(InvalidCastException) {/* ignore */}

        if (o != null) {
            if (userName != o.userName && (userName == null || !userName.Equals(o.userName)))
                return false;
            // The arrays are compared element by element; two null arrays are equal, but a null
            // array and an empty one are not.
            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(groupNames, o.groupNames))
                return false;
            return true;
        }
        return false;
    }

    /**
     * Calculates a hashcode based on fields.
     */
    public override int GetHashCode() {
        // Folds the name first, then each group string, as 5*result + hash, with overflow
        // wrapping. A null name or a null array is skipped.
        int result = 0;
        if (userName != null)
            result = 5*result + userName.GetHashCode();
        if (groupNames != null) {
            for (int i=0; i < groupNames.Length; i++)
                result = 5*result + groupNames[i].GetHashCode();
        }
        return result;
    }

    /**
     * Deserializes from the byte-buffer. Clears out any existing values.
     */
    public void deserialize(ProtoByteBuffer buffer) {
        userName = buffer.getString();
        // A count of 0 gives an empty array, so a null array written by serialize comes back
        // empty.
        int tmp_groupNames_length = buffer.getLength();
        groupNames = new string[tmp_groupNames_length];
        for(int i=0; i < tmp_groupNames_length; i++) {
            groupNames[i] = buffer.getString();
        }
    }

    /**
     * Serializes into the byte-buffer.
     */
    public void serialize(ProtoByteBuffer buffer) {
        buffer.putString(userName);
        if (groupNames == null) {
            buffer.putLength(0);
        } else {
            // The count is cast to UInt16, whose range is 0 to 65535.
            buffer.putLength((System.UInt16) this.groupNames.Length);
            for(int i=0; i < groupNames.Length; i++) {
                buffer.putString(groupNames[i]);
            }
        }
    }

    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        TextWriter wr = new TextWriter(sb, true, 0);
        wr.write_raw("<TradeHierarchy ");
        dump(wr);
        wr.write_raw(">");
        return sb.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State __tw_compoundstate = wr.push("(", false);
        wr.newfield();
        wr.write_raw("userName=");
        wr.write<string>(userName);
        wr.newfield();
        wr.write_raw("groupNames=");
        // The nested push gives the list its own comma state, so "a, b" inside the brackets does
        // not disturb the field separators around it.
        TextWriter.State tw_groupNames__tw_compoundstate = wr.push("[", false);
        if (groupNames != null) {
            foreach(string elm in groupNames) {
                wr.newfield();
                wr.write<string>(elm);
            }
        }
        wr.pop("]", tw_groupNames__tw_compoundstate);
        wr.pop(")", __tw_compoundstate);
    }
}
}
