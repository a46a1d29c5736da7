/*
 * Lets a camera page view report a taken photo as bytes plus a string.
 */
using System;

namespace Garviza.SaaS.Core.CameraView
{
    public interface ICameraViewPageView
    {
        event Action<byte[], string> OnTakePhoto;
    }
}
