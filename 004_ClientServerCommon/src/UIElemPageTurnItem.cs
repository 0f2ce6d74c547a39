/*
 * Drives a left/right page turn bar with an index/total label, and enables each arrow only when
 * there is somewhere to go. SetData wires the click callbacks.
 */
using UnityEngine;

public class UIElemPageTurnItem : MonoBehaviour
{
    public SpriteText txDownText;
    public UIButton btnLeft;
    public UIButton btnRight;

    private int currentIdx = 0;

    private int totalCount = 0;

    private int countPerPage = 0;

    public void SetData(int index,int totalCount,int countPerPage,MonoBehaviour script, string methodTurnLeft, string methodTurnRight)
    {
        btnLeft.methodToInvoke = methodTurnLeft;
        btnLeft.scriptWithMethodToInvoke = script;

        btnRight.methodToInvoke = methodTurnRight;
        btnRight.scriptWithMethodToInvoke = script;

        currentIdx = index;
        this.totalCount = totalCount;
        this.countPerPage = countPerPage;

        btnRight.controlIsEnabled = true;
        btnLeft.controlIsEnabled = true;

        // With index 10, total 30 and 10 per page, the right arrow stays enabled and the left is
        // disabled, because the index is not above one page.
        if (currentIdx >= totalCount)
        {
            btnRight.controlIsEnabled = false;
        }

        if(currentIdx <= countPerPage)
        {
            btnLeft.controlIsEnabled = false;
        }

		txDownText.Text = string.Format("{0}/{1}", index, totalCount);
    }

    public void RefreshData(int startIdx,int index, int totalCount)
    {
        this.totalCount = totalCount;
		txDownText.Text = string.Format("{0}/{1}", index, totalCount);

        currentIdx = index;
        btnRight.controlIsEnabled = true;
        btnLeft.controlIsEnabled = true;
        if (currentIdx >= totalCount)
        {
            btnRight.controlIsEnabled = false;
        }

        // RefreshData keeps the callbacks from SetData and decides the left arrow from startIdx
        // instead, disabling it when startIdx is 0 or less.
        if(startIdx <= 0)
        {
            btnLeft.controlIsEnabled = false;
        }
    }
}
