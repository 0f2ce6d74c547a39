/// <summary>
/// Required signature for any delegate that processes a committed EZKeyboard entry.
/// </summary>
public delegate void EZKeyboardCommitDelegate(IKeyFocusable control);
