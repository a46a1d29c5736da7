/*
 * Names two string keys: one for the PIN code, one for its remaining attempts.
 */
namespace Garviza.Core
{
    public static class Constants
    {
        public const string PinCodeKey = "pin_code";
        public const string PinCodeAttemptsLeft = "pin_code_attempts_left";
    }
}
