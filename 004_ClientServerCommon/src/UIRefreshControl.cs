/*
 * Keeps one multicast callback per integer type. CreatHandlerCb adds a handler to that type's
 * chain. SetHandlerCbData calls the whole chain with the given data and returns false when nothing
 * is registered for that type.
 */
using System.Collections.Generic;

public class UIRefreshControl
{
    public delegate void RefreshControlHandler(object data);
    Dictionary<int, RefreshControlHandler> handlerList = new Dictionary<int, RefreshControlHandler>();

    /// <summary>
    /// A type already present gets the new handler combined after the existing ones, and the
    /// combined delegate is returned.
    /// </summary>
    public RefreshControlHandler CreatHandlerCb(RefreshControlHandler handler, int handlerType)
    {
        if (handlerList.ContainsKey(handlerType))
        {
            handlerList[handlerType] += handler;
            return handlerList[handlerType];
        }

        handlerList.Add(handlerType, handler);
        return handlerList[handlerType];
    }

    public RefreshControlHandler GetHandlerCb(int handlerType)
    {
        if (handlerList.ContainsKey(handlerType))
        {
            return handlerList[handlerType];
        }

        return null;
    }

    public bool SetHandlerCbData(int handlerType,object data)
    {
        if (handlerList.ContainsKey(handlerType))
        {
            RefreshControlHandler handlerCb = handlerList[handlerType];
            handlerCb(data);
            return true;
        }

        return false;
    }
};
