using UnityEngine;
using WeldaNix;

/// <summary>
/// Holds inspector references for a list row: border, avatar icon, agree and refuse buttons, a time
/// label and a name button.
/// </summary>
public class UIElemUnionAffairListItem : MonoBehaviour {

    public UIButton border;

    public UIButton avatarIconBtn;

    public UIButton agreeBtn;

    public UIButton refuseBtn;

    public SpriteText txTime;

    public UIButton txName;

    public void SetData (MonoBehaviour script, string iconClickMethod, string icn) 
    {
        
    }

}
