/*
 * Frames a list of int batch numbers as a protocol message with type ID 53330. Serialize writes a
 * length prefix and then one int per entry, between the header from initializeMessage and the call
 * to finalizeMessage. Deserialize reads the same prefix and the same ints back in order, but reads
 * no header itself.
 */
using System;

namespace com.norlelix.api
{
    public sealed class BatchesCompletedMessage : IMessage
    {
        /// <summary>
        /// Serialize writes the length as a ushort, so the array must hold at most 65535 entries
        /// for the prefix to match the ints written.
        /// </summary>
        public int[] batchesCompleted;


        public const ushort ID = 53330;

        public int getMsgType()
        {
            return ID;
        }

        public BatchesCompletedMessage()
        {
        } // end constructor 

        public BatchesCompletedMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public BatchesCompletedMessage(int[] batchesCompleted)
        {
            this.batchesCompleted = batchesCompleted;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            BatchesCompletedMessage that = null;
            try
            {
                that = (BatchesCompletedMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                // Structural comparison treats two nulls as equal and otherwise compares length
                // and each element in order; a null array and an empty one are unequal here,
                // although both serialize the same way.
                if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.batchesCompleted, that.batchesCompleted)) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            if (batchesCompleted != null)
            {
                for (int batchesCompleted__index = 0; batchesCompleted__index < batchesCompleted.Length;
                    batchesCompleted__index++)
                {
                    // An order-sensitive fold: [2, 3] gives 5 * 2 + 3 = 13 and [3, 2] gives 17,
                    // while null and empty both give 0.
                    result = 5 * result + batchesCompleted[batchesCompleted__index];
                }
            }
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            // Reads the count prefix and then exactly that many ints; a count of 0 gives an empty
            // array, never null.
            int batchesCompleted__count = buffer.getLength();
            batchesCompleted = new int[batchesCompleted__count];
            for (int batchesCompleted__index = 0; batchesCompleted__index < batchesCompleted__count;
                batchesCompleted__index++)
            {
                batchesCompleted[batchesCompleted__index] = buffer.getInt();
            }
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.clear();
            buffer.initializeMessage(ID);
            if (batchesCompleted != null)
            {
                buffer.putLength((ushort)batchesCompleted.Length);
                for (int batchesCompleted__index = 0; batchesCompleted__index < batchesCompleted.Length;
                    batchesCompleted__index++)
                {
                    buffer.putInt(batchesCompleted[batchesCompleted__index]);
                }
            }
            else buffer.putLength(0);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<BatchesCompletedMessage ");
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", false);
            wr.newfield();
            wr.write_raw("batchesCompleted=");
            // The list gets its own bracket state inside the parenthesized one and must be popped
            // before the outer state.
            TextWriter.State listState = wr.push("[", false);
            if (batchesCompleted != null)
            {
                foreach (int elem in batchesCompleted)
                {
                    wr.newfield();
                    wr.write(elem);
                }
            }
            wr.pop("]", listState);
            wr.pop(")", state);
        } // end dump() 
    } // end class BatchesCompletedMessage 
} // end namespace com.norlelix.api
