/// <summary>
/// All input events are passed to the callback via an instance of POINTER_INFO
/// containing information about the event.
/// </summary>
public delegate void EZInputDelegate(ref POINTER_INFO ptr);
