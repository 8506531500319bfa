/*
 * Frames a list of APIFeed entries as a protocol message with type ID 64006. Serialize writes a
 * length prefix followed by the encoding of each feed. Deserialize builds a fresh array,
 * constructing and reading one APIFeed for each counted entry.
 */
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
        return ID;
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
            // Feeds are compared in order with their own Equals; null and an empty array are
            // unequal here.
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
                // Every element must be non-null, here and in serialize and dump, because each one
                // is dereferenced without a check.
                ret = 5 * ret + feedsList[i].GetHashCode();
            }
        }

        return ret;
    }

    // Deserializers
    public void deserialize(ProtoByteBuffer buffer) {
        // The count prefix decides how many feeds are read, and each feed consumes its own bytes
        // from the buffer in turn.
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
            // A null list goes out as a zero count and comes back as an empty array.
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
        TextWriter wr = new TextWriter(ret_, true);

        wr.write_raw("<ConfigMessage ");
        dump(wr);
        wr.write_raw(">");

        return ret_.ToString();
    }

    public void dump(TextWriter wr) {
        TextWriter.State state = wr.push("(", false);

        wr.newfield();
        wr.write_raw("feedsList=");

        TextWriter.State listState = wr.push("[", false);
        if (feedsList != null) {
            foreach (var item in feedsList) {
                wr.newfield();
                // Each feed writes its own nested dump inside the list brackets.
                item.dump(wr);
            }
        }
        wr.pop("]", listState);

        wr.pop(")", state);
    }
}
}
