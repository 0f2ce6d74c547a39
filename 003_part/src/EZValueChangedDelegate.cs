/// <summary>
/// Callback signature that receives a single IUIObject and returns nothing.
/// </summary>
public delegate void EZValueChangedDelegate(IUIObject obj);
