namespace com.norlelix.api {

    /**
     * <summary>
     *      A message which contains CancelOrder data
     * </summary>
     */
    public sealed class CancelOrderMessage: IMessage {
        /// <summary>
        /// userID is written before the CancelOrder body and is read back in the same order.
        /// </summary>
        public int userID;
        public CancelOrder contents;
        /// <summary>
        /// The ID of this type of message.
        /// </summary>
        public const ushort ID = 61674;

        public int getMsgType() { return ID; }

        /**
         * <summary>
         *      Constructs the CancelOrderMessage using the default values for the fields.
        */
        public CancelOrderMessage() {
        }

        /**
         * <summary>
         *      Deserializes the CancelOrderMessage using a ProtoByteBuffer
         *  </summary>
         *  <param name="buffer">
         *      The ProtoByteBuffer to use to deserialize the message
         *  </param>
         */
        public CancelOrderMessage(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }

        /**
         * <summary>
         *      Accessor for the CancelOrderMessage
         *  </summary>
         *  <param name="userID">the int to use as the contents</param>
         *  <param name="contents">the CancelOrder to use as the contents</param>
         */
        public CancelOrderMessage(int userID, CancelOrder contents) {
            this.userID = userID;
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

            CancelOrderMessage r = null;
            try {
                r = (CancelOrderMessage)(rhs);
            }
            catch (System.InvalidCastException) {
                // DO NOTHING
            }
            if (r != null) {

        	    if (this.userID != r.userID) {
        	        return false;
        	    }

                // The reference test lets identical or both-null contents match; a null on only
                // one side fails.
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

            // With userID 7 and null contents the hash is 7; non-null contents add 5*7 plus their
            // own hash.
            hash = 5 * hash + this.userID;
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
            userID = buffer.getInt();
            // A fresh CancelOrder is always created, so any earlier contents are replaced.
            contents = new CancelOrder();
            contents.deserialize(buffer);
        }

        /**
         * <summary>
         *      Serializes the object to a ProtoByteBuffer.
         * </summary>
         * <param name="buf">The ProtoByteBuffer used to serialize this object.</param>
         */
        public void serialize(ProtoByteBuffer buffer) {
            // Clearing first drops any earlier message in the buffer; the header, userID and body
            // then follow in that order.
            buffer.clear();

            buffer.initializeMessage(ID); // type = CANCEL_ORDER
            buffer.putInt(this.userID);
            // Null contents go out as a default CancelOrder so the body is always present; the
            // receiver then sees a default instance, not null.
            if (contents == null) new CancelOrder().serialize(buffer);
            else this.contents.serialize(buffer);
            buffer.finalizeMessage();
        }

        /** Generic utility function for rendering this class as a string
            */
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter  wr = new TextWriter(sb, true, 0);
            wr.write_raw("<CancelOrderMessage ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr) {
            TextWriter.State saved = wr.push("(", false);
            wr.newfield();
            wr.write_raw("userID=");
            wr.write<int>(this.userID);
            wr.newfield();
            wr.write_raw("contents=");
            // Null contents print nothing after the field name.
            if (this.contents != null) this.contents.dump(wr);
            wr.pop(")", saved);
        }
    }
}
