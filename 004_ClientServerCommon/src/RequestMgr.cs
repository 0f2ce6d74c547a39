using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Queues requests and sends them to the business layer once a frame; each reply is paired with
/// its pending request by ID. A notification carries ID 0 and runs without a request.
/// </summary>
public class RequestMgr
{
    private static RequestMgr inst = new RequestMgr();

    private IBusiness bsn;
    private int lastID;
    private List<Request> queuedRqsts = new List<Request>();
    private Dictionary<int, Request> pendingRqsts = new Dictionary<int, Request>();

    public static RequestMgr Inst
    {
        get { return inst; }
    }

    public void Initialize(IBusiness pBsn)
    {
        bsn = pBsn;
        bsn.Initialze();
    }

    public void Dispose()
    {
        DiscardAllRqsts();
        if (bsn != null)
        {
            bsn.Dispose();
            bsn = null;
        }
    }

    /// <summary>
    /// The ID is valid when this returns; the request goes out on the next Update or
    /// FlushAllRequest. Refused while there is no business layer.
    /// </summary>
    public bool Request(Request r)
    {
        if (bsn == null)
        {
            return false;
        }
        r.ID = ++lastID;
        queuedRqsts.Add(r);
        return true;
    }

    public void Response(Response r)
    {
        Request request = null;
        if (r.ReuqestID != 0)
        {
            if (pendingRqsts.TryGetValue(r.ReuqestID, out request))
            {
                pendingRqsts.Remove(r.ReuqestID);
            }
            else
            {
                // A caller may answer its own request before it has been sent (SysUpgradeContent).
                request = queuedRqsts.Find(q => q.ID == r.ReuqestID);
                if (request == null)
                {
                    Debug.LogWarning("Response without pending request " + r.ToString());
                    return;
                }
                queuedRqsts.Remove(request);
            }
        }
        r.Execute(request);
    }

    /// <summary>
    /// Sends the requests queued so far; those queued meanwhile wait for the next call.
    /// </summary>
    public void FlushAllRequest()
    {
        // The business layer may answer inside Execute, so the request is pending before it runs.
        for (int n = queuedRqsts.Count; n > 0 && queuedRqsts.Count > 0; --n)
        {
            Request r = queuedRqsts[0];
            queuedRqsts.RemoveAt(0);
            if (r.HasResponse)
            {
                pendingRqsts[r.ID] = r;
            }
            if (!r.Execute(bsn))
            {
                Debug.LogWarning("Request failed " + r.ToString());
                pendingRqsts.Remove(r.ID);
            }
        }
    }

    public void DiscardAllRqsts()
    {
        queuedRqsts.Clear();
        pendingRqsts.Clear();
    }

    /// <summary>
    /// The connection is lost: nothing pending will be answered, so the game goes back to login.
    /// </summary>
    public void Broke()
    {
        DiscardAllRqsts();
        GameMain.Inst.ChangeState(GameState.CNCT_SRV, true);
    }

    public bool WaitingResponse
    {
        get
        {
            foreach (Request r in pendingRqsts.Values)
            {
                if (r.WaitingResponse)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public void Update()
    {
        if (bsn == null)
        {
            return;
        }
        FlushAllRequest();
        bsn.Update();
    }
}
