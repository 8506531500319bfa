namespace com.norlelix.api {
    /** The protocol name, signature and version of this build, as sent to the server on connect. */
    public class BuildInfo {
        public VersionMessage getVersionMessage() {
            return new VersionMessage(Protocol.getName(), Protocol.getSignature(),
                Version.VersionMajor, Version.VersionMinor, Version.VersionMicro);
        }
    }
}
