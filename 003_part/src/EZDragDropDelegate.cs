/// <summary>
/// All OnDrag events will take an EZDragDropParams object as their single argument.
/// </summary>
public delegate void EZDragDropDelegate(EZDragDropParams parms);
