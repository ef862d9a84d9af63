/*
 * Adjust SDK environment choice; Sandbox, value 0, is the default.
 */
namespace com.adjust.sdk {
    public enum AdjustEnvironment {
        Sandbox,
        Production,
    }
}
