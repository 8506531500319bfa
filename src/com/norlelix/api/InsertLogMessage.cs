namespace com.norlelix.api {

    /**
     * <summary>
     *      A message which contains an InsertLogMessage .
     * </summary>
     */
    public sealed class InsertLogMessage: IMessage {
        public string description;
        public LogLevel level;
        /// <summary>
        /// The ID of this type of message.
        /// </summary>
        public const ushort ID = 64009;

        public int getMsgType() { return ID; }

        /**
         * <summary>
         *      Constructs the InsertLogMessage using the default values for the fields.
        */
        public InsertLogMessage() {
            // Only the parameterless constructor sets LOGMESSAGE. The buffer constructor takes the
            // level from the wire instead.
            level = LogLevel.LOGMESSAGE;
        }

        /**
         * <summary>
         *      Deserializes the InsertLogMessage using a ProtoByteBuffer
         *  </summary>
         *  <param name="buffer">
         *      The ProtoByteBuffer to use to deserialize the message
         *  </param>
         */
        public InsertLogMessage(ProtoByteBuffer buffer) {
            deserialize(buffer);
        }

        /**
         * <summary>
         *      Accessor for the InsertLogMessage
         *  </summary>
         *  <param name="description">the string to use as the contents</param>
         *  <param name="level">the LogLevel to use as the contents</param>
         */
        public InsertLogMessage(string description, LogLevel level) {
            this.description = description;
            this.level = level;
        }

            /**
         * <summary>Standard Equals()</summary>
         * <returns>true if both objects are the same</returns>
         */
        public override bool Equals(object rhs) {
            if (this == rhs) {
                return true;
            }

            InsertLogMessage r = null;
            try {
                r = (InsertLogMessage)(rhs);
            }
            catch (System.InvalidCastException) {
                // DO NOTHING
            }
            if (r != null) {

        	    if (this.description != r.description && (this.description == null || !this.description.Equals(r.description))) {
        	        return false;
        	    }

        	    if (this.level != r.level) {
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

            if (this.description != null) {
                hash = 5 * hash + this.description.GetHashCode();
            }

            // The level is hashed through a byte, so the -1 stored for unknown levels contributes
            // 255.
            hash = 5 * hash + (byte)this.level;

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
            description = buffer.getString();
            // serialize narrows the level to one sbyte, and this reads it back the same way, as a
            // single signed byte.
            sbyte levelValue = buffer.getByte();
            // A byte that names no LogLevel is stored as -1 instead of the raw value. Every
            // unknown level therefore compares equal to every other unknown level.
            level=((System.Enum.IsDefined(typeof(LogLevel), levelValue)) ? ((LogLevel)levelValue) : (((LogLevel)(-0x1))));
        }

        /**
         * <summary>
         *      Serializes the object to a ProtoByteBuffer.
         * </summary>
         * <param name="buf">The ProtoByteBuffer used to serialize this object.</param>
         */
        public void serialize(ProtoByteBuffer buffer) {
            // After clear and initializeMessage the buffer holds only this message. Each field
            // must be written between initializeMessage and finalizeMessage.
            buffer.clear();

            buffer.initializeMessage(ID); // type = API_INSERT_LOG
            buffer.putString(this.description);
            buffer.putByte((sbyte)this.level);
            buffer.finalizeMessage();
        }

        /** Generic utility function for rendering this class as a string
            */
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter  wr = new TextWriter(sb, true, 0);
            wr.write_raw("<InsertLogMessage ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr) {
            TextWriter.State saved = wr.push("(", true);
            wr.newfield();
            wr.write_raw("description=");
            wr.write<string>(this.description);
            wr.newfield();
            wr.write_raw("level=");
            wr.write_raw(this.level.ToString());
            wr.pop(")", saved);
        }
    }
}
