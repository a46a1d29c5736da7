namespace SolmeTix.Device.Core
{
    public interface IDeviceService
    {
        string DeviceId { get; }

        DeviceType DeviceType { get; }
    }

    /// <summary>
    /// The default is a device of another form factor, which has its own page navigation.
    /// </summary>
    public enum DeviceType
    {
        Formfactor,
        Phone,
    }
}
