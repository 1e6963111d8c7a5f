/*
 * Holds a profile's name, which assigning it to a MaraProfile copies into ProfileNameLocal.
 */
namespace Contract.Common
{
    public class Profile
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
