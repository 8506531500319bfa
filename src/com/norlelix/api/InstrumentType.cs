/*
 * Instrument kinds as sbyte codes one to five; _INVALID is -1.
 */
namespace com.norlelix.api {
    public enum InstrumentType : sbyte {
            SPOT = 1,
            FUTURE = 2,
            FORWARD = 3,
            NDF = 4,
            SWAP = 5,
            _INVALID = -1
    }
}
