/*
 * Debug GUI that, when a UIPanel is assigned, shows Show and Hide buttons calling BringIn and
 * Dismiss on it.
 */
using UnityEngine;

public class PanelTest : MonoBehaviour
{
    public UIPanel test;

	void Start () 
    {
	    
	}
	
	void Update () 
    {
	
	}

    void OnGUI()
    {
        if (test == null)
            return;

        if (GUILayout.Button("Show"))
        {
            test.BringIn();
        }

        if (GUILayout.Button("Hide"))
        {
            test.Dismiss();
        }

    }
}
