/*
 * Lists the biometric sign-in kinds a device may offer, plus None.
 */
namespace Garviza.Core.Domain
{
    public enum BiometricAuthenticationType
    {
        None,
        TouchId,
        FaceId,
        AndroidFingerprint
    }
}
