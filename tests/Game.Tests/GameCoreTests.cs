/*
 * Exercises how RequestMgr pairs requests with responses over a local business backend, and how
 * GameMain's ChangeState enters the server-connection state. CountingResponse records how often
 * Execute ran and which request it was given, which shows whether a response found its request:
 * once for a matching ID, not at all for a repeat or a discarded request, and with no request for
 * ID 0. Each test sets a fresh temporary persistent data folder before using the singletons.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // GameMain loads the client config into the static ConfigDatabase, so these share its collection.
    [Collection("ConfigDatabase")]
    public class GameCoreTests
    {
        /// <summary>
        /// Keeps the base behavior and only counts runs and stores the last request it received.
        /// </summary>
        class CountingResponse : Response
        {
            public int runs;
            public Request request;

            public CountingResponse(int id) : base(id)
            {
            }

            public override bool Execute(Request request)
            {
                runs++;
                this.request = request;
                return base.Execute(request);
            }
        }

        /// <summary>
        /// RequestMgr.Inst is one shared instance; re-initializing it here with a new LocalBusiness
        /// and an empty data folder keeps one test's requests from reaching another.
        /// </summary>
        static RequestMgr LocalRequestMgr()
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "gamecore" + System.Guid.NewGuid().ToString("N"));
            RequestMgr.Inst.Initialize(new LocalBusiness());
            return RequestMgr.Inst;
        }

        [Fact]
        public void ResponseRunsOnceWithItsRequest()
        {
            RequestMgr mgr = LocalRequestMgr();
            GenericRequest req = new GenericRequest();
            Assert.True(mgr.Request(req));
            // Sends the queued request so the responses below find it waiting.
            mgr.FlushAllRequest();

            CountingResponse rsp = new CountingResponse(req.ID);
            CountingResponse again = new CountingResponse(req.ID);
            mgr.Response(rsp);
            // The first response has already consumed the request, so this one with the same ID
            // never runs.
            mgr.Response(again);

            Assert.Equal(1, rsp.runs);
            Assert.Same(req, rsp.request);
            Assert.Equal(0, again.runs);
        }

        [Fact]
        public void NotificationRunsWithoutRequest()
        {
            RequestMgr mgr = LocalRequestMgr();
            // ID 0 is a notification: it runs with no request attached.
            CountingResponse note = new CountingResponse(0);

            mgr.Response(note);

            Assert.Equal(1, note.runs);
            Assert.Null(note.request);
        }

        [Fact]
        public void ReplyBeforeSendingPairsAndDiscardedRequestGetsNone()
        {
            RequestMgr mgr = LocalRequestMgr();
            GenericRequest early = new GenericRequest();
            GenericRequest dropped = new GenericRequest();
            mgr.Request(early);
            mgr.Request(dropped);
            CountingResponse earlyRsp = new CountingResponse(early.ID);
            // The response arrives before any flush and still finds its queued request.
            mgr.Response(earlyRsp);
            // Drops the request still waiting, so the response to it below never runs.
            mgr.DiscardAllRqsts();
            CountingResponse droppedRsp = new CountingResponse(dropped.ID);
            mgr.Response(droppedRsp);

            Assert.NotEqual(early.ID, dropped.ID);
            Assert.Same(early, earlyRsp.request);
            Assert.Equal(0, droppedRsp.runs);
        }

        [Fact]
        public void ChangeStateRunsLoginWithItsUserData()
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "gamecore" + System.Guid.NewGuid().ToString("N"));
            GameObject go = new GameObject("GameMain");
            GameMain gm = go.AddComponent<GameMain>();
            // Steps the engine at most 100 times at 0.1 s each, until SysResDL exists and has
            // finished its first download.
            for (int i = 0; i < 100 && (gm.GetSysModule<SysResDL>() == null || !gm.GetSysModule<SysResDL>().IsFirstDLFinished); i++)
            {
                Engine.Step(0.1f);
            }
            gm.AddSysModule<SysNotification>(false);
            SysPrefs prefs = gm.GetSysModule<SysPrefs>();
            // Saves a login type and an account so that the login started by the state change has
            // user data.
            prefs.LoginType = 1;
            prefs.Account = "tester";
            UIDlgLogin login = gm.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLogin>();

            // true: the automatic login already ran, so the login screen is shown.
            gm.ChangeState(GameState.CNCT_SRV, true);
            Assert.NotNull(gm.GetSysModule<SysLogin>());
            Assert.True(login.IsShown);

            // false: it logs in on its own with the saved account instead.
            gm.ChangeState(GameState.CNCT_SRV, true, false);
            Assert.False(login.IsShown);

            UnityEngine.Object.Destroy(go);
        }
    }
}
