/*
 * Shows a number in a box whose width grows with its digit count, and hides the box for zero.
 */
using UnityEngine;

public class UIElemNumberTip
{
    protected UIBox border;

    #region Constructor and Destructor

    public UIElemNumberTip()
    { }

    public UIElemNumberTip(GameObject parent)
    {
        Intialize(parent);
    }

    #endregion

    public void Intialize(GameObject parent)
    {
        border = parent.GetComponent<UIBox>();
    }

    public void SetNumber(int number)
    {
        border.Text = number.ToString();

        // Counts decimal digits and ignores the sign, because division truncates toward zero. For
        // 123 the count is 3, so the width is 10 + 2*4 + 5*2 = 28.
        int lenth = 0;

        while (number != 0)
        {
            lenth++;
            number /= 10;
        }

        if (lenth == 0)
        {
            border.Hide(true);
        }
        else
        {
            border.Hide(false);
            const int baseWidth = 10;

            const int widthPerNumber = 4;

            const int extWidthEachSide = 5;

            int totalWidth = baseWidth + (lenth - 1) * widthPerNumber + extWidthEachSide * 2;

            border.SetSize(totalWidth, border.height);
        }
    }
}
