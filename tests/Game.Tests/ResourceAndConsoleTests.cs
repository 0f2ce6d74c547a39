/*
 * Exercises ResWrapper in folder mode, AssetLoaderManager's frame-by-frame loading, and
 * DebugConsole's command replies. ResWrapper.ResCreator and AssetLoaderManager are static, so each
 * test sets the creator or calls Initialize itself instead of relying on test order. The console
 * tests read the last line of DebugConsole.Output to see the reply to the command just executed.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests;

// Its LoadLevel clears the engine's scene objects, so it shares the collection of the tests that start GameMain.
[Collection("ConfigDatabase")]
public class ResourceAndConsoleTests
{
    [Fact]
    public void FolderModeLoadsTextAssetAndPlaceholderPrefab()
    {
        // The creator is static shared state, so each folder-mode test sets it itself.
        ResWrapper.ResCreator = new ResCreatorFolder();

        Assert.Contains("<ClientConfig>", ResWrapper.LoadTextAsset("text/configs/ClientConfig"));
        GameObject btn = ResWrapper.NewUIObject("ui/common/UIPack", "UIBtnWWW");
        Assert.NotNull(btn.GetComponent<UIBtnWWW>());
    }

    [Fact]
    public void FolderModeLoadsLevelByLastPathPart()
    {
        ResWrapper.ResCreator = new ResCreatorFolder();

        // LoadLevel returns the path's last part, "Town01" from "levels/town/Town01", and that
        // same name becomes Application.loadedLevelName.
        Assert.Equal("Town01", ResWrapper.LoadLevel("levels/town/Town01"));
        Assert.Equal("Town01", Application.loadedLevelName);
    }

    [Fact]
    public void AssetLoaderFinishesOverFrames()
    {
        // A GUID in the folder name gives each run its own empty root.
        string root = Path.Combine(Path.GetTempPath(), "assetloader" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "bundles", "hero"));
        File.WriteAllText(Path.Combine(root, "bundles", "hero", "Note.txt"), "hero bundle");
        AssetLoaderManager.Initialize();
        AssetLoaderManager.SetProductBasePath("file://" + root, "");

        // The request names Hero.assetbundle while the folder on disk is bundles/hero; the test
        // expects the load to succeed with that name.
        AssetLoader loader = AssetLoaderManager.CreateLoader("bundles/Hero.assetbundle");
        // Nothing has loaded straight after creation; progress comes only from the Update calls
        // below.
        Assert.False(loader.IsDone);
        // At most 10 frames, each one AssetLoaderManager.Update and one 0.1 second engine step,
        // stopping as soon as the loader is done.
        for (int frame = 0; frame < 10 && !loader.IsDone; frame++)
        {
            AssetLoaderManager.Update();
            Engine.Step(0.1f);
        }

        Assert.True(loader.Success);
        Assert.Equal("hero bundle", ((TextAsset)loader.AssetBundle.Load("Note", typeof(TextAsset))).text);
        // The loader is passed by ref, and the release sets the caller's variable to null.
        AssetLoaderManager.ReleaseLoader(ref loader);
        Assert.Null(loader);
    }

    [Fact]
    public void ConsoleCommandTogglesLoadingState()
    {
        AssetLoaderManager.Initialize();
        // The flag is read first, so the test holds whichever way it starts.
        bool before = AssetLoaderManager.DebugMode;

        Assert.True(DebugConsole.Execute("ShowLoadingState"));

        Assert.Equal(!before, AssetLoaderManager.DebugMode);
        // The reply has the form "name : value"; if before was false, the last line is
        // "ShowLoadingState : True".
        Assert.Equal("ShowLoadingState : " + !before, DebugConsole.Output[DebugConsole.Output.Count - 1]);
    }

    // While ListenLogOutput is on, each line the game logs reaches the console's output; off again, none does.
    [Fact]
    public void ListenLogOutputPassesLoggedLinesToTheConsole()
    {
        // The first call turns listening on and the second turns it off again, so only the warning
        // falls between them.
        Assert.True(DebugConsole.Execute("ListenLogOutput"));
        Debug.LogWarning("logged while listening");
        DebugConsole.Execute("ListenLogOutput");
        Debug.Log("logged after");

        Assert.Contains("logged while listening", DebugConsole.Output);
        Assert.DoesNotContain("logged after", DebugConsole.Output);
    }

    [Fact]
    public void UnknownConsoleCommandIsReported()
    {
        // The reply names only the command word, not its argument "1".
        Assert.False(DebugConsole.Execute("NoSuchCommand 1"));
        Assert.Equal("Unknown command : NoSuchCommand", DebugConsole.Output[DebugConsole.Output.Count - 1]);
    }

    [Fact]
    public void RejectedCommandParametersReportUsage()
    {
        AssetLoaderManager.Initialize();
        uint before = AssetLoaderManager.MaxSimaltaneousTasks;

        // -3 is refused: Execute returns false, the setting keeps its earlier value, and the last
        // output line is the command's usage text.
        Assert.False(DebugConsole.Execute("MaxSyncLoadingTasks -3"));

        Assert.Equal(before, AssetLoaderManager.MaxSimaltaneousTasks);
        Assert.Equal("MaxSyncLoadingTasks : Set max simaltaneous loading task", DebugConsole.Output[DebugConsole.Output.Count - 1]);
    }
}
