namespace com.norlelix.api {

    /**
     * <summary>
     *      A message which contains IDNamePairs.
     * </summary>
     */
    public sealed class IDNamePair: IMessage {
        public int id;
        public string name;
        /// <summary>
        /// Returns -1 because this type has no message ID of its own. It is only written inside
        /// another message's body, which is why serialize neither clears the buffer nor writes a
        /// header.
        /// </summary>
        public int getMsgType() { return -1; }

        /**
         * <summary>
         *      Constructs the IDNamePair using the default values for the fields.
        */
        public IDNamePair() {
        }

        /**
         * <summary>
         *      Deserializes the IDNamePair using a ProtoByteBuffer
         *  </summary>
         *  <param name="buffer">
         *      The ProtoByteBuffer to use to deserialize the message
         *  </param>
         */
        public IDNamePair(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }

        /**
         * <summary>
         *      Accessor for the IDNamePair
         *  </summary>
         *  <param name="id">the int to use as the contents</param>
         *  <param name="name">the string to use as the contents</param>
         */
        public IDNamePair(int id, string name) {
            this.id = id;
            this.name = name;
        }

            /**
         * <summary>Standard Equals()</summary>
         * <returns>true if both objects are the same</returns>
         */
        public override bool Equals(object rhs) {
            // rhs is typed object, so this compares references, not values.
            if (this == rhs) {
                return true;
            }

            IDNamePair r = null;
            try {
                // A cast to the wrong type throws and is swallowed, leaving r null. A null rhs
                // casts to null. Either way Equals returns false.
                r = (IDNamePair)(rhs);
            }
            catch (System.InvalidCastException) {
                // DO NOTHING
            }
            if (r != null) {

        	    if (this.id != r.id) {
        	        return false;
        	    }

        	    // The names match if both refer to the same string (including both null), or if
        	    // this.name is non-null and equal by value.
        	    if (this.name != r.name && (this.name == null || !this.name.Equals(r.name))) {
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

            // With id=3 and a null name the hash is 3. With a name it is 15 + name.GetHashCode().
            // A null name adds nothing.
            hash = 5 * hash + this.id;
            if (this.name != null) {
                hash = 5 * hash + this.name.GetHashCode();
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
            // Reads id, then name. This must match the write order in serialize.
            id = buffer.getInt();
            name = buffer.getString();
        }

        /**
         * <summary>
         *      Serializes the object to a ProtoByteBuffer.
         * </summary>
         * <param name="buf">The ProtoByteBuffer used to serialize this object.</param>
         */
        public void serialize(ProtoByteBuffer buffer) {
            buffer.putInt(this.id);
            buffer.putString(this.name);
        }

        /** Generic utility function for rendering this class as a string
            */
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter  wr = new TextWriter(sb, true, 0);
            wr.write_raw("<IDNamePair ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr) {
            TextWriter.State saved = wr.push("(", true);
            wr.newfield();
            wr.write_raw("id=");
            wr.write<int>(this.id);
            wr.newfield();
            wr.write_raw("name=");
            wr.write<string>(this.name);
            wr.pop(")", saved);
        }
    }
}
