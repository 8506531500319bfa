/*
 * Holds one order's fields (name, two IDs, three timestamps, a feed ID and a list of KeyValuePair
 * parameters) and converts them to and from a ProtoByteBuffer and a text dump. serialize and
 * deserialize walk the fields in the same fixed order, so the byte layout is that order and the
 * two methods must change together. The type writes no message header of its own. In this document
 * it travels as the body of ComplexOrderMessage, which supplies the header. Equals and GetHashCode
 * cover every field, including each parameter.
 */
using System;
using System.Text;
using System.IO;

namespace com.norlelix.api {
    public sealed class ComplexOrder : IMessage {
        public String orderName;
        public long orderID;
        public String clOrdID;
        public long timeApiClient;
        public long timeApiServer;
        public long timeHandler;
        public int feedID;
        /// <summary>
        /// Sent as a length prefix followed by each entry; a null array is written as length 0, and
        /// deserialize always builds a non-null array, so null comes back as an empty array.
        /// </summary>
        public KeyValuePair[] parameters;

        public ComplexOrder() {
        }

        /// <summary>
        /// Reads the fields from the buffer's current position, in the order serialize writes them.
        /// </summary>
        public ComplexOrder(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }

        public ComplexOrder(String orderName, long orderID, String clOrdID, long timeApiClient, long timeApiServer, long timeHandler, int feedID, KeyValuePair[] parameters) {
            this.orderName = orderName;
            this.orderID = orderID;
            this.clOrdID = clOrdID;
            this.timeApiClient = timeApiClient;
            this.timeApiServer = timeApiServer;
            this.timeHandler = timeHandler;
            this.feedID = feedID;
            this.parameters = parameters;
        }

        /// <summary>
        /// Returns -1 rather than a message ID, because the header and its ID are written by
        /// ComplexOrderMessage.
        /// </summary>
        public int getMsgType() {
            return -1;
        }

        public override bool Equals(object rhs) {
            if (System.Object.ReferenceEquals(this, rhs)) {
                return true;
            }

            ComplexOrder temp = null;
            // A null rhs casts to null, and an object of another type throws and is caught; either
            // way temp stays null and the method returns false.
            try {
                temp = (ComplexOrder) rhs;
            } catch (InvalidCastException) {
                // field is not compatible, so what is passed is not equal
            }

            if (temp != null) {
                // The reference test passes when both are null or the same string; otherwise a
                // null on this side, or differing text, makes the objects unequal.
                if (orderName != temp.orderName && (orderName == null || !orderName.Equals(temp.orderName))) {
                    return false;
                }
                if (orderID != temp.orderID) {
                    return false;
                }
                if (clOrdID != temp.clOrdID && (clOrdID == null || !clOrdID.Equals(temp.clOrdID))) {
                    return false;
                }
                if (timeApiClient != temp.timeApiClient) {
                    return false;
                }
                if (timeApiServer != temp.timeApiServer) {
                    return false;
                }
                if (timeHandler != temp.timeHandler) {
                    return false;
                }
                if (feedID != temp.feedID) {
                    return false;
                }
                // Compares the arrays element by element with each KeyValuePair's Equals; two null
                // arrays are equal, but a null array and an empty one are not.
                if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(parameters, temp.parameters)) {
                    return false;
                }
                
                return true;
            }
            return false;
        }

        public override int GetHashCode() {
            // Each field is folded in as hash = 5 * hash + value; null strings and a null array
            // skip their step.
            int hash = 0;

            if (orderName != null) {
                hash = 5 * hash + orderName.GetHashCode();
            }
            // The cast keeps only the low 32 bits, so an orderID of 4294967301 (2^32 + 5)
            // contributes 5, the same as an orderID of 5.
            hash = 5 * hash + (int) orderID;
            if (clOrdID != null) {
                hash = 5 * hash + clOrdID.GetHashCode();
            }
            hash = 5 * hash + (int) timeApiClient;
            hash = 5 * hash + (int) timeApiServer;
            hash = 5 * hash + (int) timeHandler;
            hash = 5 * hash + feedID;
            if (parameters != null) {
                for (int i = 0; i < parameters.Length; ++i) {
                    hash = 5 * hash + parameters[i].GetHashCode();
                }
            }
            
            return hash;
        }

        /// <summary>
        /// Overwrites every field, including replacing parameters with a new array, so a reused
        /// instance keeps nothing from its previous contents.
        /// </summary>
        public void deserialize(ProtoByteBuffer buffer) {
            orderName = buffer.getString();
            orderID = buffer.getLong();
            clOrdID = buffer.getString();
            timeApiClient = buffer.getLong();
            timeApiServer = buffer.getLong();
            timeHandler = buffer.getLong();
            feedID = buffer.getInt();
            {
                // Reads the count written by putLength, then that many KeyValuePair records, each
                // consuming its own bytes from the buffer.
                int length = buffer.getLength();
                parameters = new KeyValuePair[length];
                for (int _i = 0; _i < length; ++_i) {
                    KeyValuePair _v = new KeyValuePair();
                    _v.deserialize(buffer);
                    parameters[_i] = _v;
                }
            }
        }

        /// <summary>
        /// Appends at the buffer's current position without clearing it or writing a header; the
        /// enclosing message does both.
        /// </summary>
        public void serialize(ProtoByteBuffer buffer) {
            buffer.putString(orderName);
            buffer.putLong(orderID);
            buffer.putString(clOrdID);
            buffer.putLong(timeApiClient);
            buffer.putLong(timeApiServer);
            buffer.putLong(timeHandler);
            buffer.putInt(feedID);
            // Writing length 0 for null keeps the layout readable, because deserialize always
            // expects a count at this point.
            if (parameters == null) {
                buffer.putLength(0);
            } else {
                // The count is cast to ushort before it is written.
                buffer.putLength((ushort) parameters.Length);
                for (int _i = 0; _i != parameters.Length; ++_i) {
                    parameters[_i].serialize(buffer);
                }
            }
        }

        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            // Builds the text form "<ComplexOrder (...)>" in memory, using the same dump that
            // nested messages call.
            TextWriter writer = new TextWriter(sb, true, 0);
            writer.write_raw("<ComplexOrder ");
            dump(writer);
            writer.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr) {
            {
                // push opens "(" and returns the state that pop needs to close it; pops must run
                // in reverse order, so the inner "[" is closed before ")".
                TextWriter.State _g = wr.push("(", false);
                {
                    
                    // newfield is called before every field, including the first, and the writer
                    // handles what goes between fields.
                    wr.newfield();
                    wr.write_raw("orderName=");
                    wr.write(orderName);
                    
                    wr.newfield();
                    wr.write_raw("orderID=");
                    wr.write(orderID);
                    
                    wr.newfield();
                    wr.write_raw("clOrdID=");
                    wr.write(clOrdID);
                    
                    wr.newfield();
                    wr.write_raw("timeApiClient=");
                    wr.write(timeApiClient);
                    
                    wr.newfield();
                    wr.write_raw("timeApiServer=");
                    wr.write(timeApiServer);
                    
                    wr.newfield();
                    wr.write_raw("timeHandler=");
                    wr.write(timeHandler);
                    
                    wr.newfield();
                    wr.write_raw("feedID=");
                    wr.write(feedID);
                    
                    wr.newfield();
                    wr.write_raw("parameters=");
                    {
                        TextWriter.State _h = wr.push("[", false);
                        {
                            // A null array prints as an empty "[]", the same as an empty array.
                            if (parameters != null) {
                                foreach (KeyValuePair _v in parameters) {
                                    wr.newfield();
                                    _v.dump(wr);
                                }
                            }
                        }
                        wr.pop("]", _h);
                    }
                }
                wr.pop(")", _g);
            }
        }
    }
}
