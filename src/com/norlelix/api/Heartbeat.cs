namespace com.norlelix.api {
    /**
     * <summary>
     *      A heartbeat message which indicates the server is alive.
     * </summary>
     */
    public sealed class Heartbeat : IMessage {
        public long timeApiServer;
        public int[] activeFeeds;
        /// <summary>
        /// Returns -1 because it has no message ID; serialize appends to the buffer without
        /// clearing or framing it.
        /// </summary>
        public int getMsgType() { return -1; }

        /**
         * <summary>
         *      Constructs the Heartbeat using the default values for the fields.
        */
        public Heartbeat() {
        }

        /**
         * <summary>
         *      Deserializes the Heartbeat using a ProtoByteBuffer
         *  </summary>
         *  <param name="buffer">
         *      The ProtoByteBuffer to use to deserialize the message
         *  </param>
         */
        public Heartbeat(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }

        /**
         * <summary>
         *      Accessor for the Heartbeat
         *  </summary>
         *  <param name="timeApiServer">the long to use as the contents</param>
         *  <param name="activeFeeds">the int[] to use as the contents</param>
         */
        public Heartbeat(long timeApiServer, int[] activeFeeds) {
            this.timeApiServer = timeApiServer;
            // Stores the caller's array reference, not a copy, so later changes to that array show
            // in this message.
            this.activeFeeds = activeFeeds;
        }

            /**
         * <summary>Standard Equals()</summary>
         * <returns>true if both objects are the same</returns>
         */
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }

            Heartbeat r = null;
            try {
                r = (Heartbeat)(rhs);
            }
            catch (System.InvalidCastException) {
                // DO NOTHING
            }
            if (r != null) {

                if (this.timeApiServer != r.timeApiServer) {
                    return false;
                }

                // Compares element by element; two null arrays are equal, but null and an empty
                // array are not.
                if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.activeFeeds, r.activeFeeds)) {
                    return false;
                }

                return true;
            }
            return false;
        }
        /**
         * <summary>Standard Hashing algorithm</summary>
         * <returns>hash value of member fields of this message</returns>
         */
        public override int GetHashCode() {
            int hash = 0;

            // The cast keeps only the low 32 bits of the long. E.g. timeApiServer 10 and feeds {1,
            // 2}: 5*10+1 = 51, then 5*51+2 = 257. Null and empty arrays hash alike.
            hash = 5 * hash + (int)this.timeApiServer;
            if (this.activeFeeds != null) {
                for (int i = 0; ((this.activeFeeds != null) && (i < this.activeFeeds.Length)); ++i) {
                    hash = 5 * hash + this.activeFeeds[i];
                }
            }

            return hash;
        }

        /**
         * <summary>
         *      Populates the fields of this message by deserializing a 
         *      ProtoByteBuffer.
         * </summary>
         * <param name="buffer">The ProtoByteBuffer used to deserialize the fields.</param>
         */
        public void deserialize(ProtoByteBuffer buffer) {
            timeApiServer = buffer.getLong();
            int length = buffer.getLength();
            // Always allocates, so activeFeeds is never null after reading. Null is written as
            // length 0 and comes back as an empty array, which does not Equal null.
            this.activeFeeds = new int[length];
            for (int i = 0; i < length; ++i) {
                this.activeFeeds[i] = buffer.getInt();
            }
        }

        /**
         * <summary>
         *      Serializes the object to a ProtoByteBuffer.
         * </summary>
         * <param name="buf">The ProtoByteBuffer used to serialize this object.</param>
         */
        public void serialize(ProtoByteBuffer buffer) {
            // Order is long, then count, then ints, matching deserialize. The conditional picks
            // one of two delegates, and the trailing () runs it at once.
            buffer.putLong(this.timeApiServer);
            (((this.activeFeeds == null)) 
                ? (((System.Action)(delegate() {
                    buffer.putLength(0);
                }))) : (((System.Action)(delegate() {
                    // The count is cast to ushort, so the array must hold at most 65535 entries
                    // for the prefix to match the ints written.
                    buffer.putLength(
                        ((ushort)(this.activeFeeds.Length))
                    );
                    for (int i = 0; i < this.activeFeeds.Length; ++i) {
                        buffer.putInt(this.activeFeeds[i]);
                    }
                })))    
            )();
        }

        /** Generic utility function for rendering this class as a string
            */
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter  wr = new TextWriter(sb, true, 0);
            wr.write_raw("<Heartbeat ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr) {
            TextWriter.State saved = wr.push("(", false);
            wr.newfield();
            wr.write_raw("timeApiServer=");
            wr.write<long>(this.timeApiServer);
            wr.newfield();
            // A null array prints as [], the same as an empty one.
            wr.write_raw("activeFeeds=");
            (((this.activeFeeds == null)) ? (((System.Action)(delegate() {
                TextWriter.State listSaved = wr.push("[", false);
                wr.pop("]", listSaved);
            }))) : (((System.Action)(delegate() {
                TextWriter.State listSaved = wr.push("[", false);
                foreach(int feedID in this.activeFeeds) {
                    wr.newfield();
                    wr.write<int>(feedID);
                }
                wr.pop("]", listSaved);
            })))    
            )();
            wr.pop(")", saved);
        }
    }
}
