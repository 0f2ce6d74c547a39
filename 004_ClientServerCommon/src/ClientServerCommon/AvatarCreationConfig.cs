/*
 * Stores, per avatar resource type, the part types a new character starts with and the candidate
 * facade IDs for each, and picks a starting set from them. Load builds avatars, their parts and
 * each part's facade list. It keeps the list order plus a dictionary from key to list index, and
 * on a repeated key the first entry wins while later ones are dropped silently. CreateAvatar
 * combines this data with the facade config to draw one facade for each part type the caller's
 * facades do not already cover.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    public class AvatarCreationConfig : ConfigBase
    {
        public class Part
        {
            private int type = 0;
            private bool defaultPart = false;
            private List<int> facadeList = new List<int>();
            /// <summary>
            /// Maps a facade ID to its index in facadeList. Since the stored value is the ID
            /// itself, GetFacadeByID returns its argument when known and 0 otherwise.
            /// </summary>
            private Dictionary<int, int> id_facadeMap = new Dictionary<int, int>();

            public int Type { get { return type; } }
            public bool IsDefault { get { return defaultPart; } }

            public int GetFacadeCount()
            {
                return facadeList.Count;
            }
            public int GetFacadeByIndex(int index)
            {
                return facadeList[index];
            }
            public int GetFacadeByID(int ID)
            {
                if (!id_facadeMap.ContainsKey(ID))
                    return 0;
                return facadeList[id_facadeMap[ID]];
            }

            public void Load(SecurityElement element)
            {
                if (element.Tag != "Part")
                    return;
                
                type = TypeNameContainer<_AvatarPartType>.Parse(element.Attribute("Type"), type);
                defaultPart = StrParser.ParseBool( element.Attribute("Default"), defaultPart);
                if (element.Children == null)
                    return;
                
                foreach (SecurityElement ele in element.Children)
                {
                    if (ele.Tag != "Facade")
                        continue;

                    // The part's own type is passed as the ID fallback for this Facade element.
                    int facadeType = StrParser.ParseHexInt(ele.Attribute("ID"), type);
                    if (id_facadeMap.ContainsKey(facadeType))
                        continue;
                    facadeList.Add(facadeType);
                    id_facadeMap.Add(facadeType, facadeList.Count - 1);
                }
            }
        }
        public class Avatar
        {
            private int type = 0;
            private List<Part> parts = new List<Part>();
            private Dictionary<int, int> type_partMap = new Dictionary<int, int>();

            public int Type { get { return type; } }

            public int GetPartCount()
            {
                return parts.Count;
            }
            public Part GetPartByIndex(int index)
            {
                return parts[index];
            }
            public Part GetPartByType(int type)
            {
                if (!type_partMap.ContainsKey(type))
                    return null;
                return parts[type_partMap[type]];
            }

            public void Load(SecurityElement element)
            {
                if (element.Tag != "Avatar")
                    return;

                type = TypeNameContainer<_AvatarResType>.Parse(element.Attribute("Type"), type);

                if (element.Children == null)
                    return;
                foreach (SecurityElement ele in element.Children)
                {
                    if (ele.Tag != "Part")
                        continue;

                    Part part = new Part();
                    part.Load(ele);

                    // The part is parsed before the duplicate check, so a second Part of the same
                    // type is loaded fully and then discarded.
                    if (type_partMap.ContainsKey(part.Type))
                        continue;
                    parts.Add(part);
                    type_partMap.Add(part.Type, parts.Count - 1);
                }
            }
        }

        
        private List<Avatar> avatars = new List<Avatar>();
        /// <summary>
        /// Maps an avatar type to its index in avatars. Load never clears these collections, so
        /// loading again appends, and types already present are skipped.
        /// </summary>
        private Dictionary<int, int> type_avatarMap = new Dictionary<int, int>();

        public AvatarCreationConfig()
            : base(LoadType.ALL)
        {
        }
        public int GetAvatarCount()
        {
            return avatars.Count;
        }
        public Avatar GetAvatarByIndex(int index)
        {
            return avatars[index];
        }
        public Avatar GetAvatarByType(int type)
        {
            if (!type_avatarMap.ContainsKey(type))
                return null;
            return avatars[type_avatarMap[type]];
        }

        public override void Load(SecurityElement element)
        {
            if (element.Tag != "AvatarSet")
                return;

            if (element.Children == null)
                return;
            foreach (SecurityElement ele in element.Children)
            {
                if (ele.Tag != "Avatar")
                    continue;
                Avatar avatar = new Avatar();
                avatar.Load(ele);
                if (type_avatarMap.ContainsKey(avatar.Type))
                    continue;
                avatars.Add(avatar);
                type_avatarMap.Add(avatar.Type, avatars.Count - 1);
            }
        }

        /// <summary>
        /// Returns false without touching pFacades when no avatars are loaded or when pAvtResType
        /// names an unknown type. A pAvtResType of 0 asks for a random avatar, and its type is
        /// written back through the ref.
        /// </summary>
        public bool CreateAvatar(int randomSeed, ref int pAvtResType, ref List<int> pFacades)
        {
            if (GetAvatarCount() <= 0)
                return false;

            // The seed makes the picks reproducible because draws happen in a fixed order. The
            // avatar is drawn first, only when the type was 0, then one facade for each uncovered
            // part that has facades, in part order.
            Random rnd = new Random(randomSeed);
            Avatar avatar = null;
            if (pAvtResType == 0)
            {
                avatar = this.GetAvatarByIndex(rnd.Next(0, GetAvatarCount()));
                pAvtResType = avatar.Type;
            }
            else
            {
                avatar = this.GetAvatarByType(pAvtResType);
            }
            if (avatar == null)
                return false;

            if (pFacades == null)
                pFacades = new List<int>();
            List<int> existFacades = new List<int>();
            List<int> newFacades = new List<int>();
            // Collects the part types already covered by the caller's facades: each facade's own
            // part type plus every part type it replaces. IDs unknown to
            // ConfigDatabase.facadeConfig are ignored.
            foreach (int item in pFacades)
            {
                FacadeConfig.Facade facade = ConfigDatabase.facadeConfig.GetFacadeByID(item);
                if (facade == null)
                    continue;
                if (!existFacades.Contains(facade.AvatrPartType))
                    existFacades.Add(facade.AvatrPartType);
                for (int i = 0; i < facade.GetReplacePartCount(); i++)
                {
                    int partType = facade.GetReplacePart(i);
                    if (existFacades.Contains(partType))
                        continue;
                    existFacades.Add(partType);
                }
            }
            // Example: the caller passes a facade of part type A that replaces type B, and the
            // avatar has parts A, B and C. Only C gets a randomly drawn facade appended.
            for (int i = 0; i < avatar.GetPartCount(); i++)
            {
                Part part = avatar.GetPartByIndex(i);
                if (existFacades.Contains(part.Type))
                    continue;
                existFacades.Add(part.Type);

                newFacades.Clear();
                for (int j = 0; j < part.GetFacadeCount(); j++)
                {
                    int facadeType = part.GetFacadeByIndex(j);
                    newFacades.Add(facadeType);
                }
                if (newFacades.Count == 0)
                    continue;
                pFacades.Add(newFacades[rnd.Next(0, newFacades.Count)]);
            }

            // Also true when only the caller's original facades are present, for example when
            // every part type was already covered.
            return pFacades.Count > 0;
        }
    }
}
