/*
 * Holds a device's name; with no Equals override, devices compare by reference, including as
 * dictionary keys.
 */
namespace Contract.Common
{
    public class Device
    {
        #region Declarations

        private string name;

        #endregion

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        #endregion
    }
}
