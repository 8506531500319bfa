namespace com.norlelix.api {
    /** Marker for the callback handlers given to MFBaseClient.run. */
    public interface MFBaseHandler {
    }
}
