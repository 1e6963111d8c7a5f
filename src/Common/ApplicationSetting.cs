using System.Collections.Generic;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// The application's settings, one shared instance. The calling application sets them all.
    /// </summary>
    public class ApplicationSetting
    {
        #region Declarations

        private static readonly ApplicationSetting applicationSettingInstance = new ApplicationSetting();

        private object currentDevice;
        private string currentCulture;
        private Dictionary<string, string> englishDictionary;
        private Dictionary<string, string> othersDictionary;

        #endregion

        #region Functions

        public static ApplicationSetting GetApplicationSettingInstance()
        {
            return applicationSettingInstance;
        }

        #endregion

        #region Properties

        public object CurrentDevice
        {
            get { return currentDevice; }
            set { currentDevice = value; }
        }

        public string CurrentCulture
        {
            get { return currentCulture; }
            set { currentCulture = value; }
        }

        /// <summary>
        /// Language key to English text, read for the culture "en-US".
        /// </summary>
        public Dictionary<string, string> EnglishDictionary
        {
            get { return englishDictionary; }
            set { englishDictionary = value; }
        }

        /// <summary>
        /// Language key to text in the current culture, read for every culture but "en-US".
        /// </summary>
        public Dictionary<string, string> OthersDictionary
        {
            get { return othersDictionary; }
            set { othersDictionary = value; }
        }

        #endregion
    }
}
