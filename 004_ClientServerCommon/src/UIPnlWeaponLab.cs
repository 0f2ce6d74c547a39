/*
 * Hosts a tabbed weapon workshop panel. Initialize links three radio tabs to their sub-panel
 * modules and records them keyed by UI type. Show opens either a requested page or the strengthen
 * page. ShowPage selects one tab by button name, shows its module and hides the others, and Hide
 * closes every sub-panel before itself.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientServerCommon;

public class UIPnlWeaponLab : UIModule {

    public UIButton backBtn;

	protected int defaultPage = 0;
	
	public UIRadioBtn tab1;
	public UIRadioBtn tab2;
	public UIRadioBtn tab3;
	public UIRadioBtn tab4;
	
	/// <summary>
	/// Maps a UI type ID to its tab, and each tab's Data holds the sub-panel module that ShowPage
	/// shows or hides.
	/// </summary>
	protected Dictionary<int, UIRadioBtn> tabButtons = new Dictionary<int, UIRadioBtn>();
	
    public override bool Initialize ()
	{
		if (!base.Initialize()) {
			return false;
		}
		
		SysUIEnv env = GameMain.Inst.GetSysModule<SysUIEnv>();

		tab1.Data = env.GetUIModule<UIPnlWpnStrengthen>();
		tabButtons.Add(_UIType.UIPnlWpnStrengthen, tab1);
		
		tab2.Data = env.GetUIModule<UIPnlWpnChangeQuality>();

		tabButtons.Add(_UIType.UIPnlWpnChangeQuality, tab2);

		tab3.Data = env.GetUIModule<UIPnlWpnInherit>();

        tabButtons.Add(_UIType.UIPnlWpnInherit, tab3);

		// The fourth tab is never registered in tabButtons, so it is only kept hidden, here and
		// again in Show.
		tab4.gameObject.SetActiveRecursively(false);
		
        return true;
    }

    public void enableButtons( bool enable )
    {
        backBtn.controlIsEnabled = enable;

        foreach( KeyValuePair<int, UIRadioBtn> kvp in tabButtons )
        {
            kvp.Value.controlIsEnabled = enable;
        }
    }
	
	public void SetDefaultPage(int pageType)
	{
		defaultPage = pageType;
	}
	
	public override void Dispose ()
	{
        tabButtons.Clear();
        base.Dispose ();
	}
	
	public override bool Show ()
	{
		if (!base.Show()) {
			return false;
		}
		tab4.gameObject.SetActiveRecursively(false);
		tab4.Hide(true);
		// A defaultPage of 0 means no request was made, and a type with no registered tab also
		// falls back to the strengthen tab. The value is reset afterwards, so it applies to one
		// Show only.
		if ( (defaultPage != 0)
			 && (tabButtons.ContainsKey(defaultPage))) {
			ShowPage(tabButtons[defaultPage].name);
		} else {
			ShowPage(tabButtons[_UIType.UIPnlWpnStrengthen].name);
		}
		defaultPage = 0;
		return true;
	}
	
    public override void Hide()
    {
        foreach( KeyValuePair<int, UIRadioBtn> kvp in tabButtons )
        {
            if (kvp.Value.Data != null)
            {
                UIModule module = kvp.Value.Data as UIModule;
                module.Hide();
            }
        }
		base.Hide();
    }
	
    protected void OnClick(UIRadioBtn btn)
    {
        ShowPage(btn.name);
    }

    public void ShowPage(string pageName)
    {
		// A name that matches no registered tab falls back to the button named "Tab1".
		if (!ExistInTabButtons(pageName)) {
			Debug.Log(pageName + " doesn't exist!");
			pageName = "Tab1";
		}
        foreach( KeyValuePair<int, UIRadioBtn> kvp in tabButtons )
        {
            // Tabs whose GameObject name matches become selected and their module is shown, while
            // every other registered tab's module is hidden.
            kvp.Value.Value = (pageName == kvp.Value.name);
            if (kvp.Value.Data != null)
            {
                UIModule module = kvp.Value.Data as UIModule;
                if (kvp.Value.Value)
                {
                    module.Show();
                }
                else
                {
                    module.Hide();
                }
            }
        }
	}
	
	protected bool ExistInTabButtons(string pageName)
	{
        foreach (KeyValuePair<int, UIRadioBtn> kvp in tabButtons)
        {
            if (kvp.Value.name.Equals(pageName))
            {
                return true;
            }
        }
		return false;
	}

    protected void OnBack(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }
}
