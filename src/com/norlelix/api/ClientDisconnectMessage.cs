namespace com.norlelix.api {

    /**
     * <summary>
     *      A message which will be sent when a client disconnects.
     * </summary>
     */
    public sealed class ClientDisconnectMessage : IMessage {
        /// <summary>
        /// Two fixed-width fields with no tags on the wire: an int followed by a long.
        /// </summary>
        public int sessionID;
        public long timeDisconnected;
        /// <summary>
        /// The ID of this type of message.
        /// </summary>
        public const ushort ID = 64002;

        public int getMsgType() { return ID; }

        /**
         * <summary>
         *      Constructs the ClientDisconnectMessage using the default values for the fields.
        */
        public ClientDisconnectMessage() {
        }

        /**
         * <summary>
         *      Deserializes the ClientDisconnectMessage using a ProtoByteBuffer
         *  </summary>
         *  <param name="buffer">
         *      The ProtoByteBuffer to use to deserialize the message
         *  </param>
         */
        public ClientDisconnectMessage(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }

        /**
         * <summary>
         *      Accessor for the ClientDisconnectMessage
         *  </summary>
         *  <param name="sessionID">the int to use as the contents</param>
         *  <param name="timeDisconnected">the long to use as the contents</param>
         */
        public ClientDisconnectMessage(int sessionID, long timeDisconnected) {
            this.sessionID = sessionID;
            this.timeDisconnected = timeDisconnected;
        }

            /**
         * <summary>Standard Equals()</summary>
         * <returns>true if both objects are the same</returns>
         */
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }

            ClientDisconnectMessage r = null;
            try {
                r = (ClientDisconnectMessage)(rhs);
            }
            catch (System.InvalidCastException) {
                // DO NOTHING
            }
            // A null argument or one of another type leaves r null, so Equals returns false.
            if (r != null) {

        	    if (this.sessionID != r.sessionID) {
        	        return false;
        	    }


        	    if (this.timeDisconnected != r.timeDisconnected) {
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

            // Each field is folded in as 5*hash + value; for example, sessionID 3 and
            // timeDisconnected 10 give 5*0+3 = 3, then 5*3+10 = 25.
            hash = 5 * hash + this.sessionID;
            // The cast keeps only the low 32 bits of the time. sessionID 7 with timeDisconnected
            // 4294967298 (2^32 + 2) gives 5*7 + 2 = 37, the same as a time of 2.
            hash = 5 * hash + (int)this.timeDisconnected;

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
            // The read order mirrors serialize, int then long. A change to one side must be made
            // to the other, or every later value shifts.
            sessionID = buffer.getInt();
            timeDisconnected = buffer.getLong();
        }

        /**
         * <summary>
         *      Serializes the object to a ProtoByteBuffer.
         * </summary>
         * <param name="buf">The ProtoByteBuffer used to serialize this object.</param>
         */
        public void serialize(ProtoByteBuffer buffer) {
            // Clear, header, body, finalize: the same framing order as every envelope in this
            // package.
            buffer.clear();

            buffer.initializeMessage(ID);
            buffer.putInt(this.sessionID);
            buffer.putLong(this.timeDisconnected);
            buffer.finalizeMessage();
        }

        /** Generic utility function for rendering this class as a string
            */
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter  wr = new TextWriter(sb, true, 0);
            wr.write_raw("<ClientDisconnectMessage ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr) {
            TextWriter.State saved = wr.push("(", true);
            wr.newfield();
            wr.write_raw("sessionID=");
            wr.write<int>(this.sessionID);
            wr.newfield();
            wr.write_raw("timeDisconnected=");
            wr.write<long>(this.timeDisconnected);
            wr.pop(")", saved);
        }
    }
}
