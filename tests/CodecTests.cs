/*
 * Round-trip tests of the protocol codec: each message type taken by an IMessageHandler method is
 * filled by reflection, serialized into a ProtoByteBuffer, decoded, and compared field by field
 * and by ToString, then dispatched to a proxy that records which overload ran. A second loop
 * checks Equals and GetHashCode on every class in the API assembly that declares its own Equals.
 * Further tests decode a message that arrives in two reads and check that IdAllocator ids are
 * unique, carry the session number and can be removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.norlelix.api;
using Xunit;

namespace NorleLix.Tests {
    public class CodecTests {
        /** Records which handle overload Protocol.dispatch called. */
        public class Rec : DispatchProxy {
            /// <summary>
            /// Overwritten on each Invoke; J19 reads it right after each dispatch.
            /// </summary>
            public Type called;
            protected override object Invoke(MethodInfo m, object[] args) {
                called = m.GetParameters()[0].ParameterType;
                return null;
            }
        }

        /// <summary>
        /// A counter shared by every fill call, so the fields of one object get different values;
        /// the equality loop resets it to 0 so that two fills give identical objects.
        /// </summary>
        private int _n;

        /**
         * Fills every public field with a distinct non-default value (enums with no member above 0 get _INVALID);
         * sparse: null strings, empty arrays, unset or NA MFFloat, NA MFDecimal.
         */
        private object fill(Type t, bool sparse, int depth = 0) {
            // Objects and arrays take a number too: for a class with an int and then a long, the
            // object takes 1, the int 2 and the long 1000000000003.
            int n = ++_n;
            if (t == typeof(int)) return n;
            if (t == typeof(long)) return 1000000000000L + n;
            if (t == typeof(short)) return (short)n;
            // Kept between 1 and 100 so the cast never overflows.
            if (t == typeof(sbyte)) return (sbyte)(n % 100 + 1);
            if (t == typeof(bool)) return true;
            if (t == typeof(string)) return sparse ? null : "s" + n;
            // Sparse values alternate between NA and NULL by the parity of n, so both unset forms
            // get encoded.
            if (t == typeof(MFFloat)) return sparse ? (n % 2 == 0 ? MFFloat.NA : MFFloat.NULL) : MFFloat.valueOf(n + ".25");
            if (t == typeof(MFDecimal)) return sparse ? MFDecimal.NA : new MFDecimal(n + ".5");
            if (t.IsEnum) {
                // Chooses among members above 0 by n modulo their count, so with three such
                // members n=4 picks the second; with none it falls back to the value -1.
                var ok = Enum.GetValues(t).Cast<object>().Where(v => Convert.ToInt64(v) > 0).DefaultIfEmpty(Enum.ToObject(t, -1)).ToArray();
                return ok[n % ok.Length];
            }
            if (t.IsArray) {
                Array a = Array.CreateInstance(t.GetElementType(), sparse ? 0 : 2);
                for (int i = 0; i < a.Length; i++) a.SetValue(fill(t.GetElementType(), sparse, depth + 1), i);
                return a;
            }
            // Stops a type that contains itself: the assertion fails at depth 5 instead of
            // recursing forever.
            Assert.True(depth < 5, "too deep: " + t);
            object o = Activator.CreateInstance(t);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                f.SetValue(o, fill(f.FieldType, sparse, depth + 1));
            }
            return o;
        }

        /** All public fields, recursively, as text. */
        private static string deep(object o) {
            if (o == null || o is string || o is Enum || o is MFFloat || o is MFDecimal || o.GetType().IsPrimitive) return o?.ToString() ?? "null";
            if (o is Array a) return "[" + string.Join(",", a.Cast<object>().Select(deep)) + "]";
            // Prints nested objects as {name=value,...} so the comparison covers every public
            // field, not only what ToString shows.
            return "{" + string.Join(",", o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + deep(f.GetValue(o)))) + "}";
        }

        private static IMessage decode(ProtoByteBuffer buf) {
            Assert.True(buf.readMessageHeader());
            IMessage back = Protocol.create(buf.msgType, buf);
            // Nothing left over proves that decoding read exactly the bytes that serialize wrote.
            Assert.Equal(0, buf.remaining());
            return back;
        }

        [Fact]
        public void J19_protocol_codec() {
            var types = typeof(IMessageHandler).GetMethods().Select(m => m.GetParameters()[0].ParameterType).ToList();
            var handler = DispatchProxy.Create<IMessageHandler, Rec>();
            var buf = new ProtoByteBuffer(65536);
            var failures = new List<string>();
            // second pass: unset MFFloat, MFFloat.NA, MFDecimal.NA, null strings, empty arrays
            foreach (bool sparse in new[] { false, true }) {
                foreach (Type t in types) {
                    // Failures are collected instead of thrown, so one run reports every failing
                    // type.
                    try {
                        var msg = (IMessage)fill(t, sparse);
                        Protocol.serialize(msg, buf);
                        buf.flip();
                        IMessage back = decode(buf);
                        Assert.IsType(t, back);
                        Assert.Equal(deep(msg), deep(back));
                        Assert.Equal(msg.ToString(), back.ToString());
                        Assert.StartsWith("<" + t.Name, back.ToString());
                        Protocol.dispatch(back, handler);
                        // dispatch must choose the overload whose parameter is exactly t.
                        Assert.Equal(t, ((Rec)handler).called);
                    } catch (Exception e) {
                        failures.Add(t.Name + (sparse ? " sparse: " : ": ") + e.Message);
                    }
                }
            }
            // equal contents in distinct arrays are equal, a field null on one side is not, null fields hash
            foreach (Type t in typeof(IMessage).Assembly.GetTypes().Where(t => t.IsClass && t.GetConstructor(Type.EmptyTypes) != null
                    && t.GetMethod("Equals", new[] { typeof(object) }).DeclaringType == t)) {
                try {
                    // A default instance, with reference fields left at their defaults, must still
                    // hash without throwing.
                    Activator.CreateInstance(t).GetHashCode();
                    // Resetting _n makes a and b equal field for field while being built
                    // separately, so their arrays are distinct instances.
                    _n = 0; object a = fill(t, false);
                    _n = 0; object b = fill(t, false);
                    Assert.True(a.Equals(b) && a.GetHashCode() == b.GetHashCode(), "equal copies");
                    // Only reference fields can be nulled; each one is nulled on b, hashed,
                    // compared both ways, then put back so the next field starts from equal
                    // copies.
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.FieldType.IsValueType)) {
                        object v = f.GetValue(b);
                        f.SetValue(b, null);
                        b.GetHashCode();
                        Assert.False(a.Equals(b) || b.Equals(a), f.Name + " null on one side");
                        f.SetValue(b, v);
                    }
                } catch (Exception e) {
                    failures.Add(t.Name + " equality: " + e.Message);
                }
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
            var hb = new HeartbeatMessage(new Heartbeat(5, new[] { 1, 2 }), 3);
            // Pins the exact text format for nested contents, an array and a top-level field.
            Assert.Equal("<HeartbeatMessage (contents=(timeApiServer=5, activeFeeds=[1, 2]), feedSeqID=3)>", hb.ToString());
        }

        [Fact]
        public void codec_decodes_message_split_over_two_reads() {
            var msg = (SubmitOrderMessage)fill(typeof(SubmitOrderMessage), false);
            var outbuf = new ProtoByteBuffer(4096);
            Protocol.serialize(msg, outbuf);
            int len = outbuf.position();
            foreach (int split in new[] { 3, len / 2 }) {
                var buf = new ProtoByteBuffer(4096);
                Array.Copy(outbuf.array(), 0, buf.array(), 0, split);
                // The bytes were copied straight into the array, so moving the stream position
                // marks them as written before flip makes them readable.
                buf.byteStream.Position += split;
                buf.flip();
                // With only part of the message present, reading the header gives false.
                Assert.False(buf.readMessageHeader());
                // compact keeps the unread bytes, and the rest is appended after them at
                // buf.position().
                buf.compact();
                Array.Copy(outbuf.array(), split, buf.array(), buf.position(), len - split);
                buf.byteStream.Position += len - split;
                buf.flip();
                Assert.Equal(deep(msg), deep(decode(buf)));
            }
        }

        [Fact]
        public void IdAllocator_ids_unique_carry_session_and_are_removed() {
            // With 7 and 40, every id has 7 in its bits above bit 40, so the smallest possible id
            // is 7<<40 = 7696581394432.
            var ids = new IdAllocator(7, 40);
            var got = Enumerable.Range(0, 1000).Select(i => ids.allocate()).ToList();
            Assert.Equal(1000, got.Distinct().Count());
            Assert.All(got, id => Assert.Equal(7L, id >> 40));
            Assert.All(got, id => Assert.True(ids.contains(id)));
            // Removing one id must leave the others still known.
            ids.remove(got[0]);
            Assert.False(ids.contains(got[0]));
            Assert.True(ids.contains(got[1]));
        }
    }
}
