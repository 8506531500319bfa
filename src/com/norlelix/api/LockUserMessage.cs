namespace com.norlelix.api {

    /**
     * <summary>
     *      A message which contains LockUser data.
     * </summary>
     */
    public sealed class LockUserMessage: IMessage {
        public LockUser contents;
        /// <summary>
        /// The ID of this type of message.
        /// </summary>
        public const ushort ID = 64021;

        public int getMsgType() { return ID; }

        /**
         * <summary>
         *      Constructs the LockUserMessage using the default values for the fields.
        */
        public LockUserMessage() {
        }

        /**
         * <summary>
         *      Deserializes the LockUserMessage using a ProtoByteBuffer
         *  </summary>
         *  <param name="buffer">
         *      The ProtoByteBuffer to use to deserialize the message
         *  </param>
         */
        public LockUserMessage(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }

        /**
         * <summary>
         *      Accessor for the LockUserMessage
         *  </summary>
         *  <param name="contents">the LockUser to use as the contents</param>
         */
        public LockUserMessage(LockUser contents) {
            // Stores the reference, not a copy. Later changes to the LockUser change what this
            // message serializes.
            this.contents = contents;
        }

        /**
         * <summary>Standard Equals()</summary>
         * <returns>true if both objects are the same</returns>
         */
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }

            LockUserMessage r = null;
            try {
                r = (LockUserMessage)(rhs);
            }
            catch (System.InvalidCastException) {
                // DO NOTHING
            }
            if (r != null) {

                // Null contents equal only null contents. A message sent with null contents reads
                // back with a default LockUser, so it no longer compares equal to the original.
                if (this.contents != r.contents && (this.contents == null || !this.contents.Equals(r.contents))) {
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

            // Null contents hash to 0. Otherwise the result is 5*0 plus the contents' hash, which
            // is just the LockUser's own hash.
            if (this.contents != null) hash = 5 * hash + this.contents.GetHashCode();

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
            // A new LockUser is made on every call, so an earlier contents object held elsewhere
            // is left unchanged.
            contents = new LockUser();
            contents.deserialize(buffer);
        }

        /**
         * <summary>
         *      Serializes the object to a ProtoByteBuffer.
         * </summary>
         * <param name="buf">The ProtoByteBuffer used to serialize this object.</param>
         */
        public void serialize(ProtoByteBuffer buffer) {
            // Clearing means the buffer holds only this message afterwards, not anything written
            // before the call.
            buffer.clear();

            buffer.initializeMessage(ID); // type = API_LOCK_USER
            // Null contents go out as a default LockUser: null strings and locked false.
            if (contents == null) new LockUser().serialize(buffer);
            else this.contents.serialize(buffer);
            buffer.finalizeMessage();
        }

        /** Generic utility function for rendering this class as a string
            */
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter  wr = new TextWriter(sb, true, 0);
            wr.write_raw("<LockUserMessage ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr) {
            TextWriter.State saved = wr.push("(", false);
            wr.newfield();
            wr.write_raw("contents=");
            if (this.contents != null) this.contents.dump(wr);
            wr.pop(")", saved);
        }
    }
}
