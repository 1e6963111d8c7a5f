using Ixtelin.Synapse3.Common;
using System.Collections.ObjectModel;

namespace Ixtelin.Synapse3.Model
{
    public class SensitivityPollingRateModel : ObservableObjectModel
    {
        #region Declarations

        private readonly ObservableCollection<int> dummyList = new ObservableCollection<int>();

        #endregion

        #region Properties

        /// <summary>
        /// The polling rates of the current device, refilled when a profile is assigned.
        /// </summary>
        public ObservableCollection<int> DummyList
        {
            get { return dummyList; }
        }

        #endregion
    }
}
