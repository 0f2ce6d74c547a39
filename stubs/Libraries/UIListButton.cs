// Part of the plain stand-in for the EZGUI UI library.
public class UIListButton : UIButton, IUIListObject
{
}
