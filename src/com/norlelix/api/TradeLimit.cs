/*
 * Holds one risk limit record, identified by group name, feed ID and market ID, with six MFDecimal
 * amounts, an admin name, contacts and two warning percentages, and moves it to and from a
 * ProtoByteBuffer. deserialize and serialize walk the fields in one fixed order, which is the wire
 * layout, so the two must change together and stay in step with whatever reads or writes this
 * record on the other end. Neither method frames a message; the record is written inside an
 * enclosing one, as TradeLimitData.serialize does for each of its groupLimits. Equals and
 * GetHashCode cover every field, and dump writes a readable field list that ToString wraps and
 * enclosing types nest.
 */
using System;

namespace com.norlelix.api
{
    public sealed class TradeLimit : IMessage
    {
        public string limitID;
        public string groupName;
        public int feedID;
        public int marketID;
        public CcyType ccyType;
        public MFDecimal nopAmount;
        public MFDecimal dslAmount;
        public MFDecimal positionAmount;
        public MFDecimal pendingAmount;
        public MFDecimal singleAmount;
        public MFDecimal throttleCap;
        public string adminName;
        public string contacts;
        public short nopWarnPct;
        public short dslWarnPct;


        /// <summary>
        /// -1 means no message ID: serialize writes no header of its own, so this value never
        /// reaches the buffer.
        /// </summary>
        public int getMsgType()
        {
            return -1;
        }

        /// <summary>
        /// ccyType starts as MARKET; strings and MFDecimal amounts stay null and the numbers 0
        /// until set or read.
        /// </summary>
        public TradeLimit()
        {
            ccyType = CcyType.MARKET;
        } // end constructor 

        public TradeLimit(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public TradeLimit(string limitID, string groupName, int feedID, int marketID, CcyType ccyType, MFDecimal nopAmount, MFDecimal dslAmount, MFDecimal positionAmount, MFDecimal pendingAmount, MFDecimal singleAmount, MFDecimal throttleCap, string adminName, string contacts, short nopWarnPct, short dslWarnPct)
        {
            this.limitID = limitID;
            this.groupName = groupName;
            this.feedID = feedID;
            this.marketID = marketID;
            this.ccyType = ccyType;
            this.nopAmount = nopAmount;
            this.dslAmount = dslAmount;
            this.positionAmount = positionAmount;
            this.pendingAmount = pendingAmount;
            this.singleAmount = singleAmount;
            this.throttleCap = throttleCap;
            this.adminName = adminName;
            this.contacts = contacts;
            this.nopWarnPct = nopWarnPct;
            this.dslWarnPct = dslWarnPct;
        } // end constructor 

        /// <summary>
        /// A reference match returns true at once. A null rhs casts to null, and an object of
        /// another type throws InvalidCastException, which is swallowed, so both end at return
        /// false.
        /// </summary>
        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            TradeLimit that = null;
            try
            {
                that = (TradeLimit)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                // For strings two nulls match, null against non-null does not, and otherwise
                // string.Equals compares the text ordinally.
                if (this.limitID != that.limitID && (this.limitID == null || !this.limitID.Equals(that.limitID))) return false;
                if (this.groupName != that.groupName && (this.groupName == null || !this.groupName.Equals(that.groupName))) return false;
                if (this.feedID != that.feedID) return false;
                if (this.marketID != that.marketID) return false;
                if (this.ccyType != that.ccyType) return false;
                // The object casts make the first test a reference comparison whatever operators
                // MFDecimal defines; when the references differ, a null on this side fails and
                // otherwise MFDecimal.Equals decides.
                if ((object)this.nopAmount != (object)that.nopAmount && (this.nopAmount == null || !this.nopAmount.Equals(that.nopAmount))) return false;
                if ((object)this.dslAmount != (object)that.dslAmount && (this.dslAmount == null || !this.dslAmount.Equals(that.dslAmount))) return false;
                if ((object)this.positionAmount != (object)that.positionAmount && (this.positionAmount == null || !this.positionAmount.Equals(that.positionAmount))) return false;
                if ((object)this.pendingAmount != (object)that.pendingAmount && (this.pendingAmount == null || !this.pendingAmount.Equals(that.pendingAmount))) return false;
                if ((object)this.singleAmount != (object)that.singleAmount && (this.singleAmount == null || !this.singleAmount.Equals(that.singleAmount))) return false;
                if ((object)this.throttleCap != (object)that.throttleCap && (this.throttleCap == null || !this.throttleCap.Equals(that.throttleCap))) return false;
                if (this.adminName != that.adminName && (this.adminName == null || !this.adminName.Equals(that.adminName))) return false;
                if (this.contacts != that.contacts && (this.contacts == null || !this.contacts.Equals(that.contacts))) return false;
                if (this.nopWarnPct != that.nopWarnPct) return false;
                if (this.dslWarnPct != that.dslWarnPct) return false;
                return true;
            }
            return false;
        } // end Equals() 

        /// <summary>
        /// Folds the fields in declaration order as result = 5 * result + hash, wrapping on
        /// overflow in the default unchecked context. A null reference field is skipped, not
        /// counted as 0, so it does not multiply the sum by 5. Example: with limitID and groupName
        /// null, feedID 2 gives 2 and marketID 3 then gives 13.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 0;
            if (limitID != null) result = 5 * result + limitID.GetHashCode();
            if (groupName != null) result = 5 * result + groupName.GetHashCode();
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            // The enum is cast to byte, so the -1 that deserialize stores for an unknown currency
            // code adds 255.
            result = 5 * result + (byte)ccyType;
            if (nopAmount != null) result = 5 * result + nopAmount.GetHashCode();
            if (dslAmount != null) result = 5 * result + dslAmount.GetHashCode();
            if (positionAmount != null) result = 5 * result + positionAmount.GetHashCode();
            if (pendingAmount != null) result = 5 * result + pendingAmount.GetHashCode();
            if (singleAmount != null) result = 5 * result + singleAmount.GetHashCode();
            if (throttleCap != null) result = 5 * result + throttleCap.GetHashCode();
            if (adminName != null) result = 5 * result + adminName.GetHashCode();
            if (contacts != null) result = 5 * result + contacts.GetHashCode();
            result = 5 * result + nopWarnPct;
            result = 5 * result + dslWarnPct;
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            limitID = buffer.getString();
            groupName = buffer.getString();
            feedID = buffer.getInt();
            marketID = buffer.getInt();
            // The currency type travels as one signed byte. A byte matching a defined CcyType
            // member is kept; any other is stored as -1 so that an unknown code is not taken for a
            // real member.
            sbyte _ccyType = buffer.getByte();
            ccyType = (CcyType)(System.Enum.IsDefined(typeof(CcyType), _ccyType)
                         ? _ccyType : -1);
            nopAmount = buffer.getMFDecimal();
            dslAmount = buffer.getMFDecimal();
            positionAmount = buffer.getMFDecimal();
            pendingAmount = buffer.getMFDecimal();
            singleAmount = buffer.getMFDecimal();
            throttleCap = buffer.getMFDecimal();
            adminName = buffer.getString();
            contacts = buffer.getString();
            nopWarnPct = buffer.getShort();
            dslWarnPct = buffer.getShort();
        } // end deserialize() 

        /// <summary>
        /// Writes the record without clearing the buffer or adding a header, so an enclosing
        /// message can write several records one after another.
        /// </summary>
        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.putString(limitID);
            buffer.putString(groupName);
            buffer.putInt(feedID);
            buffer.putInt(marketID);
            buffer.putByte((sbyte)ccyType);
            buffer.putMFDecimal(nopAmount);
            buffer.putMFDecimal(dslAmount);
            buffer.putMFDecimal(positionAmount);
            buffer.putMFDecimal(pendingAmount);
            buffer.putMFDecimal(singleAmount);
            buffer.putMFDecimal(throttleCap);
            buffer.putString(adminName);
            buffer.putString(contacts);
            buffer.putShort(nopWarnPct);
            buffer.putShort(dslWarnPct);
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<TradeLimit ");
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        /// <summary>
        /// Writes each field as name=value after newfield, between a push of ( and a pop of ) with
        /// the saved state, so the record can be nested inside an enclosing dump such as
        /// TradeLimitData's.
        /// </summary>
        public void dump(TextWriter wr)
        {
            TextWriter.State state = wr.push("(", true);
            wr.newfield();
            wr.write_raw("limitID=");
            wr.write(limitID);
            wr.newfield();
            wr.write_raw("groupName=");
            wr.write(groupName);
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(feedID);
            wr.newfield();
            wr.write_raw("marketID=");
            wr.write(marketID);
            wr.newfield();
            wr.write_raw("ccyType=");
            // Enum.ToString gives the member name, or the number for a stored -1 that names no
            // member.
            wr.write_raw(ccyType.ToString());
            wr.newfield();
            wr.write_raw("nopAmount=");
            // A null MFDecimal is printed as the literal null instead of calling ToString on it.
            if (nopAmount != null)
                wr.write_raw(nopAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("dslAmount=");
            if (dslAmount != null)
                wr.write_raw(dslAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("positionAmount=");
            if (positionAmount != null)
                wr.write_raw(positionAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("pendingAmount=");
            if (pendingAmount != null)
                wr.write_raw(pendingAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("singleAmount=");
            if (singleAmount != null)
                wr.write_raw(singleAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("throttleCap=");
            if (throttleCap != null)
                wr.write_raw(throttleCap.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("adminName=");
            wr.write(adminName);
            wr.newfield();
            wr.write_raw("contacts=");
            wr.write(contacts);
            wr.newfield();
            wr.write_raw("nopWarnPct=");
            wr.write(nopWarnPct);
            wr.newfield();
            wr.write_raw("dslWarnPct=");
            wr.write(dslWarnPct);
            wr.pop(")", state);
        } // end dump() 
    } // end class TradeLimit 
} // end namespace com.norlelix.api
