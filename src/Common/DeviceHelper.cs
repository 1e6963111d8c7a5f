using Contract.Common;
using System.Collections.Generic;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// One helper per device. The device layer fills its polling rates.
    /// </summary>
    public class DeviceHelper
    {
        #region Declarations

        private static readonly Dictionary<Device, DeviceHelper> deviceInstances = new Dictionary<Device, DeviceHelper>();

        private readonly List<int> pollingRateList = new List<int>();

        #endregion

        #region Functions

        public static DeviceHelper GetDeviceInstance(Device device)
        {
            if (!deviceInstances.TryGetValue(device, out DeviceHelper deviceHelper))
            {
                deviceHelper = new DeviceHelper();
                deviceInstances.Add(device, deviceHelper);
            }
            return deviceHelper;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The polling rates the device supports.
        /// </summary>
        public List<int> PollingRateList
        {
            get { return pollingRateList; }
        }

        #endregion
    }
}
