/*
 * Abstracts Bluetooth Low Energy work: scanning for devices, connecting and disconnecting, and
 * receiving tonometer measurements through events. Adapter state can be read directly or followed
 * through a change event.
 */
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Garviza.SaaS.Core.Domain;

namespace Garviza.Saas.Core.Services
{
    public interface IBleService
    {
        /// <summary>
        /// Scanning takes a cancellation token and an interval that defaults to 5000.
        /// </summary>
        void StartScanning(CancellationToken ct, int interval = 5000);
        List<IDevice> AvailableDevices { get; }
        event Action<IDevice> DeviceDiscovered;
        event Action<IDevice> DeviceConnected;
        /// <summary>
        /// knownDevice defaults to false and the cancellation token is optional.
        /// </summary>
        Task ConnectToDevice(IDevice device, bool knownDevice = false, CancellationToken ct = default(CancellationToken));
        Task DisconnectFromDevice(IDevice device);
        event Action<TonometerMeasurmentData> Measured;
        BluetoothState GetCurrentState();
        event Action<BluetoothState> OnBluetoothStateChanged;
    }
}
