/// <summary>
/// Classes that want to use the LinkedList class must implement this
/// interface.  It allows you to successfully extend an element of the
/// list, in this case by making the prev/next pointers be the same
/// type as the element itself, as opposed to System.LinkedList which
/// uses a generic Node object which contains the element.
/// </summary>
public interface IEZLinkedListItem<T>
{
	/// <summary>
	/// These links are typed as the element itself, so the list keeps no separate node objects.
	/// </summary>
	T prev { get;set; }
	T next{ get;set; }
}
