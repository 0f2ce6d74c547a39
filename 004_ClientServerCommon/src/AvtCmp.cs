/*
 * Builds an avatar's look from numbered styles. UseStyle checks a style ID, queues its meshes,
 * textures and materials on a ResDL component added to the avatar's scene object, and
 * UseStyleProcess applies them once that download finishes. Each style is kept as a UsedCmp in
 * cmpList, and a new style takes over the slot of an existing one with the same part type. Texture
 * styles go on renderers of the existing body, mount styles are parented to a named bone, and
 * skinned styles are rebound to the avatar's own bones. Styles requested before the body exists
 * wait in dlyUsedList, and Update must run every frame so each style can switch between its main
 * texture and a random minor one.
 */
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;

public class AvtCmp
{
	/// <summary>
	/// The owning avatar: AvtObj is the body searched for renderers and bones, and ScnObj hosts the
	/// ResDL downloaders and supplies layer and scale.
	/// </summary>
	protected Avatar avt;
	/// <summary>
	/// Template that CrtStyMat clones for styles with no material name; set by CrtDefMat and
	/// destroyed in Release.
	/// </summary>
	protected Material defMat = null;
	/// <summary>
	/// Texture of the current base-texture style; TryUseSknMat puts it in _MainTex of the skin
	/// mesh.
	/// </summary>
	protected Texture sknTex = null;
	/// <summary>
	/// Renderer name of the skin mesh, taken from the part model of the last base-texture style;
	/// used to tell the skin mesh apart from other renderers when textures are assigned.
	/// </summary>
	protected string sknMshName;
	
	/// <summary>
	/// Applied or still-downloading styles, looked up by style ID or by part type.
	/// </summary>
	protected List<UsedCmp> cmpList = new List<UsedCmp>();
	/// <summary>
	/// Styles requested while AvtObj was null; replayed by ReuseDelayStyles.
	/// </summary>
	protected List<UsedCmp> dlyUsedList = new List<UsedCmp>();
	
	public AvtCmp(Avatar pAvt)
	{
		avt		= pAvt;
	}
	
	public void Update()
	{
		UpdateMnSty();
	}
	
	/// <summary>
	/// Drops every style; each UsedCmp.Release destroys its downloader and spawned objects and
	/// shows again the parts it hid.
	/// </summary>
	public void Release()
	{
		sknTex 			= null;
		sknMshName		= string.Empty;
		GameObject.Destroy(defMat);
		dlyUsedList.Clear();
		foreach(UsedCmp cmp in cmpList)
		{
			cmp.Release();
		}
		cmpList.Clear();
	}
	
	/// <summary>
	/// Queues preload tasks for a style and returns the IDs that AddTask gives back. Only mount and
	/// skinned assembly types load model files, but every type may add its main texture, second
	/// texture and material. For a major style the method recurses into each ID in its minor style
	/// list, so those resources join the same downloader.
	/// </summary>
	public static List<uint> DLStyleRes(ResDL dl, int styID)
	{
		List<uint>		dltList			= new List<uint>();
		AvatarConfig	avtCfg			= ConfigDatabase.avtConfig;
		UsedCmp			usedCmp			= new UsedCmp(styID);
		
		switch(usedCmp.partAsmbType)
		{
		case AVT_PRT_ASMB_TP.BASE_TEX:
		case AVT_PRT_ASMB_TP.ADDTNL_TEX:
			break;
		
		case AVT_PRT_ASMB_TP.MOUNT:
		case AVT_PRT_ASMB_TP.USE_BASE_SKL:
			// An empty name means the style has no such model, so nothing is queued.
			if (usedCmp.cmpMdl != string.Empty)
			{
				dltList.Add(dl.AddTask(ResWrapper.PreloadGameObject(PathUtility.CmbPath(GameDefines.chrPath, avtCfg.MshPath, usedCmp.cmpMdl))));
			}
			if (usedCmp.cmpScdMdl != string.Empty)
			{
				dltList.Add(dl.AddTask(ResWrapper.PreloadGameObject(PathUtility.CmbPath(GameDefines.chrPath, avtCfg.MshPath, usedCmp.cmpScdMdl))));
			}
			break;
			
		default:
			break;
		}
		
		if (usedCmp.styTex != string.Empty)
		{
			dltList.Add(dl.AddTask(ResWrapper.PreloadTexture(PathUtility.CmbPath(GameDefines.chrTexPath, avtCfg.TexPath, usedCmp.styTex))));
		}
		
		if (usedCmp.styScdTex != string.Empty)
		{
			dltList.Add(dl.AddTask(ResWrapper.PreloadTexture(PathUtility.CmbPath(GameDefines.chrTexPath, avtCfg.TexPath, usedCmp.styScdTex))));
		}
		
		if (usedCmp.styMat != string.Empty)
		{
			dltList.Add(dl.AddTask(ResWrapper.PreloadMaterial(PathUtility.CmbPath(GameDefines.chrMatPath, avtCfg.MatPath, usedCmp.styMat))));
		}
		
		if (usedCmp.isMjSty)
		{
			foreach (int mnStyID in usedCmp.mnStyList)
			{
				dltList.AddRange(DLStyleRes(dl, mnStyID));	
			}		
		}
		return dltList;
	}
	
	/// <summary>
	/// Loads the named material as the template for styles without their own material and renames
	/// it to the configured default name; must run before CrtStyMat meets an empty material name.
	/// </summary>
	public void CrtDefMat(string mat)
	{
		AvatarConfig avtCfg = ConfigDatabase.avtConfig;
		defMat 			 = ResWrapper.NewMaterial(mat);
		defMat.name 	 = avtCfg.DefMat;
	}
	
	public bool UseStyle(int styID)
	{
		// Accepts the style only if it belongs to this avatar's ID or is of the general avatar
		// type.
		if (AvatarConfig.ToAvtID(styID) != avt.AvtID &&
			AvatarConfig.ToAvtType(styID) != AvatarConfig.avtTypeGeneral)
			return false;
		
		UsedCmp	newStyle	= new UsedCmp(styID);
		// Only major styles are applied directly; minor styles arrive through their major style's
		// mnStyList.
		if (!newStyle.isMjSty)
			return false;
		
		// When avt is inactive and contains no info for creating body, the updating should 
		// be postponed when the avt is created, therefore just cache the styles in the meantime.
		if (avt.AvtObj == null)
		{
			dlyUsedList.Add(newStyle);
			return true;
		}
		
		// Index of the style already holding the same part type, or -1.
		int removedCmpIdx = FindCmpWithSamePartType(newStyle.styID);
		if (removedCmpIdx >= 0)
		{
			UsedCmp removedCmp = cmpList[removedCmpIdx];
			
			// the style is covered by replaced parts on body.
			if (removedCmp.replacedFlag)
				return false;
			
			// A request still pending for this slot is dropped by destroying its ResDL and
			// clearing pendCmp, so the slot tracks only the newest request. This happens before
			// the same-style check, so asking again for the current style also drops a pending
			// different one.
			if (removedCmp.pendCmp != null)
			{
				if (removedCmp.pendCmp.dl != null)
					GameObject.Destroy(removedCmp.pendCmp.dl);
				removedCmp.pendCmp = null;
			}
			
			// Same style, no need to reload
			if (removedCmp.styID == newStyle.styID)
				return true;
			
			// The old style's downloader is destroyed, but the old style stays in cmpList and on
			// screen until UseStyleProcess swaps it out.
			if (removedCmp.dl != null)
				GameObject.Destroy(removedCmp.dl);
		}
		else
		{
			// A new part type gets its slot right away, so FindCmp and later requests see it while
			// its resources load.
			cmpList.Add(newStyle);
		}
		
		// Each request gets its own ResDL on the scene object, which DLStyleRes fills.
		ResDL dl 	= (ResDL)avt.ScnObj.AddComponent(typeof(ResDL));
		DLStyleRes(dl, styID);
		dl.SetProgressDelegate(UseStypeProgress, 0);
		List<System.Object> ud = new List<System.Object>();
		// The slot index taken now only tells UseStyleProcess whether a slot is replaced; the slot
		// itself is looked up again after the download.
		ud.Add(removedCmpIdx);
		ud.Add(newStyle);
		// UseStyleProcess receives ud as the list [slot index, new style].
		dl.SetSetProcessDelegate(UseStyleProcess, ud);
		
		newStyle.dl = dl;
		// Marks the new style as pending on the slot it will replace, so a later request for this
		// part can drop it.
		if (removedCmpIdx >= 0)
			cmpList[removedCmpIdx].pendCmp = newStyle;
		
		return true;
	}
	
	public void DelStyle(int styID)
	{
		int styIdx = FindCmp(styID);
		if (styIdx >= 0)
		{
			UsedCmp cmp = cmpList[styIdx];
			cmp.Release();
			cmpList.RemoveAt(styIdx);
		}
	}
	
	public GameObject ExtractMeshStyle(int styID)
	{
		int styIdx = FindCmp(styID);
		if (styIdx >= 0)
		{
			UsedCmp cmp = cmpList[styIdx];
			if (cmp.obj != null)
			{
				GameObject gameObj				= cmp.obj;
				gameObj.transform.parent 		= null;
				cmp.obj 						= null;
				return gameObj;
			}
		}
		return null;
	}
	
	public GameObject CloneMeshStyle(int styID)
	{
		int styIdx = FindCmp(styID);
		if (styIdx >= 0)
		{
			UsedCmp cmp = cmpList[styIdx];
			if (cmp.obj != null)
			{
				GameObject gameObj	    = (GameObject)GameObject.Instantiate(cmp.obj);
				return gameObj;
			}
		}
		return null;
	}
	
	public void ReuseDelayStyles()
	{
		// Sends each cached style ID back through UseStyle.
		foreach (UsedCmp dltStyle in dlyUsedList)
		{
			UseStyle(dltStyle.styID);
		}
	}
	
	/// <summary>
	/// Advances every style's texture switching and applies any texture it chose this frame.
	/// </summary>
	protected void UpdateMnSty()
	{
		foreach (UsedCmp cmp in cmpList)
		{
			// Update minor style
			cmp.UpdateMnSty();
			
			// Use newly created texture
			if (cmp.dstTex != null)
			{
				if (cmp.obj != null)
				{
					// For a style with a spawned object, the skin mesh renderer gets the texture
					// as _BlendTex when its material has that property, and every other renderer
					// gets it as _MainTex.
					Component[] rndList = cmp.obj.GetComponentsInChildren(typeof(Renderer), true);
					foreach (Renderer rnd in rndList)
					{
						if (rnd.name == sknMshName)
						{
							if (rnd.material.HasProperty("_BlendTex"))
							{
								rnd.material.SetTexture("_BlendTex", cmp.dstTex);
							}
						}
						else
						{
							rnd.material.SetTexture("_MainTex", cmp.dstTex);
						}
					}
				}
				else
				{
					// A style without an object is a texture on the body, so the texture goes to
					// _BlendTex of its part model's renderer.
					SetStyAddtTex(cmp.dstTex, cmp.prtMdl);
				}
				// Cleared so each switch is applied only once.
				cmp.dstTex = null;
			}
		}
	}
	
	protected void UseStypeProgress(float prog, System.Object ud)
	{
	}
	
	protected void UseStyleProcess(ResDL dl, System.Object ud)
	{
		AvatarConfig avtCfg = ConfigDatabase.avtConfig;
		
		List<System.Object> objList = (List<System.Object>)ud;
		UsedCmp newStyle			= (UsedCmp)objList[1];
		int replIdx					= (int)objList[0];
		
		// replIdx from UseStyle only tells whether a slot existed. The slot is looked up again by
		// part type because cmpList may have changed during the download, and if it is gone the
		// style is appended. When replIdx is -1 the style is already in cmpList from UseStyle.
		if (replIdx >= 0)
		{
			replIdx = FindCmpWithSamePartType(newStyle.styID);
			if (replIdx >= 0)
			{
				UsedCmp removedCmp = cmpList[replIdx];
				removedCmp.Release();
				
				cmpList[replIdx] = newStyle;
			}
			else
			{
				cmpList.Add(newStyle);
			}
		}
		
		// A suite style hides every part type the config lists as replaced by it and flags those
		// parts, so UseStyle refuses new styles for them. It also keeps them in replacedCmpList so
		// that its Release can show them again.
		if (AvatarConfig.IsSuitePart(newStyle.styID))
		{
			List<int> replPartTypeList = avtCfg.GetReplacedParts(AvatarConfig.ToPartID(newStyle.styID));
			foreach (int replPartType in replPartTypeList)
			{
				int replPartIdx					= FindCmpByType(replPartType);
				if (replPartIdx >= 0)
				{
					UsedCmp replPartUsedCmp		= (UsedCmp)cmpList[replPartIdx];
					replPartUsedCmp.replacedFlag	= true;
					if (replPartUsedCmp.obj != null)
					{
						replPartUsedCmp.obj.SetActiveRecursively(false);
					}
				
					newStyle.replacedCmpList.Add(replPartUsedCmp);	
				}
			}
		}
		
		switch(newStyle.partAsmbType)
		{
		case AVT_PRT_ASMB_TP.BASE_TEX:
			// The base-texture style decides which renderer counts as the skin mesh for all later
			// steps.
			sknMshName	= newStyle.prtMdl;
			sknTex 		= UseStyBaseTex(newStyle.styTex);
			newStyle.tex= sknTex;
			break;
		
		case AVT_PRT_ASMB_TP.ADDTNL_TEX:
			newStyle.tex = UseStyAddtTex(newStyle.styTex, newStyle.prtMdl);
			break;
		
		case AVT_PRT_ASMB_TP.MOUNT:
			UseMntSty(newStyle.styMat, newStyle.styTex, newStyle.cmpMdl, newStyle.prtMntBone,
				out newStyle.obj, out newStyle.mat, out newStyle.tex);
		
			// The second model uses the same material name but its own texture and mount bone.
			if (newStyle.cmpScdMdl != string.Empty)
			{
				UseMntSty(newStyle.styMat, newStyle.styScdTex, newStyle.cmpScdMdl, newStyle.prtScdMntBone,
					out newStyle.scdObj, out newStyle.scdMat, out newStyle.scdTex);
			}
			break;
			
		case AVT_PRT_ASMB_TP.USE_BASE_SKL:
			UseAtchSty(newStyle.styMat, newStyle.styTex, newStyle.cmpMdl, 
				out newStyle.obj, out newStyle.mat, out newStyle.tex);
		
			if (newStyle.cmpScdMdl != string.Empty)
			{
				UseAtchSty(newStyle.styMat, newStyle.styScdTex, newStyle.cmpScdMdl, 
					out newStyle.scdObj, out newStyle.scdMat, out newStyle.scdTex);
			}
			break;
			
		default:
			break;
		}
		
		// Loads the texture of each minor style; a minor style with an empty texture name yields
		// null and is skipped, so mnTexList can be shorter than mnStyList.
		foreach (int mnStyID in newStyle.mnStyList)
		{
			string mnStyTex;
			string mnStyAddTex;
			string mnStyMat;
			ConfigDatabase.avtConfig.GetStyTexMat(mnStyID, out mnStyTex, out mnStyAddTex, out mnStyMat);
			Texture tex	= CrtStyTex(mnStyTex);
			if (tex != null)
			{
				newStyle.mnTexList.Add(tex);
			}
		}
	}
	
	/// <summary>
	/// Loads a texture from the character texture path and names it after the resource; an empty
	/// name yields null.
	/// </summary>
	protected Texture CrtStyTex(string resTex)
	{
		AvatarConfig avtCfg = ConfigDatabase.avtConfig;
		Texture tex 		= null;
		if (resTex != string.Empty)
		{
			tex			= ResWrapper.LoadTexture(PathUtility.CmbPath(GameDefines.chrTexPath, avtCfg.TexPath, resTex));
			tex.name    = resTex;
		}
		return tex;
	}
	
	protected Material CrtStyMat(string resMat)
	{
		AvatarConfig avtCfg = ConfigDatabase.avtConfig;
		Material mat 		= null;
		// With no material name the default template is cloned, so defMat must exist by then.
		if (resMat == string.Empty)
		{
			mat		= (Material)GameObject.Instantiate(defMat);
			mat.name = defMat.name;
		}
		else
		{
			mat    	= ResWrapper.NewMaterial(PathUtility.CmbPath(GameDefines.chrMatPath, avtCfg.MatPath, resMat));
			mat.name = resMat;
		}
		return mat;
	}
	
	/// <summary>
	/// Creates the material with the style texture as _MainTex, then instantiates the model.
	/// Returns false when the model name is empty or loading gives null; mat is set even then.
	/// </summary>
	protected bool CrtStyMdl(string resMdl, string resMat, string resTex, out Material mat, out GameObject obj)
	{
		AvatarConfig avtCfg = ConfigDatabase.avtConfig;
		mat 		= null;
		obj			= null;
		
		mat			= CrtStyMat(resMat);
		if (mat == null)
		{
			return false;
		}
		
		Texture tex	= CrtStyTex(resTex);
		
		mat.SetTexture("_MainTex", tex);
		
		if (resMdl == string.Empty)
		{
			return false;
		}
		obj = ResWrapper.NewGameObject(PathUtility.CmbPath(GameDefines.chrPath, avtCfg.MshPath, resMdl));
		
		if (obj == null)
		{
			return false;
		}
		
		obj.name						= resMdl;
		
		return true;
	}
	
	/// <summary>
	/// Sets tex as _MainTex on every body renderer named like the skin mesh, inactive ones
	/// included.
	/// </summary>
	protected void SetStyBaseTex(Texture tex)
	{
		Component[] rndList = 
			avt.AvtObj.GetComponentsInChildren(typeof(Renderer), true);
		
		foreach (Renderer rnd in rndList)
		{
			if (rnd.name != sknMshName)
				continue;
			
			rnd.material.SetTexture("_MainTex", tex);
		}
	}
	
	protected Texture UseStyBaseTex(string resTex)
	{
		Texture tex	= CrtStyTex(resTex);
		if (tex == null)
		{
			return null;
		}
		SetStyBaseTex(tex);
		
		return tex;
	}
	
	/// <summary>
	/// An empty attach model name falls back to the skin mesh renderer.
	/// </summary>
	protected void SetStyAddtTex(Texture tex, string atchMdl)
	{
		if (atchMdl == string.Empty)
		{
			atchMdl = sknMshName;
		}
		
		Component[] rndList = 
			avt.AvtObj.GetComponentsInChildren(typeof(Renderer), true);
		
		foreach (Renderer rnd in rndList)
		{
			if (rnd.name != atchMdl)
				continue;
			
			rnd.material.SetTexture("_BlendTex", tex);
		}
	}
	
	protected Texture UseStyAddtTex(string resTex, string atchMdl)
	{
		Texture tex		= CrtStyTex(resTex);
		if (tex == null)
		{
			return null;
		}
		SetStyAddtTex(tex, atchMdl);
		return tex;
	}
	
	protected GameObject MntStyMsh(GameObject msh, Material mat, string mntBnName)
	{
		// Returns null when the body has no bone with this name.
		GameObject mntBn 	= ObjectUtility.FindChildObject(avt.AvtObj, mntBnName);
		
		if (mntBn == null)
			return null;
		
		GameObject newMsh 	= (GameObject)GameObject.Instantiate(msh);
		GameObject mntNode	= ObjectUtility.FindChildObject(newMsh, mntBnName, 1);
		
		// If the copy has no node with the full bone name, the name without its last character is
		// tried; for example "Bone1" would become "Bone".
		if (mntNode == null)
			mntNode = ObjectUtility.FindChildObject(newMsh, mntBnName.Substring(0, mntBnName.Length - 1), 1);
		
		if (mntNode == null)
		{
			GameObject.Destroy(newMsh);
			return null;
		}
		
		// The new root takes the mount node's world transform, and the copy is parented under it
		// keeping its world pose. Resetting the root's local position and rotation under the bone
		// then lines the mount node up with the bone.
		GameObject root		= new GameObject(msh.name);
		ObjectUtility.UnifyWorldTrans(mntNode, root);
		ObjectUtility.AttachToParentAndKeepWorldTrans(root, newMsh);
		ObjectUtility.SetObjectLayer(root, avt.ScnObj.layer);
		
		// The scene object's scale is forced to 1 while attaching and restored afterwards, so the
		// attach is done at unit scale.
		Vector3 bakScl		= avt.ScnObj.transform.localScale;
		avt.ScnObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		
		ObjectUtility.AttachToParentAndResetLocalPosAndRotation(mntBn, root);
		
		avt.ScnObj.transform.localScale = bakScl;
		
		Component[] rndList = 
			root.GetComponentsInChildren(typeof(Renderer), true);
		
		foreach (Renderer rnd in rndList)
		{
			TryUseSknMat(rnd, mat);
		}
		
		return root;
	}
	
	protected bool UseMntSty(string resMat, string resTex, string resMdl, string mntBnName,
							out GameObject obj, out Material mat, out Texture tex)
	{
		mat 	= null;
		obj		= null;
		tex		= null;
		
		GameObject newMdl = null;
		if (!CrtStyMdl(resMdl, resMat, resTex, out mat, out newMdl))
		{
			return false;
		}
		
		if (mat.mainTexture != null)
		{
			tex	= mat.mainTexture;
		}
		
		obj = MntStyMsh(newMdl, mat, mntBnName);
		
		// The loaded model serves only as a template; MntStyMsh builds its own instance, so the
		// template is destroyed.
		GameObject.Destroy(newMdl);
		return true;
	}
	
	/// <summary>
	/// Builds, for each SkinnedMeshRenderer in an instance of msh, a new renderer that shares its
	/// mesh and is bound to the avatar's bones of the same names, so the piece deforms with the
	/// body's skeleton. Only root, attached under AvtObj, is kept; the instance is destroyed.
	/// </summary>
	protected GameObject AtchStyMsh(Material mat, GameObject msh)
	{
		GameObject newMsh	= (GameObject)GameObject.Instantiate(msh);
		GameObject root		= new GameObject(msh.name);
		
		Vector3 bakScl		= avt.ScnObj.transform.localScale;
		avt.ScnObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		
		ObjectUtility.AttachToParentAndResetLocalPosAndRotation(avt.AvtObj, root);
	
		Component[] sknRndList = 
			newMsh.GetComponentsInChildren(typeof(SkinnedMeshRenderer), true);	
		
		foreach (Component component in sknRndList)
		{
			SkinnedMeshRenderer sknRnd 	= (SkinnedMeshRenderer)component;
			
			GameObject newRoot		= new GameObject(sknRnd.sharedMesh.name);
			ObjectUtility.AttachToParentAndResetLocalPosAndRotation(root, newRoot);
			
			newRoot.AddComponent("SkinnedMeshRenderer");
			SkinnedMeshRenderer newRnd	= (SkinnedMeshRenderer)newRoot.renderer;
			
			newRnd.sharedMesh			= sknRnd.sharedMesh;
			
			newRnd.quality				= sknRnd.quality;
			newRnd.updateWhenOffscreen	= sknRnd.updateWhenOffscreen;
			
			Transform[] newBoneList		= new Transform[sknRnd.bones.Length];
			for (int idx = 0; idx < sknRnd.bones.Length; idx++)
			{
				// Each bone is found by name anywhere under AvtObj.
				newBoneList[idx]			= ObjectUtility.FindChildObject(avt.AvtObj, sknRnd.bones[idx].name).transform;
			}
			
			newRnd.bones				= newBoneList;
			
			TryUseSknMat(newRnd, mat);
		}
		
		avt.ScnObj.transform.localScale = bakScl;
		ObjectUtility.SetObjectLayer(root, avt.ScnObj.layer);
		GameObject.Destroy(newMsh);
		
		return root;
	}
	
	protected bool UseAtchSty(string resMat, string resTex, string resMdl,
							out GameObject obj, out Material mat, out Texture tex)
	{
		mat 	= null;
		obj		= null;
		tex		= null;
		
		GameObject newMdl = null;
		if (!CrtStyMdl(resMdl, resMat, resTex, out mat, out newMdl))
		{
			return false;
		}
		
		if (mat.mainTexture != null)
		{
			tex	= mat.mainTexture;
		}
		
		obj = AtchStyMsh(mat, newMdl);
		GameObject.Destroy(newMdl);
		
		return true;
	}
	
	/// <summary>
	/// Particle renderers keep their own material. The skin mesh renderer keeps the skin texture
	/// sknTex as _MainTex and, when the material supports it, gets the style's main texture as
	/// _BlendTex.
	/// </summary>
	protected void TryUseSknMat(Renderer mshRnd, Material mat)
	{
		if (mshRnd is ParticleRenderer)
			return;
		
		mshRnd.material = mat;
		
		if (mshRnd.name == sknMshName)
		{
			if (mat.HasProperty("_BlendTex"))
			{
				mshRnd.material.SetTexture("_BlendTex", mat.mainTexture);
			}
			mshRnd.material.SetTexture("_MainTex", sknTex);
		}
	}
	
	/// <summary>
	/// The part type is derived from the style ID, so two styles of the same part type share one
	/// slot.
	/// </summary>
	protected int FindCmpWithSamePartType(int styID)
	{
		return FindCmpByType(AvatarConfig.ToPartType(styID));
	}
	
	/// <summary>
	/// Linear search by exact style ID; -1 when no entry matches.
	/// </summary>
	protected int FindCmp(int styID)
	{
		for (int i = 0; i < cmpList.Count; i++)
		{
			if (cmpList[i].styID == styID)
				return i;
		}
		return -1;
	}
	
	protected int FindCmpByType(int prtTp)
	{
		for (int i = 0; i < cmpList.Count; i++)
		{
			if (prtTp == AvatarConfig.ToPartType(cmpList[i].styID))
				return i;
		}
		return -1;
	}
	
	
	/// <summary>
	/// One applied style: the config data resolved from its ID, the objects, materials and textures
	/// it created, and the state of its texture switching.
	/// </summary>
	protected class UsedCmp
	{
		/// <summary>
		/// The main texture stays shown for a random 1 to 5 seconds, and each minor texture for
		/// exactly 0.2 seconds.
		/// </summary>
		public const float mjMaxDur	= 5.0f;
		public const float mjMinDur	= 1.0f; 
		public const float mnMaxDur	= 0.2f;
		public const float mnMinDur	= 0.2f;
		
		public int			styID;
		public int			partAsmbType;
		public string		prtMdl;
		public string		prtMntBone;
		public string		prtScdMntBone;
		public string		cmpMdl;
		public string		cmpScdMdl;
		public string		styTex;
		public string		styScdTex;
		public string 		styMat;
		public bool			isMjSty;
		/// <summary>
		/// Downloader of this style; pendCmp is the style waiting to replace this one.
		/// </summary>
		public ResDL		dl				= null;
		public UsedCmp		pendCmp			= null;
		
		// Body part is covered by suite style
		public bool 		replacedFlag	= false;
		
		public GameObject 	obj				= null;
		public Material 	mat				= null;
		public Texture		tex				= null;
		
		/// <summary>
		/// Texture chosen by this class's UpdateMnSty and waiting for AvtCmp.UpdateMnSty to apply
		/// it.
		/// </summary>
		public Texture		dstTex			= null;
		
		public GameObject 	scdObj			= null;
		public Material 	scdMat			= null;
		public Texture		scdTex			= null;
		
		public List<int>		mnStyList 		= new List<int>();
		public List<UsedCmp>	replacedCmpList	= new List<UsedCmp>();
		
		public List<Texture>	mnTexList	= new List<Texture>();
		/// <summary>
		/// swTime counts seconds since the last switch, swDur is the length of the current phase,
		/// and swMinor tells whether a minor texture is showing.
		/// </summary>
		public float		swTime		= 0.0f;
		public float		swDur		= 0.0f;
		public bool			swMinor		= false;
		
		/// <summary>
		/// Reads everything from the avatar config: assembly type, part model and mount bones by
		/// part ID; component models and minor style list by component ID; textures and material by
		/// style ID.
		/// </summary>
		public UsedCmp(int pStyID)
		{
			styID			= pStyID;
			AvatarConfig avtCfg			= ConfigDatabase.avtConfig;
			
			partAsmbType	= avtCfg.GetPartAsmbType(AvatarConfig.ToPartID(styID));
			
			avtCfg.GetCmpMdl(AvatarConfig.ToCmpID(styID), out cmpMdl, out cmpScdMdl);
			avtCfg.GetStyTexMat(styID, out styTex, out styScdTex, out styMat);
			prtMdl			= avtCfg.GetPartMdl(AvatarConfig.ToPartID(styID));
			avtCfg.GetPartMountBone(AvatarConfig.ToPartID(styID), out prtMntBone, out prtScdMntBone);
			
			mnStyList		= avtCfg.GetStyList(AvatarConfig.ToCmpID(styID), STY_MD.MINOR);
			isMjSty			= avtCfg.IsMajorStyle(styID);
		}
		
		/// <summary>
		/// Destroys the downloader and spawned objects, shows and unflags every part this style
		/// hid, and resets the switching state.
		/// </summary>
		public void Release()
		{
			if (dl != null)
			{
				GameObject.Destroy(dl);
			}
			
			if (obj != null)
			{
				GameObject.Destroy(obj);
			}
			
			if (tex != null)
			{
				tex			= null;
			}
			
			if (dstTex != null)
			{
				dstTex		= null;
			}
			
			if (mat != null)
			{
				mat 		= null;
			}
			
			if (scdObj != null)
			{
				GameObject.Destroy(scdObj);
			}
			
			if (scdTex != null)
			{
				scdObj 		= null;
			}
					
			if (scdMat != null)
			{
				scdMat		= null;
			}
			
			foreach (UsedCmp cmp in replacedCmpList)
			{
				if (cmp.obj != null)
				{
					cmp.obj.SetActiveRecursively(true);
				}
				cmp.replacedFlag = false;
			}
			replacedCmpList.Clear();
			
			mnTexList.Clear();
			mnStyList.Clear();
			
			swTime		= 0.0f;
			swDur		= 0.0f;
			swMinor		= false;
		}
		
		/// <summary>
		/// Does nothing until the style has a main texture and at least one minor texture. Example:
		/// starting with swTime 0, swDur 0 and swMinor false, the first frame's time exceeds 0, so
		/// a random minor texture is picked for 0.2 s and swMinor becomes true. After more than 0.2
		/// s the main texture returns for 1 to 5 s, and the cycle repeats.
		/// </summary>
		public void UpdateMnSty()
		{
			if (tex == null || mnTexList.Count == 0)
			{
				return;
			}
			swTime				+= Time.deltaTime;
			if (swTime > swDur)
			{
				swTime		= 0.0f;
				if (swMinor)
				{
					swDur			= Random.Range(mjMinDur, mjMaxDur);
					dstTex			= tex;
				}
				else
				{
					swDur			= Random.Range(mnMinDur, mnMaxDur);
					dstTex			= mnTexList[Random.Range(0, mnTexList.Count)];
				}
				swMinor				= !swMinor;
			}
		}
	}
}
