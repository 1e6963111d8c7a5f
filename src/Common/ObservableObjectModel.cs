using System.ComponentModel;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// Base of the models: raises PropertyChanged with the old and new values of the property.
    /// </summary>
    public class ObservableObjectModel : INotifyPropertyChanged
    {
        #region Declarations

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Functions

        protected void OnPropertyChanged<T>(string propertyName, T oldValue, T newValue)
        {
            PropertyChanged?.Invoke(this, new PropertyValueChangedEventArgs(propertyName, oldValue, newValue));
        }

        #endregion
    }
}
