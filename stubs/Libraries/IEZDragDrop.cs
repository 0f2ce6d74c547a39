// Part of the plain stand-in for the EZGUI UI library.
public interface IEZDragDrop
{
	object Data { get; set; }
}
