/*
 * Declares no members of its own, only the inherited change notification.
 */
using Ixtelin.Synapse3.Common;

namespace Ixtelin.Synapse3.Model
{
    public class BlinkScrollWheelLightModel : ObservableObjectModel
    {
    }
}
