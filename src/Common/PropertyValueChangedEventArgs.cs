using System.ComponentModel;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// Carries the old and new values of a changed property, so listeners can act on the transition.
    /// </summary>
    public class PropertyValueChangedEventArgs : PropertyChangedEventArgs
    {
        #region Declarations

        private readonly object oldValue;
        private readonly object newValue;

        #endregion

        #region Functions

        public PropertyValueChangedEventArgs(string propertyName, object oldValue, object newValue)
            : base(propertyName)
        {
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        #endregion

        #region Properties

        public object OldValue
        {
            get { return oldValue; }
        }

        public object NewValue
        {
            get { return newValue; }
        }

        #endregion
    }
}
