/*
 * Loads a tree of avatars, parts, components and styles from SecurityElement data into static
 * dictionaries, and answers lookups by packed integer ID. Every level is keyed by its full
 * declared ID, and each ID also carries its parents: bits 20–23 hold the avatar type, bits 16–19
 * the part type, and masking off low bits gives the owning avatar, part or component ID. GetStyle,
 * GetCmp and GetPart chain these masks downward. Part IDs whose avatar-type nibble is 15 are
 * looked up in a shared common-parts table instead of under an avatar. Load must run before the
 * getters give real data; until then they fall back to empty strings, 0, empty lists or, for
 * IsMajorStyle, true.
 */
using System;
using System.Security;
using System.Collections.Generic;
using UnityEngine;

namespace ClientServerCommon
{

    public class AvatarConfig : ConfigBase
    {
        /// <summary>
        /// Leaf of the tree: the texture, secondary texture and material asset names for one style,
        /// plus the mode that IsMajorStyle and GetStyList compare against.
        /// </summary>
        private class Style        
        {
            public int id;
            public string tex;
            public string scdTex;
            public string mat;
            public int mode;

            /// <summary>
            /// Returns null for any element not tagged Style, so Component.Load can skip unrelated
            /// children. Missing attributes become empty strings, and 1 is passed as the Mode
            /// fallback, which IsMajorStyle counts as major.
            /// </summary>
            static public Style Load(SecurityElement e)
            {
                if (e.Tag != "Style") return null;
                
                Style sty = new Style();
                sty.id = StrParser.ParseHexInt(e.Attribute("ID"), 0);
                sty.tex = StrParser.Null2Empty(e.Attribute("TextureAsset"));
                sty.scdTex = StrParser.Null2Empty(e.Attribute("SecondaryTextureAsset"));
                sty.mat = StrParser.Null2Empty(e.Attribute("Material"));
                sty.mode = StrParser.ParseEnum(e.Attribute("Mode"), 1, STY_MD.VALS);

                return sty;
            }
        }

        /// <summary>
        /// Holds the model asset names for one component and its styles; reached through GetCmp
        /// after masking a style ID down to its component ID.
        /// </summary>
        private class Component
        {
            public int id;
            public string mdl;
            public string scdMdl;           
            /// <summary>
            /// Styles are keyed by their full style ID, so GetStyle must be given the exact
            /// declared ID, not just its low byte.
            /// </summary>
            public Dictionary<int, Style> styDct = new Dictionary<int, Style>();

            public Style GetStyle(int styID)
            {
                if (!styDct.ContainsKey(styID)) return null;
                return styDct[styID];
            }

            static public Component Load(SecurityElement e)
            {               
                if (e.Tag != "Component") return null;
                
                Component cmp = new Component();
                cmp.id = StrParser.ParseHexInt(e.Attribute("ID"), 0);
                cmp.mdl = StrParser.Null2Empty(e.Attribute("ModelAsset"));
                cmp.scdMdl = StrParser.Null2Empty(e.Attribute("SecondaryModelAsset"));

                if (e.Children != null)
                {
                    foreach (SecurityElement sub in e.Children)
                    {
                        Style sty = Style.Load(sub);
                        if (sty == null) continue;
                        
                        // On a duplicate style ID the first one loaded is kept and the later one
                        // is dropped with a warning that prints the ID in hex. The Part, Avatar
                        // and common-part loaders below follow the same first-wins rule.
                        if (cmp.styDct.ContainsKey(sty.id))
                        {
                            Debug.LogWarning(string.Format("AvatarConfig Style with this ID:{0:X} already exist.", sty.id));
                            continue;
                        }

                        cmp.styDct[sty.id] = sty;
                    }
                    
                }

                return cmp;
            }
        }
        
        /// <summary>
        /// One attachable part: its assembly type, model, mount bones, the part types it replaces,
        /// and its components keyed by full component ID.
        /// </summary>
        private class Part
        {
            public int id;
            public string name;
            public int assmType;
            public string mdl;
            public string muntBone;
            public string scdMntBone;
            /// <summary>
            /// Filled from the ReplacePart attribute as a list of part type values.
            /// GetReplacedParts hands out this same list object, so a caller that changes it
            /// changes the loaded config.
            /// </summary>
            public List<int> rplParts = new List<int>();
            public Dictionary<int, Component> cmpDct = new Dictionary<int, Component>();

            public Component GetCmp(int cmpID)
            {
                if (!cmpDct.ContainsKey(cmpID)) return null;
                return cmpDct[cmpID];
            }

            static public Part Load(SecurityElement e)
            {
                if (e.Tag != "Part") return null;

                Part prt = new Part();
                prt.id = StrParser.ParseHexInt(e.Attribute("ID"), 0);
                prt.name = StrParser.Null2Empty(e.Attribute("Name"));
                prt.assmType = StrParser.ParseEnum(e.Attribute("AssembleType"), 0, AVT_PRT_ASMB_TP.VALS);
                prt.mdl = StrParser.Null2Empty(e.Attribute("ModelName"));
                prt.muntBone = StrParser.Null2Empty(e.Attribute("MountBone"));
                prt.scdMntBone = StrParser.Null2Empty(e.Attribute("SecondaryMountBone"));
                prt.rplParts = TypeNameContainer<_AvatarPartType>.ParseList(e.Attribute("ReplacePart"), 0);

                if (e.Children != null)
                {
                    foreach (SecurityElement sub in e.Children)
                    {
                        Component cmp = Component.Load(sub);
                        
                        if (cmp == null) continue;

                        if (prt.cmpDct.ContainsKey(cmp.id))
                        {
                            Debug.LogWarning(string.Format("AvatarConfig Component with this ID:{0:X} already exist.", cmp.id));
                            continue;
                        }
                        
                        prt.cmpDct[cmp.id] = cmp;
                    }
                }

                return prt;
            }
        }

        /// <summary>
        /// Groups the parts of one avatar, keyed by full part ID. The outer GetPart reaches an
        /// avatar only after masking a part ID down to its avatar ID.
        /// </summary>
        private class Avatar
        {
            public int id;
            public Dictionary<int, Part> partDct = new Dictionary<int, Part>();

            public Part GetPart(int partID)
            {
                if (!partDct.ContainsKey(partID)) return null;
                return partDct[partID];
            }

            static public Avatar Load(SecurityElement e)
            {
                if (e.Tag != "Avatar") return null;
                
                Avatar avt = new Avatar();
                avt.id = StrParser.ParseHexInt(e.Attribute("ID"), 0);
                if (e.Children != null)
                {
                    foreach (SecurityElement sub in e.Children)
                    {
                        Part part = Part.Load(sub);
                        if (part == null) continue;
                        
                        if (avt.partDct.ContainsKey(part.id))
                        {
                            Debug.LogWarning(string.Format("AvatarConfig Part with this ID:{0:X} already exist.", part.id));
                            continue;
                        }
                        
                        avt.partDct[part.id] = part;
                    }
                }

                return avt;
            }
        }

        public AvatarConfig()
            : base(LoadType.ALL)
        {
        }

        // static
        static private Dictionary<int, Part> cmnPartsDct = new Dictionary<int, Part>();
        /// <summary>
        /// Both this table and cmnPartsDct are static, so every AvatarConfig instance shares one
        /// loaded set. LoadCommonParts and LoadAvatar clear them before refilling.
        /// </summary>
        static private Dictionary<int, Avatar> avtDct = new Dictionary<int, Avatar>();
        /// <summary>
        /// Same value as the literal 15 that GetPart uses to route an ID to the common-parts table.
        /// </summary>
        public const int avtTypeGeneral = 15;
        /// <summary>
        /// Worked example for ID 0x01234567: ToAvtType gives 2, ToPartType gives 3, ToAvtID gives
        /// 0x01200000, ToPartID gives 0x01230000 and ToCmpID gives 0x01234500.
        /// </summary>
        static public int ToAvtType(int id) { return ((id >> 20) & (0xf)); }
        static public int ToPartType(int id) { return ((id >> 16) & (0xf)); }

        /// <summary>
        /// The mask is a uint literal, so the &amp; is done on long values and the cast keeps the
        /// low 32 bits, which hold the masked ID.
        /// </summary>
        static public int ToAvtID(int id) { return (int)(id & 0xfff00000); }
        static public int ToPartID(int id) { return (int)(id & 0xffff0000); }

        /// <summary>
        /// Puts the resource type into the avatar-type nibble above a fixed 0x01000000. Type 2
        /// gives 0x01200000, which ToAvtType maps back to 2. Values of 16 or more overflow bits
        /// 20–23 into the bits above.
        /// </summary>
        static public int AvatarResTypeToAvatarID(int avatarResType) { return 0x01000000 | (avatarResType << 20); }

        static public int ToCmpID(int id) { return (int)(id & 0xffffff00); }

        /// <summary>
        /// Compares only the part-type nibble, so parts of different avatars that share that nibble
        /// count as the same type.
        /// </summary>
        static public bool IsSamePartType(int a, int b) { return ToPartType(a) == ToPartType(b); }
        static public bool IsSameCmp(int a, int b) { return ToCmpID(a) == ToCmpID(b); }

        /// <summary>
        /// True when the part-type nibble equals 8; for example 0x01280000 qualifies.
        /// </summary>
        static public bool IsSuitePart(int id) { return ToPartType(id) == 8; }

        static private string skl;
        static private string texPath;
        static private string mshPath;
        static private string matPath;
        static private string defMat;

        /// <summary>
        /// This and the properties below are instance accessors over static fields set by
        /// LoadAvatar. They are null before any AvatarSet has loaded and empty when the attribute
        /// was missing.
        /// </summary>
        public string Skeleton
        {
            get { return skl; }
        }

        public string TexPath
        {
            get { return texPath; }
        }

        public string MshPath
        {
            get { return mshPath; }
        }

        public string MatPath
        {
            get { return matPath; }
        }

        public string DefMat
        {
            get { return defMat; }
        }

        private Avatar GetAvt(int avtID)
        {
            if (!avtDct.ContainsKey(avtID)) return null;
            return avtDct[avtID];
        }

        /// <summary>
        /// Matches the ID exactly as declared, with no masking at this level, so callers must pass
        /// a part ID rather than a component or style ID. For 0x01230000 the nibble is 2, so the
        /// avatar 0x01200000 is fetched and asked for 0x01230000. An ID with nibble 15 is looked up
        /// directly in cmnPartsDct.
        /// </summary>
        private Part GetPart(int partID)
        {
            Part prt = null;

            int avtTp = ToAvtType(partID);
            if (avtTp == 15)
            {
                if (cmnPartsDct.ContainsKey(partID)) prt = cmnPartsDct[partID];
            }
            else
            {
                Avatar avt = GetAvt(ToAvtID(partID));
                if (avt != null) prt = avt.GetPart(partID);
            }

            return prt;
        }

        private Component GetCmp(int cmpID)
        {
            Component cmp = null;
            // Strips the low 16 bits to find the owning part, for example 0x01234500 becomes
            // 0x01230000. The part then looks up the component by the unmasked cmpID.
            Part prt = GetPart(ToPartID(cmpID));
            if (prt != null) cmp = prt.GetCmp(cmpID);

            return cmp;
        }

        private Style GetStyle(int styID)
        {
            Style sty = null;
            // Style 0x01234567 resolves through component 0x01234500 and part 0x01230000. A miss
            // at any level returns null.
            Component cmp = GetCmp(ToCmpID(styID));
            if (cmp != null) sty = cmp.GetStyle(styID);

            return sty;
        }

        public bool IsAvtExist(int avtID)
        {
            return (GetAvt(avtID) != null);
        }

        public int GetPartAsmbType(int partID)
        {
            Part prt = GetPart(partID);
            // An unknown part gives 0, the same value Part.Load passes as the AssembleType
            // fallback.
            if (prt != null) return prt.assmType;

            return 0;
        }

        public string GetPartMdl(int partID)
        {
            Part prt = GetPart(partID);
            if (prt != null) return prt.mdl;

            return string.Empty;
        }

        public void GetPartMountBone(int partID, out string mntBone, out string scdMntBone)
        {
            Part prt = GetPart(partID);
            if (prt != null)
            {
                mntBone = prt.muntBone;
                scdMntBone = prt.scdMntBone;
            }
            else
            {
                mntBone = string.Empty;
                scdMntBone = string.Empty;
            }
        }

        public string GetPartName(int partID)
        {
            Part prt = GetPart(partID);
            if (prt != null) return prt.name;

            return string.Empty;
        }

        public List<int> GetReplacedParts(int partID)
        {
            Part prt = GetPart(partID);
            // Returns the stored list itself. An unknown part gets a new empty list instead, so
            // the result is never null.
            if (prt != null) return prt.rplParts;

            return new List<int>();
        }

        public void GetCmpMdl(int cmpID, out string mdl, out string scdMdl)
        {
            Component cmp = GetCmp(cmpID);
            if (cmp != null)
            {
                mdl = cmp.mdl;
                scdMdl = cmp.scdMdl;
            }
            else
            {
                mdl = string.Empty;
                scdMdl = string.Empty;
            }
        }

        public void GetStyTexMat(int styID, out string tex, out string scdTex, out string mat)
        {
            Style sty = GetStyle(styID);
            if (sty != null)
            {
                tex = sty.tex;
                mat = sty.mat;
                scdTex = sty.scdTex;
            }
            else
            {
                tex = string.Empty;
                mat = string.Empty;
                scdTex = string.Empty;
            }
        }

        public bool IsMajorStyle(int styID)
        {
            Style sty = GetStyle(styID);
            // Only mode 1 counts as major. Styles with any other mode return false.
            if (sty != null) return (1 == sty.mode);

            // 默认为1，兼容旧的没有mode的情况
            return true;
        }

        // return: a copy of avatar list
        public List<int> GetAvtList()
        {
            return new List<int>(avtDct.Keys);
        }

        /// <summary>
        /// The avatar's own part IDs come first, then every common part ID not already listed.
        /// Common parts are therefore returned even when avatarID is unknown.
        /// </summary>
        public List<int> GetPartList(int avtID)
        {
            Avatar avt = GetAvt(avtID);
            List<int> partList;
            
            if (avt != null)
            {
                partList = new List<int>(avt.partDct.Keys);
            }
            else
            {
                partList = new List<int>();
            }

            foreach (int cmpPartID in cmnPartsDct.Keys)
            if (!partList.Contains(cmpPartID))
                partList.Add(cmpPartID);
            
            return partList;
        }

        public List<int> GetCmpList(int partID)
        {
            Part prt = GetPart(partID);
            if (prt != null)
            {
                // Returns a fresh copy of the keys. An unknown part gives an empty list rather
                // than null.
                return new List<int>(prt.cmpDct.Keys);
            }
            return new List<int>();
        }
        
        // !!! return: a copy of styles of the specific mode only.
        public List<int> GetStyList(int cmpID , int styMode)
        {
            // Matches the mode by exact equality. An unknown component yields an empty list.
            Component cmp = GetCmp(cmpID);
            List<int> lst = new List<int>();
            if (cmp == null) return lst;
            foreach (KeyValuePair<int, Style> kvp in cmp.styDct)
            {
                if (kvp.Value.mode == styMode)
                {
                    lst.Add(kvp.Key);
                }
            }
            return lst;
        }

        /// <summary>
        /// Handles each child of a Config element by its tag and ignores any other tags. Because
        /// each handler clears its table first, a repeated CommonParts or AvatarSet element keeps
        /// only the last one's entries.
        /// </summary>
        public override void Load(SecurityElement e)
        {
            if (e.Tag != "Config") return;

            if (e.Children == null)
                return;
            foreach (SecurityElement sub in e.Children)
            {
                switch (sub.Tag)
                {
                    case "CommonParts":
                        LoadCommonParts(sub);
                        break;
                    case "AvatarSet":
                        LoadAvatar(sub);
                        break;
                }
            }
        }
        
        public void Save(SecurityElement e)
        {
        }
        
        private void LoadCommonParts(SecurityElement e)
        {
            // Clears before the tag check, so a reload replaces the common parts instead of
            // merging with them.
            cmnPartsDct.Clear();
            if (e.Tag != "CommonParts") return;
            
            if (e.Children != null)
            {
                foreach (SecurityElement sub in e.Children)
                {
                    Part prt = Part.Load(sub);

                    if (prt == null) continue;
                    
                    if (cmnPartsDct.ContainsKey(prt.id))
                    {
                        Debug.LogWarning(string.Format("AvatarConfig Common part with this ID:{0:X} already exist.", prt.id));
                        continue;
                    }

                    cmnPartsDct[prt.id] = prt;
                }
            }
        }

        private void LoadAvatar(SecurityElement e)
        {
            avtDct.Clear();
            if (e.Tag != "AvatarSet") return;
            
            // These shared path fields are overwritten on every AvatarSet load, whether or not any
            // avatar child parses.
            skl = StrParser.Null2Empty(e.Attribute("Skeleton"));
            texPath = StrParser.Null2Empty(e.Attribute("TexturePath"));
            mshPath = StrParser.Null2Empty(e.Attribute("MeshPath"));
            matPath = StrParser.Null2Empty(e.Attribute("MaterialPath"));
            defMat = StrParser.Null2Empty(e.Attribute("DefaultMaterial"));

            if (e.Children != null)
            {
                foreach (SecurityElement sub in e.Children)
                {
                    Avatar avt = Avatar.Load(sub);
                    if (avt == null) continue;

                    if (avtDct.ContainsKey(avt.id))
                    {
                        Debug.LogWarning( string.Format( "AvatarConfig Avatar with this ID:{0:X} already exist.", avt.id ) );
                        continue;
                    }
                    
                    avtDct[avt.id] = avt;
                }
            }
        }


    }

}
