/*
 * Finds which biometric kind is available for a given page view, and runs a biometric check that
 * reports success, failure or cancel through separate callbacks.
 */
using System;
using System.Threading.Tasks;
using Garviza.Core.Domain;

namespace Garviza.Core.Services
{
    public interface IBiometryService
    {
        Task<BiometricAuthenticationType> GetAvailableBiometricAuthenticationType(object pageView);
        void TryAuthenticateViaBiometric(string message, object pageView, Action onSuccess, Action onFailed, Action onCanceled);
    }
}
