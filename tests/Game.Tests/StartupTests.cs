/*
 * Steps a fresh GameMain through startup on the shipped configs until the login dialog shows, then
 * checks offline account rules from there. StartToLogin gives each call its own data folder, and
 * RunUntil drives the engine until a condition holds or fails the test.
 */
using System;
using System.IO;
using ClientServerCommon;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // GameMain, RequestMgr and ConfigDatabase are static, so these share the ConfigDatabase collection.
    [Collection("ConfigDatabase")]
    public class StartupTests
    {
        /// <summary>
        /// Checks the condition before each step and once after the loop, so a condition already
        /// true needs no step; at most 300 steps of 0.1 give 30 seconds of game time.
        /// </summary>
        static void RunUntil(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                Engine.Step(0.1f);
            }
            Assert.True(done());
        }

        // From INIT on the shipped configs, in a fresh data folder, until the login screen shows.
        static GameMain StartToLogin()
        {
            // A new folder named by a GUID under the temp path, different on each call.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "startup" + Guid.NewGuid().ToString("N"));
            GameMain gm = new GameObject("GameMain").AddComponent<GameMain>();
            // Waits for both the SysLogin module and the shown login dialog, not just one of them.
            RunUntil(() => gm.GetSysModule<SysLogin>() != null && gm.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLogin>().IsShown);
            return gm;
        }

        [Fact]
        public void StartUpRunsFromInitToTheLoginScreen()
        {
            GameMain gm = StartToLogin();

            Assert.True(ConfigDatabase.clientConfig.UseLocalBusiness);
            Assert.NotNull(ConfigDatabase.stringsConfig);
            Assert.NotNull(gm.GetSysModule<SysNotification>());

            UnityEngine.Object.DestroyImmediate(gm.gameObject);
        }

        [Fact]
        public void OfflineAccountsRefuseAnExistingNameAndAWrongPassword()
        {
            GameMain gm = StartToLogin();
            gm.GetSysModule<SysLogin_Normal>().CreateAccount("alice");
            // The new account logs in on its own and, having no avatar yet, goes on to create one.
            RunUntil(() => gm.GetSysModule<SysAvtCrt>() != null);

            // Back at CNCT_SRV, the same name is offered again, so this second CreateAccount meets
            // the account made above.
            gm.ChangeState(GameState.CNCT_SRV, true, true);
            gm.GetSysModule<SysLogin_Normal>().CreateAccount("alice");
            RunUntil(() => gm.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRegister>().IsShown);
            Assert.Equal("Account has existed.", gm.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRegister>().textSp.Text);

            UIDlgLogin login = gm.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLogin>();
            gm.GetSysModule<SysLogin_Normal>().Login("alice", "wrong");
            // Waits until the dialog's error text is no longer empty, then checks what it says.
            RunUntil(() => login.errorCtrl.Text != string.Empty);
            Assert.Equal("Failed to login: wrong acc or pwd.", login.errorCtrl.Text);
            Assert.NotNull(gm.GetSysModule<SysLogin>());

            UnityEngine.Object.DestroyImmediate(gm.gameObject);
        }
    }
}
