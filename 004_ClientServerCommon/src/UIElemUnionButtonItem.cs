using UnityEngine;
using WeldaNix;

/// <summary>
/// Sets a button's label and a number badge, hides the badge when numberHide is true, and routes
/// taps to the given method with this item as Data.
/// </summary>
public class UIElemUnionButtonItem : MonoBehaviour {

    public UIButton         baseButton;

    public UIButton         numerTip;

    public void SetData(string name, int number, bool numberHide, MonoBehaviour script, string method)
    {
        baseButton.Text              = name;
        numerTip.Text                = number.ToString();
        numerTip.Hide(numberHide);

        baseButton.scriptWithMethodToInvoke = script;
        baseButton.methodToInvoke           = method;
        baseButton.Data                     = this;
    }
}
