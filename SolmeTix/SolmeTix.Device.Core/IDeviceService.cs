namespace SolmeTix.Device.Core
{
    public interface IDeviceService
    {
        string DeviceId { get; }

        DeviceType DeviceType { get; }
    }

    public enum DeviceType
    {
        Phone,
        Formfactor,
    }
}
