namespace com.norlelix.api {

    /**
     * <summary>
     *      A message which contains SubmitOrder data.
     * </summary>
     */
    public sealed class SubmitOrderMessage: IMessage {
        /// <summary>
        /// Wire order is userID, quoteID, onBehalfOfCompID, contents, modelID. serialize and
        /// deserialize must keep exactly this order, or every later field is read from the wrong
        /// bytes.
        /// </summary>
        public int userID;
        public string quoteID;
        public string onBehalfOfCompID;
        public SubmitOrder contents;
        public string modelID;
        /// <summary>
        /// The ID of this type of message.
        /// </summary>
        public const ushort ID = 61673;

        /// <summary>
        /// Returns the same ID that serialize passes to initializeMessage.
        /// </summary>
        public int getMsgType() { return ID; }

        /**
         * <summary>
         *      Constructs the SubmitOrderMessage using the default values for the fields.
        */
        public SubmitOrderMessage() {
        }

        /**
         * <summary>
         *      Deserializes the SubmitOrderMessage using a ProtoByteBuffer
         *  </summary>
         *  <param name="buffer">
         *      The ProtoByteBuffer to use to deserialize the message
         *  </param>
         */
        public SubmitOrderMessage(ProtoByteBuffer buffer) {
            // deserialize reads no message header, so the buffer must already be positioned at
            // userID.
            deserialize(buffer);
        }

        /**
         * <summary>
         *      Accessor for the SubmitOrderMessage
         *  </summary>
         *  <param name="userID">the int to use as the contents</param>
         *  <param name="quoteID">the string to use as the contents</param>
         *  <param name="onBehalfOfCompID">the string to use as the contents</param>
         *  <param name="contents">the SubmitOrder to use as the contents</param>
         *  <param name="modelID">the string to use as the contents</param>
         */
        public SubmitOrderMessage(int userID, string quoteID, string onBehalfOfCompID, SubmitOrder contents, string modelID) {
            this.userID = userID;
            this.quoteID = quoteID;
            this.onBehalfOfCompID = onBehalfOfCompID;
            this.contents = contents;
            this.modelID = modelID;
        }

            /**
         * <summary>Standard Equals()</summary>
         * <returns>true if both objects are the same</returns>
         */
        public override bool Equals(object rhs) {
            // Reference check. A null rhs falls through, casts to null and ends in false.
            if (this == rhs) {
                return true;
            }

            SubmitOrderMessage r = null;
            try {
                // An object of another type makes the cast throw. The exception is swallowed, r
                // stays null and the result is false.
                r = (SubmitOrderMessage)(rhs);
            }
            catch (System.InvalidCastException) {
                // DO NOTHING
            }
            if (r != null) {

        	    if (this.userID != r.userID) {
        	        return false;
        	    }

        	    // Two null strings count as equal. A null against a non-null string is unequal.
        	    if (this.quoteID != r.quoteID && (this.quoteID == null || !this.quoteID.Equals(r.quoteID))) {
        	        return false;
        	    }

        	    if (this.onBehalfOfCompID != r.onBehalfOfCompID && (this.onBehalfOfCompID == null || !this.onBehalfOfCompID.Equals(r.onBehalfOfCompID))) {
        	        return false;
        	    }

                // contents is compared with its own Equals, so a null contents and a default
                // SubmitOrder are unequal even though both serialize the same.
                if (this.contents != r.contents && (this.contents == null || !this.contents.Equals(r.contents))) {
                    return false;
                }

        	    if (this.modelID != r.modelID && (this.modelID == null || !this.modelID.Equals(r.modelID))) {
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
            // Null references add nothing rather than a constant, and the multiply wraps on
            // overflow in the default unchecked context. Example: userID 3 with every reference
            // null gives 3.
            int hash = 0;

            hash = 5 * hash + this.userID;
            if (this.quoteID != null) {
                hash = 5 * hash + this.quoteID.GetHashCode();
            }

            if (this.onBehalfOfCompID != null) {
                hash = 5 * hash + this.onBehalfOfCompID.GetHashCode();
            }

            if (this.contents != null) hash = 5 * hash + this.contents.GetHashCode();
            if (this.modelID != null) {
                hash = 5 * hash + this.modelID.GetHashCode();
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
            userID = buffer.getInt();
            quoteID = buffer.getString();
            onBehalfOfCompID = buffer.getString();
            // A fresh SubmitOrder is always created, so contents is never null after
            // deserialization.
            contents = new SubmitOrder();
            contents.deserialize(buffer);
            modelID = buffer.getString();
        }

        /**
         * <summary>
         *      Serializes the object to a ProtoByteBuffer.
         * </summary>
         * <param name="buf">The ProtoByteBuffer used to serialize this object.</param>
         */
        public void serialize(ProtoByteBuffer buffer) {
            // Whatever the buffer held before is discarded, so it carries only this message
            // afterwards.
            buffer.clear();

            buffer.initializeMessage(ID); // type = SUBMIT_ORDER
            buffer.putInt(this.userID);
            buffer.putString(this.quoteID);
            buffer.putString(this.onBehalfOfCompID);
            // A null contents is written as a default SubmitOrder because deserialize always
            // parses one. Without it the reader would take modelID's bytes as order data. After a
            // round trip it comes back as a non-null default instance.
            if (contents == null) new SubmitOrder().serialize(buffer);
            else this.contents.serialize(buffer);
            buffer.putString(this.modelID);
            buffer.finalizeMessage();
        }

        /** Generic utility function for rendering this class as a string
            */
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter  wr = new TextWriter(sb, true, 0);
            wr.write_raw("<SubmitOrderMessage ");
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
            wr.write_raw("quoteID=");
            wr.write<string>(this.quoteID);
            wr.newfield();
            wr.write_raw("onBehalfOfCompID=");
            wr.write<string>(this.onBehalfOfCompID);
            wr.newfield();
            wr.write_raw("contents=");
            // A null contents leaves the value after "contents=" empty.
            if (this.contents != null) this.contents.dump(wr);
            wr.newfield();
            wr.write_raw("modelID=");
            wr.write<string>(this.modelID);
            wr.pop(")", saved);
        }
    }
}
