/*
 * Spawns and removes avatar instances at random and keeps them animating. Start picks a resource
 * creator by loading mode, queues the avatar config preload and loads the avatar and animation
 * configs into ConfigDatabase. Add avatar picks a random avatar, gives its weapon parts random
 * styles and places it with a random position and scale; Remove avatar releases a random one.
 * Update starts a random clip on any avatar whose animation has stopped.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientServerCommon;

public class MultiAvatarTest : MonoBehaviour
{
    System.Random rnd = new System.Random();
    List<string> animList = new List<string>();
    List<Avatar> avatarList = new List<Avatar>();

    void Start()
    {
        ResWrapper.EnableLog = false;
        if (GameDefines.resLoadingMode == ResouceLoadingMode.Folder)
            ResWrapper.ResCreator = new ResCreatorFolder();
        else if (GameDefines.resLoadingMode == ResouceLoadingMode.AssetBundle)
            ResWrapper.ResCreator = new ResCreatorAssetBundle();
        ResDL dl = (ResDL)gameObject.AddComponent(typeof(ResDL));
        dl.AddTask(ResWrapper.PreloadTextAsset(GameDefines.avtCfg));
         
        ConfigDatabase.avtConfig.Load(new CfgXmlParserFromResource().Load(GameDefines.avtCfg));

        ConfigDatabase.animConfig.Load(new CfgXmlParserFromResource().Load(GameDefines.animCfg));
        animList = ConfigDatabase.animConfig.GetAnimNameList();
    }

    void Update()
    {
        for (int i = 0; i < avatarList.Count; ++i)
        {
            if (avatarList[i].AvtObj != null)
            {
                // A stopped animation is replaced by a random clip from animList, so the avatars
                // keep moving indefinitely.
                if (avatarList[i].AvtObj.animation.isPlaying == false)
                    avatarList[i].PlayAnim(animList[rnd.Next(animList.Count)]);
            }
        }
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(10, 10, 100, 100), "Add avatar"))
        {
            AddAvatarInstance();
        }
        if (GUI.Button(new Rect(110, 110, 100, 100), "Remove avatar"))
        {
            if (avatarList.Count != 0)
            {
                // Next(count) yields an index from 0 to count - 1, so any existing avatar can be
                // removed.
                int i = rnd.Next(avatarList.Count);
                avatarList[i].Release();
                avatarList.RemoveAt(i);
            }
        }
    }

    void AddAvatarInstance()
    {
        AvatarConfig cfg = ConfigDatabase.avtConfig;
        if (cfg.GetAvtList().Count == 0)
            return;

        int avtId = cfg.GetAvtList()[rnd.Next(cfg.GetAvtList().Count)];
        // An avatar ID of 0 is treated as nothing to spawn.
        if (avtId == 0)
            return;

        Avatar avt = new Avatar();
        avt.Load(avtId);

        List<int> list = cfg.GetPartList(avtId);
        foreach (int i in list)
        {
            // Suite parts and non-weapon parts are skipped, so only weapon parts receive a random
            // component and style.
            if (AvatarConfig.IsSuitePart(i))
                continue;

            if (AvatarConfig.ToPartType(i) != _AvatarPartType.Weapon)
                continue;

            List<int> cmpList = cfg.GetCmpList(i);
            // The break ends the whole part loop, not just this part, when a weapon part has no
            // components.
            if (cmpList.Count == 0)
                break;

            int cmpId = cmpList[rnd.Next(cmpList.Count)];
            List<int> styList = cfg.GetStyList(cmpId, STY_MD.MAJOR);
            int styId = styList[rnd.Next(styList.Count)];

            avt.UseStyle(styId);
        }

        // Uses UnityEngine.Random rather than the rnd field, placing each avatar inside a 6-unit
        // cube around its parent.
        avt.ScnObj.transform.localPosition = new Vector3(Random.Range(-3.0f, 3.0f),
                                                Random.Range(-3.0f, 3.0f),
                                                Random.Range(-3.0f, 3.0f));
        // The X scale is negated, mirroring the model; a roll of 1.5 gives an X scale of -1.5.
        avt.ScnObj.transform.localScale = new Vector3(Random.Range(0.5f, 2.0f) * -1,
                                               Random.Range(0.5f, 2.0f),
                                               Random.Range(0.5f, 2.0f));

        avatarList.Add(avt);
    }
}
