/*
 * Two observable models back a device settings view. MaraModel holds the profile list, the
 * selected profile, the device name and flags for a popup and two button panels. Each MaraProfile
 * bundles per-profile sub-models for DPI, acceleration, polling rate, lighting, brightness, docked
 * charging and scroll wheel blinking, plus a button group list read from a JSON file. Nearly every
 * property setter stores the new value and raises OnPropertyChanged with the old and new values,
 * but only when they differ. Both classes read the ApplicationSetting singleton: MaraModel's
 * constructor and the DeviceProfile setter cast its CurrentDevice to Device, so a device must be
 * set before either runs.
 */
using Contract.Common;
using Ixtelin.Synapse3.Common;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Ixtelin.Synapse3.Model
{
    public class MaraModel : ObservableObjectModel
    {
        #region Declarations

        private ObservableCollection<MaraProfile> objProfileList;
        private MaraProfile selectedProfile;
        private string deviceName;
        /// <summary>
        /// Plain auto-properties that raise no change notification. IsCallFromUI starts true and
        /// IsCallFromRemoveProfile starts false, and neither is read inside this class.
        /// </summary>
        public bool IsCallFromRemoveProfile { get; set; }
        public bool IsCallFromUI { get; set; } = true;
        #endregion


        #region Functions

        public MaraModel()
        {
            objProfileList = new ObservableCollection<MaraProfile>();
            // A fresh placeholder profile, not an item of the list, so SelectedProfile is never
            // null at start but is also not in GetProfileList until it is replaced. Building it
            // also runs the MaraProfile file load.
            selectedProfile = new MaraProfile();

            // The name is copied once at construction and is not refreshed if CurrentDevice
            // changes later. A CurrentDevice that is not a Device makes the cast throw, and a null
            // one makes the Name access throw.
            deviceName = ((Device)ApplicationSetting.GetApplicationSettingInstance().CurrentDevice).Name;
            isButtonListVisible = false;
            isButtonActionVisible = false;
            showPopup = false;
            popupText = string.Empty;
            availableMem = 0;
        }

        #endregion
        bool showPopup;

        public bool ShowPopup
        {
            get { return showPopup; }
            set
            {
                // Setters compare with != before storing, so assigning the current value again
                // raises no notification. The same guard appears in every notifying property
                // below.
                if (showPopup != value)
                {
                    bool old = showPopup;
                    showPopup = value;
                    OnPropertyChanged("ShowPopup", old, value);
                }
            }
        }

        string popupText;

        public string PopupText
        {
            get { return popupText; }
            set
            {
                if (popupText != value)
                {
                    string old = popupText;
                    popupText = value;
                    OnPropertyChanged("PopupText", old, value);
                }
            }
        }
        string buttonActionName;

        public string ButtonActionName
        {
            get { return buttonActionName; }
            set
            {
                if (buttonActionName != value)
                {
                    string old = buttonActionName;
                    buttonActionName = value;
                    OnPropertyChanged("ButtonActionName", old, value);
                }
            }
        }

        #region Properties

        bool isButtonListVisible;

        public bool IsButtonListVisible
        {
            get { return isButtonListVisible; }
            set
            {
                if (isButtonListVisible != value)
                {
                    bool old = isButtonListVisible;
                    isButtonListVisible = value;
                    OnPropertyChanged("IsButtonListVisible", old, value);
                }
            }
        }

        bool isButtonActionVisible;

        public bool IsButtonActionVisible
        {
            get { return isButtonActionVisible; }
            set
            {
                if (isButtonActionVisible != value)
                {
                    bool old = isButtonActionVisible;
                    isButtonActionVisible = value;
                    OnPropertyChanged("IsButtonActionVisible", old, value);
                }
            }
        }

        public string DeviceName
        {
            get { return deviceName; }
            set
            {
                if (deviceName != value)
                {
                    string old = deviceName;
                    deviceName = value;
                    OnPropertyChanged("DeviceName", old, value);
                }
            }
        }
        /// <summary>
        /// Replacing the whole collection raises a GetProfileList notification. Adding or removing
        /// items raises only the collection's own CollectionChanged event.
        /// </summary>
        public ObservableCollection<MaraProfile> GetProfileList
        {
            get { return objProfileList; }
            set
            {
                if (objProfileList != value)
                {
                    ObservableCollection<MaraProfile> old = objProfileList;
                    objProfileList = value;
                    OnPropertyChanged("GetProfileList", old, value);
                }
            }
        }
        public MaraProfile SelectedProfile
        {
            get { return selectedProfile; }
            set
            {
                if (selectedProfile != value)
                {
                    MaraProfile old = selectedProfile;
                    selectedProfile = value;
                    OnPropertyChanged("SelectedProfile", old, value);
                }
            }
        }

        #endregion

        bool isFromMacro;

        public bool IsFromMacro
        {
            get { return isFromMacro; }
            set
            {
                if (isFromMacro != value)
                {
                    bool old = isFromMacro;
                    isFromMacro = value;
                    OnPropertyChanged("IsFromMacro", old, value);
                }
            }
        }

        bool isRightHanded;

        double availableMem;
    }

    public class MaraProfile : ObservableObjectModel
    {
        #region Declarations

        /// <summary>
        /// Each sub-model field is created in the constructor, so the Get… properties return
        /// non-null objects unless a caller assigns null.
        /// </summary>
        private DockedChargingEffectModel objDockedChargingEffect;

        private BlinkScrollWheelLightModel objBlinkScrollWheelLight;
        //DPI Profile Model
        private MouseDPIModel objSensitivity;

        private SensitivityAccelarationModel objSensitivityAccelarationModel;

        private SensitivityPollingRateModel objSensitivityPollingRateModel;

        //Lighting Model
        private LightingModel objLightingModel;

        //Profile data model

        private BrightnessModel brightnessModel;
        /// <summary>
        /// Backing field for ProfileNameLocal. It is written both through the property and directly
        /// by UpdateTranslations.
        /// </summary>
        private string profileNameLocal;
        private Profile objProfile;

        private ButtonGroup objButtonGroup;

        private ObservableCollection<ButtonGroup> objButtonGroupList;

        #endregion

        #region Functions
        public MaraProfile()
        {
            objDockedChargingEffect = new DockedChargingEffectModel();
            objBlinkScrollWheelLight = new BlinkScrollWheelLightModel();
            objSensitivity = new MouseDPIModel();
            objSensitivityAccelarationModel = new SensitivityAccelarationModel();
            objSensitivityPollingRateModel = new SensitivityPollingRateModel();
            objLightingModel = new LightingModel();
            brightnessModel = new BrightnessModel();
            objProfile = new Profile();
            objButtonGroup = new ButtonGroup();
            // This empty list stays in place if the JSON load below fails.
            objButtonGroupList = new ObservableCollection<ButtonGroup>();
            isDualMode = false;
            // Defaults: single mode, with the top view shown first.
            isTopViewActive = true;
            try
            {
                // The path resolves to the parent of the assembly's folder. For a location of
                // C:\App\bin\X.dll, combining with "../../" and normalizing gives C:\App\. TrimEnd
                // drops the final backslash, and appending gives
                // C:\App/ButtonAssignmentList_Mara.txt. The file is read again for every
                // MaraProfile constructed.
                using (var r = new StreamReader(Path.GetFullPath(Path.Combine(System.Reflection.Assembly.GetExecutingAssembly().Location, "../../")).TrimEnd('\\') + "/ButtonAssignmentList_Mara.txt"))
                {
                    string json = r.ReadToEnd();

                    // The deserialized collection replaces the empty one. A file whose JSON is the
                    // literal null would leave the list null.
                    objButtonGroupList = Newtonsoft.Json.JsonConvert.DeserializeObject<ObservableCollection<ButtonGroup>>(json);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing file or malformed JSON, is swallowed here and
                // the constructor still completes.
                ex.ToString();
            }
        }
        /// <summary>
        /// Key into the language dictionaries. While it is null, UpdateTranslations leaves the
        /// profile name alone.
        /// </summary>
        string dragProfileLanguageKey;

        public string DragProfileLanguageKey
        {
            get { return dragProfileLanguageKey; }
            set
            {
                if (dragProfileLanguageKey != value)
                {
                    string old = dragProfileLanguageKey;
                    dragProfileLanguageKey = value;
                    OnPropertyChanged("DragProfileLanguageKey", old, value);
                }
            }
        }
        /// <summary>
        /// Replaces the local profile name with the translation of dragProfileLanguageKey. An exact
        /// "en-US" culture string selects EnglishDictionary, and any other culture selects
        /// OthersDictionary. First throws if no entry has the key. The field is written directly
        /// and ProfileNameLocal is raised even when the text is unchanged, so bound views always
        /// refresh. Call this after any DeviceProfile assignment, because that setter overwrites
        /// the name with the raw profile name.
        /// </summary>
        public void UpdateTranslations()
        {
            string oldName = profileNameLocal;

            if (dragProfileLanguageKey != null)
            {
                if (ApplicationSetting.GetApplicationSettingInstance().CurrentCulture == "en-US")
                {
                    profileNameLocal = ApplicationSetting.GetApplicationSettingInstance().EnglishDictionary.Where(x => x.Key == dragProfileLanguageKey).First().Value;
                }
                else
                {
                    profileNameLocal = ApplicationSetting.GetApplicationSettingInstance().OthersDictionary.Where(x => x.Key == dragProfileLanguageKey).First().Value;
                }

                OnPropertyChanged("ProfileNameLocal", oldName, profileNameLocal);
            }
        }
        /// <summary>
        /// Rebuilds the polling rate choices from the current device. Clearing first keeps the
        /// entries from accumulating across profile changes. Items are added one by one into the
        /// existing DummyList, so any binding to that list keeps its reference.
        /// </summary>
        private void UpdatePollRateList()
        {
            objSensitivityPollingRateModel.DummyList.Clear();
            DeviceHelper.GetDeviceInstance((Device)ApplicationSetting.GetApplicationSettingInstance().CurrentDevice).PollingRateList.ForEach(x =>
            {
                objSensitivityPollingRateModel.DummyList.Add(x);
            });
        }
        #endregion

        #region Properties
        bool isDragged;

        public bool IsDragged
        {
            get { return isDragged; }
            set
            {
                if (isDragged != value)
                {
                    bool old = isDragged;
                    isDragged = value;
                    OnPropertyChanged("IsDragged", old, value);
                }
            }
        }

        /// <summary>
        /// Display name of the profile. DeviceProfile and UpdateTranslations overwrite it, so a
        /// value set here lasts only until one of them runs.
        /// </summary>
        public string ProfileNameLocal
        {
            get { return profileNameLocal; }
            set
            {
                if (profileNameLocal != value)
                {
                    string old = profileNameLocal;
                    profileNameLocal = value;
                    OnPropertyChanged("ProfileNameLocal", old, value);
                }
            }
        }


        /// <summary>
        /// Order matters in this setter. The field is stored first, then the name and polling rate
        /// list are refreshed, and DeviceProfile is raised last, so observers of DeviceProfile see
        /// a consistent name and rate list. Assigning null throws at objProfile.Name after the
        /// field has already changed.
        /// </summary>
        public Profile DeviceProfile
        {
            get { return objProfile; }
            set
            {
                if (objProfile != value)
                {
                    Profile old = objProfile;
                    objProfile = value;
                    // Going through the property raises its own ProfileNameLocal notification
                    // before the DeviceProfile one.
                    ProfileNameLocal = objProfile.Name;

                    UpdatePollRateList();
                    OnPropertyChanged("DeviceProfile", old, value);
                }
            }
        }


        public MouseDPIModel GetSensitivity
        {
            get { return objSensitivity; }
            set
            {
                if (objSensitivity != value)
                {
                    MouseDPIModel old = objSensitivity;
                    objSensitivity = value;
                    OnPropertyChanged("GetSensitivity", old, value);
                }
            }
        }

        public SensitivityAccelarationModel GetSensitivityAccelaration
        {
            get { return objSensitivityAccelarationModel; }
            set
            {
                if (objSensitivityAccelarationModel != value)
                {
                    SensitivityAccelarationModel old = objSensitivityAccelarationModel;
                    objSensitivityAccelarationModel = value;
                    OnPropertyChanged("GetSensitivityAccelaration", old, value);
                }
            }
        }

        public SensitivityPollingRateModel GetSensitivityPollingRate
        {
            get { return objSensitivityPollingRateModel; }
            set
            {
                if (objSensitivityPollingRateModel != value)
                {
                    SensitivityPollingRateModel old = objSensitivityPollingRateModel;
                    objSensitivityPollingRateModel = value;
                    OnPropertyChanged("GetSensitivityPollingRate", old, value);
                }
            }
        }

        public LightingModel GetLighting
        {
            get { return objLightingModel; }
            set
            {
                if (objLightingModel != value)
                {
                    LightingModel old = objLightingModel;
                    objLightingModel = value;
                    OnPropertyChanged("GetLighting", old, value);
                }
            }
        }

        public BrightnessModel GetBrightness
        {
            get { return brightnessModel; }
            set
            {
                if (brightnessModel != value)
                {
                    BrightnessModel old = brightnessModel;
                    brightnessModel = value;
                    OnPropertyChanged("GetBrightness", old, value);
                }
            }
        }
        /// <summary>
        /// Assigning here replaces the list loaded from the JSON file in the constructor.
        /// </summary>
        public ObservableCollection<ButtonGroup> GetSetButtonGroup
        {
            get { return objButtonGroupList; }
            set
            {
                if (objButtonGroupList != value)
                {
                    ObservableCollection<ButtonGroup> old = objButtonGroupList;
                    objButtonGroupList = value;
                    OnPropertyChanged("GetSetButtonGroup", old, value);
                }
            }
        }

        bool isDualMode;

        /// <summary>
        /// Starts false in the constructor. Changes are only stored and raised, with no other
        /// effect inside this class.
        /// </summary>
        public bool IsDualMode
        {
            get { return isDualMode; }
            set
            {
                if (isDualMode != value)
                {
                    bool old = isDualMode;
                    isDualMode = value;
                    OnPropertyChanged("IsDualMode", old, value);
                }
            }
        }

        bool isTopViewActive;

        /// <summary>
        /// Starts true in the constructor, and it is the only flag in this class that defaults to
        /// true.
        /// </summary>
        public bool IsTopViewActive
        {
            get { return isTopViewActive; }
            set
            {
                if (isTopViewActive != value)
                {
                    bool old = isTopViewActive;
                    isTopViewActive = value;
                    OnPropertyChanged("IsTopViewActive", old, value);
                }
            }
        }
        #endregion
    }
}
