/*
 * Holds one button group's name and its list of action names, notifying listeners with the old and
 * new value whenever either is replaced.
 */
using Ixtelin.Synapse3.Common;
using System.Collections.Generic;

namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// One entry of ButtonAssignmentList_Mara.txt: a group's name and the names of its actions.
    /// </summary>
    public class ButtonGroup : ObservableObjectModel
    {
        #region Declarations

        private string groupName;
        private List<string> buttonList;

        #endregion

        #region Properties

        public string GroupName
        {
            get { return groupName; }
            set
            {
                // Setting the same name again raises no event.
                if (groupName != value)
                {
                    string old = groupName;
                    groupName = value;
                    OnPropertyChanged("GroupName", old, value);
                }
            }
        }

        public List<string> ButtonList
        {
            get { return buttonList; }
            set
            {
                // This compares list references, not contents: editing the current list in place
                // raises nothing, while assigning a different list with equal entries does raise.
                if (buttonList != value)
                {
                    List<string> old = buttonList;
                    buttonList = value;
                    OnPropertyChanged("ButtonList", old, value);
                }
            }
        }

        #endregion
    }
}
