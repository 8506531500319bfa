/*
 * Represents one market data entry and converts it to and from bytes through ProtoByteBuffer.
 * serialize writes price, amount and minAmount, then three enum bytes, source, an order count and
 * a components string, and deserialize reads them back in that same order. Incoming enum bytes
 * pass through range checks in SideEnum, MDUpdateActionEnum and MDElementEnum, which turn
 * out-of-range values into _INVALID instead of failing. Equals and GetHashCode cover every field,
 * and ToString wraps dump, which writes each field as name=value through TextWriter.
 */
using System;
using System.Linq;
using System.Text;

namespace com.norlelix.api
{
    public sealed class MDEntry : IMessage
    {
        //
        // Methods
        //
        public int getMsgType()
        {
            // Returns the fixed value -1 for every instance.
            return -1;
        }

        //
        // Fields
        //
        public MFFloat price;
        public MFFloat amount;
        public MFFloat minAmount;
        public MDUpdateAction updateAction;
        public MDElement element;
        public Side side;
        public sbyte source;
        public short numberOfOrders;
        public string components;


        //
        // Constructors
        //

        public MDEntry()
        {
            // Only the three enums get defaults here; the MFFloat fields and components keep their
            // default values, and source and numberOfOrders stay 0.
            updateAction = MDUpdateAction.NEW;
            element = MDElement.LEVEL;
            side = Side.BID;
        }

        /// <summary>
        /// Reads from the buffer's current position, so the buffer must be positioned at the start
        /// of an entry written by serialize.
        /// </summary>
        public MDEntry(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        }

        public MDEntry(MFFloat price, MFFloat amount, MFFloat minAmount, MDUpdateAction updateAction, MDElement element, Side side, sbyte source, short numberOfOrders, string components)
        {
            this.price = price;
            this.amount = amount;
            this.minAmount = minAmount;
            this.updateAction = updateAction;
            this.element = element;
            this.side = side;
            this.source = source;
            this.numberOfOrders = numberOfOrders;
            this.components = components;
        }

//
// Methods
//

        public override bool Equals(object rhs)
        {
            // The same instance is equal to itself without any field checks.
            if ((object)this == rhs)
            {
                return true;
            }
            MDEntry temp = null;
            // A rhs of another type throws InvalidCastException, which is caught so temp stays
            // null and the method returns false. A null rhs also casts to null and gives false.
            try
            {
                temp = (MDEntry) rhs;
            }
            catch (InvalidCastException) { }
            if (temp != null)
            {
                if (this.price != temp.price)
                {
                    return false;
                }
                if (this.amount != temp.amount)
                {
                    return false;
                }
                if (this.minAmount != temp.minAmount)
                {
                    return false;
                }
                if (this.updateAction != temp.updateAction)
                {
                    return false;
                }
                if (this.element != temp.element)
                {
                    return false;
                }
                if (this.side != temp.side)
                {
                    return false;
                }
                if (this.source != temp.source)
                {
                    return false;
                }
                if (this.numberOfOrders != temp.numberOfOrders)
                {
                    return false;
                }
                // Two null strings, or the same reference, count as equal. If only this.components
                // is null, the method returns false; otherwise string equality decides.
                if (this.components != temp.components && (this.components == null || !this.components.Equals(temp.components)))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Each step multiplies by 5 and adds the next field. For example, price hash 1, amount
            // hash 2 and minAmount hash 3 give 1, then 7, then 38 before the enums are added.
            // Overflow wraps in the default unchecked context.
            int hash = 0;
            hash = 5 * hash + this.price.GetHashCode();
            hash = 5 * hash + this.amount.GetHashCode();
            hash = 5 * hash + this.minAmount.GetHashCode();
            hash = 5 * hash + (byte)this.updateAction;
            hash = 5 * hash + (byte)this.element;
            hash = 5 * hash + (byte)this.side;
            // source is signed, so a negative source lowers the hash.
            hash = 5 * hash + this.source;
            hash = 5 * hash + this.numberOfOrders;
            // A null components adds nothing, which matches Equals treating two nulls as equal.
            if (this.components != null)
            {
                hash = 5 * hash + this.components.GetHashCode();
            }
            return hash;
        }

        /// <summary>
        /// The field order must match serialize exactly, because nothing in the bytes marks where
        /// one field ends and the next begins.
        /// </summary>
        public  void deserialize(ProtoByteBuffer buffer)
        {
            this.price = buffer.getMFFloat();
            this.amount = buffer.getMFFloat();
            this.minAmount = buffer.getMFFloat();
            sbyte updateActionValue = buffer.getByte();
            // An unknown byte becomes _INVALID rather than throwing, so a malformed entry still
            // finishes decoding.
            this.updateAction = MDEntry.GetMDUpdateAction(updateActionValue);
            sbyte elementValue = buffer.getByte();
            this.element = MDEntry.GetMDElement(elementValue);
            sbyte sideValue = buffer.getByte();
            this.side = MDEntry.GetSide(sideValue);
            this.source = buffer.getByte();
            this.numberOfOrders = buffer.getShort();
            this.components = buffer.getString();
        }

        public  void serialize(ProtoByteBuffer buffer)
        {
            buffer.putMFFloat(this.price);
            buffer.putMFFloat(this.amount);
            buffer.putMFFloat(this.minAmount);
            // Each enum is written as its underlying value, which the range checks map back when
            // the entry is read.
            buffer.putByte((sbyte)this.updateAction);
            buffer.putByte((sbyte)this.element);
            buffer.putByte((sbyte)this.side);
            buffer.putByte(this.source);
            buffer.putShort(this.numberOfOrders);
            buffer.putString(this.components);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            TextWriter tw = new TextWriter(sb, true, 0);
            tw.write_raw("<MDEntry ");
            dump(tw);
            tw.write_raw(">");
            return sb.ToString();
        }

        public  void dump(TextWriter wr)
        {
            // push opens the parenthesised group and returns state that pop restores at the end of
            // the method.
            TextWriter.State state = wr.push("(", true);
            wr.newfield();
            wr.write_raw("price=");
            // The three MFFloat fields print "null" when unset instead of calling ToString on
            // them.
            if (this.price != null)
            {
                wr.write_raw(this.price.ToString());
            }
            else
            {
                wr.write_raw("null");
            }
            wr.newfield();
            wr.write_raw("amount=");
            if (this.amount != null)
            {
                wr.write_raw(this.amount.ToString());
            }
            else
            {
                wr.write_raw("null");
            }
            wr.newfield();
            wr.write_raw("minAmount=");
            if (this.minAmount != null)
            {
                wr.write_raw(this.minAmount.ToString());
            }
            else
            {
                wr.write_raw("null");
            }
            wr.newfield();
            wr.write_raw("updateAction=");
            wr.write_raw(this.updateAction.ToString());
            wr.newfield();
            wr.write_raw("element=");
            wr.write_raw(this.element.ToString());
            wr.newfield();
            wr.write_raw("side=");
            wr.write_raw(this.side.ToString());
            wr.newfield();
            wr.write_raw("source=");
            // The numeric fields and components are written through the generic write rather than
            // write_raw.
            wr.write<sbyte>(this.source);
            wr.newfield();
            wr.write_raw("numberOfOrders=");
            wr.write<short>(this.numberOfOrders);
            wr.newfield();
            wr.write_raw("components=");
            wr.write<string>(this.components);
            wr.pop(")", state);
        }

        private static Side GetSide(sbyte b)
        {

            return SideEnum.GetSide(b);
        }

        private static MDUpdateAction GetMDUpdateAction(sbyte b)
        {
            return MDUpdateActionEnum.Get(b);
        }

        private static MDElement GetMDElement(sbyte b)
        {
            return MDElementEnum.Get(b);
        }
    }

    public static class SideEnum
    {
        /// <summary>
        /// The lower bound is fixed at 1, while the upper bound is the largest declared Side value.
        /// Cast&lt;SByte&gt; works only if Side's underlying type is sbyte; otherwise type
        /// initialization throws.
        /// </summary>
        private static readonly sbyte _MINVALUE = 1;
        private static readonly sbyte _MAXVALUE = Enum.GetValues(typeof(Side)).Cast<SByte>().Max();

        public static Side GetSide(sbyte b)
        {
            // Any byte from 1 up to the maximum is cast directly, even if it is not a declared
            // member. A byte of 0 or a negative byte returns _INVALID.
            if ((b >= _MINVALUE) && (b <= _MAXVALUE))
            {
                return (Side) b;
            }
            return Side._INVALID;
        }
    }

    public static class MDUpdateActionEnum
    {
        /// <summary>
        /// Unlike the other two helpers, the lower bound here is the smallest declared
        /// MDUpdateAction value rather than 1.
        /// </summary>
        private static readonly sbyte _MINVALUE = Enum.GetValues(typeof(MDUpdateAction)).Cast<SByte>().Min();
        private static readonly sbyte _MAXVALUE = Enum.GetValues(typeof(MDUpdateAction)).Cast<SByte>().Max();

        public static MDUpdateAction Get(sbyte b)
        {
            if ((b >= _MINVALUE) && (b <= _MAXVALUE))
            {
                return (MDUpdateAction) b;
            }
            return MDUpdateAction._INVALID;
        }
    }

    public static class MDElementEnum
    {
        /// <summary>
        /// As in SideEnum, a byte below 1 or above the largest declared value returns _INVALID.
        /// </summary>
        private static readonly sbyte _MINVALUE = 1;
        private static readonly sbyte _MAXVALUE = Enum.GetValues(typeof(MDElement)).Cast<SByte>().Max();

        public static MDElement Get(sbyte b)
        {
            if ((b >= _MINVALUE) && (b <= _MAXVALUE))
            {
                return (MDElement) b;
            }
            return MDElement._INVALID;
        }
    }
}
